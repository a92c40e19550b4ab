using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// The portal session of the client: set by SessionManager after a sign-in, used by the
    /// managers that talk to the portal.
    /// </summary>
    public partial class MinolorClientClass
    {
        /// <summary>
        /// The client that signed in last; the static portal calls work on its session.
        /// </summary>
        internal static MinolorClientClass signedIn;

        /// <summary>
        /// The portal proxy of the signed-in user, or null when signed out.
        /// </summary>
        public VidyoPortalUserServiceService PortalService { get; internal set; }

        /// <summary>
        /// The session token the portal gave at sign-in; the replay service takes it.
        /// </summary>
        public string PortalToken { get; internal set; }

        /// <summary>
        /// The signed-in user's own entry.
        /// </summary>
        internal Entity myAccount;

        /// <summary>
        /// The room control that receives the room and recording results.
        /// </summary>
        internal RoomControl roomControl;

        /// <summary>
        /// Ends the portal session, if there is one.
        /// </summary>
        internal void LogOutPortal()
        {
            VidyoPortalUserServiceService portal = PortalService;
            PortalService = null;
            PortalToken = null;
            myAccount = null;
            if (portal != null)
            {
                try
                {
                    portal.logOut();
                }
                catch (PortalFaultException)
                {
                }
            }
        }
    }
}
