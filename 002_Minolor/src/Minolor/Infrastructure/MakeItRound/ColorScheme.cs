using System;
using System.Drawing;

namespace Minolor.Infrastructure.MakeItRound
{
    /// <summary>
    /// The button colours: the green button colour of the settings, 30 lighter per channel on
    /// hover and 30 darker when pressed, and gray when disabled.
    /// </summary>
    public class ColorScheme
    {
        private static ColorScheme current;

        public static ColorScheme Current
        {
            get
            {
                if (current == null)
                {
                    current = new ColorScheme(Minolor.Properties.Settings.Default.GreenButtonColor);
                }
                return current;
            }
        }

        private ColorScheme(Color buttonColor)
        {
            this.ButtonColor = buttonColor;
            this.HoverColor = Color.FromArgb(Math.Min(buttonColor.R + 30, 255), Math.Min(buttonColor.G + 30, 255), Math.Min(buttonColor.B + 30, 255));
            this.PressedColor = Color.FromArgb(Math.Max(buttonColor.R - 30, 0), Math.Max(buttonColor.G - 30, 0), Math.Max(buttonColor.B - 30, 0));
            this.DisabledButtonColor = Color.Gray;
        }

        public Color ButtonColor { get; private set; }

        public Color HoverColor { get; private set; }

        public Color PressedColor { get; private set; }

        public Color DisabledButtonColor { get; private set; }
    }
}
