/*
 * Makes a font from a family name, size in points and style.
 */
using System.Drawing;

namespace Minolor
{
    public static class FontUtils
    {
        public static Font CreateFont(string name, float size, FontStyle style)
        {
            return new Font(name, size, style);
        }
    }
}
