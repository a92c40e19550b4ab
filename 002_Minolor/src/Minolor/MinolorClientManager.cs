namespace Minolor
{
    using Minolor.Infrastructure.Cache;

    /// <summary>
    /// Conference state of the client; the state itself is kept by CacheManager.
    /// </summary>
    internal static class MinolorClientManager
    {
        /// <summary>
        /// Forgets the conference that has ended, or the join the portal refused: its room, owner, PIN, share mode and participant
        /// count.
        /// </summary>
        public static void ClearConference()
        {
            CacheManager.SetJoinedRoomId(null);
            ClientApplication.JoinedRoom = null;
            CacheManager.SetJoinedRoomOwnerName(null);
            CacheManager.SetJoinedRoomEntityPassword(null);
            CacheManager.SetInShareMode(false);
            CacheManager.SetParticipantCount(0);
        }
    }
}
