using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// The colours the windows take from the current theme. There is one built-in theme;
    /// Current and CurrentTheme are the same object.
    /// </summary>
    public static class ThemeManager
    {
        private static readonly ThemeColors theme = new ThemeColors();

        public static ThemeColors Current
        {
            get { return theme; }
        }

        public static ThemeColors CurrentTheme
        {
            get { return theme; }
        }

        public class ThemeColors
        {
            public Color MainColor { get; set; } = Color.FromArgb(0, 120, 200);

            public Color BackgroundColor { get; set; } = Color.White;

            public Color PanelBackColor { get; set; } = Color.White;

            public Color ControlBackColor { get; set; } = Color.White;

            // No branding colour (alpha 0): plain buttons keep their designer colours.
            public Color ButtonBackColor { get; set; } = Color.Empty;

            public Color BorderColor { get; set; } = Color.Gray;

            public Color TextColor { get; set; } = Color.Black;

            public Color LabelForeColor { get; set; } = Color.Black;
        }
    }
}
