/*
 * Exposes dialog colours as read-only properties that read the application settings on every get,
 * so a changed setting shows at the next read.
 */
using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// Colours of the dialogs, from the settings.
    /// </summary>
    public static class UITheme
    {
        public static class Common
        {
            public static Color GreenButtonBackground
            {
                get { return Properties.Settings.Default.GreenButtonColor; }
            }

            public static Color TextColor
            {
                get { return Properties.Settings.Default.TextColor; }
            }
        }

        public static class Multiparty
        {
            /// <summary>
            /// The mini-video background uses the settings' general BackgroundColor, not a colour
            /// of its own.
            /// </summary>
            public static Color MiniVideoBackground
            {
                get { return Properties.Settings.Default.BackgroundColor; }
            }
        }
    }
}
