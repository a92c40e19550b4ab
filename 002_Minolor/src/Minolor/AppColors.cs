using System.Drawing;

namespace Minolor
{
    /// <summary>
    /// Colours of the login page's boxes.
    /// </summary>
    public static class AppColors
    {
        public static Color ArrowHover
        {
            get { return Properties.Settings.Default.HighlightColor; }
        }

        public static Color Placeholder
        {
            get { return Color.Gray; }
        }
    }
}
