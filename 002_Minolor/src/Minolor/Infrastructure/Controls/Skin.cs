using System.Drawing;

namespace Minolor.Infrastructure.Controls
{
    /// <summary>
    /// Skin overrides for the participant list. Without a skin the colour is empty (alpha 0)
    /// and the image null, so the list keeps its own.
    /// </summary>
    public static class Skin
    {
        public static Color GridSelectionColor { get; set; }

        public static Image HandStatusImage { get; set; }
    }
}
