namespace Minolor
{
    using Minolor.Infrastructure.Cache;

    /// <summary>
    /// Decides whether a dropped conference can be joined again.
    /// </summary>
    internal static class ReconnectManager
    {
        /// <summary>
        /// Only a conference in a known room can be joined again.
        /// </summary>
        public static bool CanReconnect()
        {
            return !string.IsNullOrEmpty(CacheManager.GetJoinedRoomId());
        }
    }
}
