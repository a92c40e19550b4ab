/*
 * Hands out one shared adapter, created on the first GetInstance call and reused after that. Its
 * CurrentTheme returns a new ThemeImages on each read, and that object fetches the close and
 * close-hover title bar images from the project resources.
 */
using System.Drawing;

namespace Minolor.Business.Theme
{
    /// <summary>
    /// The images of the title bar of the custom forms, from the resources.
    /// </summary>
    public class ThemeManagerAdapter
    {
        private static ThemeManagerAdapter instance;

        public static ThemeManagerAdapter GetInstance()
        {
            if (instance == null)
            {
                instance = new ThemeManagerAdapter();
            }
            return instance;
        }

        public ThemeImages CurrentTheme
        {
            get { return new ThemeImages(); }
        }

        /// <summary>
        /// Keeps no state of its own: each property reads its image from the resources when it is
        /// accessed.
        /// </summary>
        public class ThemeImages
        {
            public Image ChildCloseIcon
            {
                get { return Minolor.Properties.Resources.close; }
            }

            public Image TitleCancelHoverButtonImage
            {
                get { return Minolor.Properties.Resources.close_hover; }
            }
        }
    }
}
