using System.Drawing;

namespace Minolor.Infrastructure.Helpers
{
    /// <summary>
    /// Images and colours of the conference windows and the password box. The VidyoTheme_ values
    /// are those of a theme; with no theme loaded they are empty (null or Color.Empty) and the
    /// callers keep their defaults.
    /// </summary>
    public static class ResourceController
    {
        public static Color VidyoTheme_HeaderColor
        {
            get { return Color.Empty; }
        }

        public static Image VidyoTheme_WindowCloseActive
        {
            get { return Minolor.Properties.Resources.close_hover; }
        }

        public static Image VidyoTheme_WindowCloseInactive
        {
            get { return null; }
        }

        public static Image VidyoTheme_PasswordActive
        {
            get { return Minolor.Properties.Resources.password_icon; }
        }

        public static Image VidyoTheme_PasswordInactive
        {
            get { return Minolor.Properties.Resources.password_icon; }
        }

        public static Image Get_DefaultVidyoTheme_WindowCloseInactive()
        {
            return Minolor.Properties.Resources.close;
        }

        /// <summary>
        /// The background colour of the windows, from the settings.
        /// </summary>
        public static Color GetDynamicTheme()
        {
            return Minolor.Properties.Settings.Default.BackgroundColor;
        }

        public static Color GetTopBarColor()
        {
            return Minolor.Properties.Settings.Default.HighlightColor;
        }

        public static Color GetTextColor()
        {
            return Minolor.Properties.Settings.Default.TextColor;
        }

        /// <summary>
        /// A copy of the image as a bitmap; null for none.
        /// </summary>
        public static Bitmap ProcessBitmap(Image image)
        {
            return image == null ? null : new Bitmap(image);
        }
    }
}
