using Minolor.Infrastructure.Cache;

namespace Minolor.Business.Handlers
{
    public static class ClientHandler
    {
        /// <summary>
        /// Joins the room again through the engine, with the PIN of the room last joined.
        /// </summary>
        public static void RunVidyoClientApplication(string portalAddress, string roomKey, bool rejoin, string displayName)
        {
            Program.vidyoClientAPI.JoinConference(portalAddress, roomKey, displayName, CacheManager.GetJoinedRoomEntityPassword());
        }
    }
}
