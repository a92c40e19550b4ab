using System.Drawing;
using Minolor.Infrastructure.MakeItRound;

namespace Minolor
{
    /// <summary>
    /// Images and colours of the version page, from the resources, the settings and the colour
    /// scheme of the buttons.
    /// </summary>
    public static class ResourceImages
    {
        public static Image PopupButtons
        {
            get { return Properties.Resources.green_button_up; }
        }

        public static Image Logo2
        {
            get { return Properties.Resources.logo; }
        }

        public static Color ButtonHoverColor
        {
            get { return ColorScheme.Current.HoverColor; }
        }

        public static Color TextColor
        {
            get { return Properties.Settings.Default.TextColor; }
        }
    }
}
