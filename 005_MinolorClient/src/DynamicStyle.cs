using System.Drawing;
using System.Linq;

namespace MinolorClient
{
    public static class DynamicStyle
    {
        /// <summary>
        /// The font of the given family, or of the default font's family when that family is not
        /// installed on this machine.
        /// </summary>
        public static Font GetFont(string family, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
        {
            if (!FontFamily.Families.Any(f => f.Name == family))
                family = SystemFonts.DefaultFont.FontFamily.Name;
            return new Font(family, emSize, style, unit, gdiCharSet);
        }
    }
}
