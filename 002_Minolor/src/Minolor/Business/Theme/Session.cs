using System.Drawing;

namespace Minolor.Business.Theme
{
    /// <summary>
    /// The theme of the session for the custom forms. Theme 0 is the default one: no colour and
    /// no close icon of its own, so the forms keep their designer colours and the theme icons.
    /// </summary>
    public class Session
    {
        private static Session instance;

        public static Session GetInstance()
        {
            if (instance == null)
            {
                instance = new Session();
            }
            return instance;
        }

        public int Theme
        {
            get { return 0; }
        }

        public Color MuaIconColor
        {
            get { return Color.Empty; }
        }

        public Image MuaChildCloseIcon
        {
            get { return null; }
        }
    }
}
