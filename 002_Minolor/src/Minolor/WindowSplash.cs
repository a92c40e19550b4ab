using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// The brand logo and colour the conference window shows while a meeting starts. Without a
    /// brand the logo is null and the colour is empty (alpha 0), so the window keeps its own.
    /// </summary>
    public static class WindowSplash
    {
        public static Image Logo { get; set; }

        public static Color ThemeColor { get; set; }
    }
}
