using Minolor.Infrastructure.Cache;

namespace Minolor.Business.Handlers
{
    public static class ClientHandler
    {
        /// <summary>
        /// Joins the room again through the engine, with the PIN of the room joined last; a member
        /// joins as the signed-in user, otherwise as a guest under the display name.
        /// </summary>
        public static void RunVidyoClientApplication(string portalAddress, string roomUid, bool member, string displayName)
        {
            string pin = CacheManager.GetJoinedRoomEntityPassword();
            if (member)
                Program.vidyoClientAPI.JoinConference(portalAddress, roomUid, displayName, pin);
            else
                Program.vidyoClientAPI.JoinAsGuest(portalAddress, roomUid, displayName, pin);
        }
    }
}
