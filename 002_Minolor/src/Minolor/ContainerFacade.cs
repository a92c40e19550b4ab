using Minolor.Business.RecentCall;

namespace Minolor
{
    /// <summary>
    /// Hands out the business managers the pages share.
    /// </summary>
    public static class ContainerFacade
    {
        /// <summary>
        /// The recent calls kept in the local database of the program's client.
        /// </summary>
        public static RecentCallManager GetRecentCallManager()
        {
            return new RecentCallManager(Program.client);
        }
    }
}
