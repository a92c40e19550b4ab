using System.Drawing;

namespace Minolor
{
    public static class ColorUtils
    {
        public static Color White
        {
            get { return Color.White; }
        }

        public static Color FromRGB(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }
    }
}
