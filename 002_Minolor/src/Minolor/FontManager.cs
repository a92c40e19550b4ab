namespace Minolor
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Switches a control between the icon font (its text is a glyph) and the default font.
    /// </summary>
    internal static class FontManager
    {
        public const string IconFontName = "FontAwesome";

        public static void SetFontAwesomeIcon(Control control, bool icon)
        {
            control.Font = new Font(icon ? IconFontName : Control.DefaultFont.Name, control.Font.Size, control.Font.Style);
        }
    }
}
