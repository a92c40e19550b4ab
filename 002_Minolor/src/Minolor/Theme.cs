using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// The colours of the participant and room lists. There is one built-in theme.
    /// </summary>
    public static class Theme
    {
        private static readonly ThemeColors current = new ThemeColors();

        public static ThemeColors Current
        {
            get { return current; }
        }

        public class ThemeColors
        {
            public Color PrimaryColor { get; set; } = Color.FromArgb(0, 120, 200);

            public Color SecondaryColor { get; set; } = Color.White;

            public Color TextColor { get; set; } = Color.Black;

            public Color SelectionBackColor { get; set; } = Color.FromArgb(0, 120, 200);

            public Color SelectionForeColor { get; set; } = Color.White;
        }
    }
}
