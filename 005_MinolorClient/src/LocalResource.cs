using System.Drawing;

namespace MinolorClient
{
    /// <summary>
    /// The client's own pictures and drawing values. Its art is not in the project, so every
    /// picture is one blank placeholder.
    /// </summary>
    public static class LocalResource
    {
        private static readonly Image blank = new Bitmap(1, 1);

        /// <summary>
        /// The private window message that asks the floating window to show itself (WM_APP + 1).
        /// </summary>
        public const int WM_SHOWME = 0x8001;

        public const int ShadowDepth = 5;
        public const int ShadowDirection = 315;
        public const int ShadowBlurRadius = 5;

        public static Color BackColor
        {
            get { return Color.White; }
        }

        public static Image Shadow { get { return blank; } }
        public static Image Loading { get { return blank; } }
        public static Image user_1 { get { return blank; } }
        public static Image No_Effect { get { return blank; } }
        public static Image Group_Call { get { return blank; } }
        public static Image User_Group_Availibale { get { return blank; } }
        public static Image GroupPresence_User_Personal_Free { get { return blank; } }
        public static Image GroupPresence_User_Personal_Locked { get { return blank; } }
        public static Image GroupPresence_User_Personal_Unlocked { get { return blank; } }
        public static Image GroupPresence_User_DialAndMix_Free { get { return blank; } }
        public static Image GroupPresence_User_DialAndMix_Unlocked { get { return blank; } }
        public static Image GroupPresence_User_Dialer_Free { get { return blank; } }
        public static Image GroupPresence_User_Dialer_Unlocked { get { return blank; } }
        public static Image GroupPresence_User_Mixer_Free { get { return blank; } }
        public static Image GroupPresence_User_Mixer_Unlocked { get { return blank; } }
    }
}
