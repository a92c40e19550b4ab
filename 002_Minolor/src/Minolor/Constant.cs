using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// Look of the room list: a branded selection colour (empty: the theme's is kept) and the
    /// list font.
    /// </summary>
    public static class Constant
    {
        public static Color selectionColor = Color.Empty;
        public const string charter = "Tahoma";
    }
}
