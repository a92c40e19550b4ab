using System;
using System.Collections.Generic;

using Minolor.Infrastructure.Enums;
using MinolorClient;

namespace Minolor.Business.RecentCall
{
    /// <summary>
    /// The recent-call history of each signed-in user (the owner), kept in the local database.
    /// </summary>
    public class RecentCallManager
    {
        private readonly RecentCallTableManager table;

        public RecentCallManager(MinolorClientClass client)
        {
            table = new RecentCallTableManager(client);
        }

        public void AddMissedCall(string displayName, string extension, DateTime date, string owner)
        {
            table.AddCall(owner, CallType.MissedCall, displayName, extension, date);
        }

        public void AddReceivedCall(string displayName, string extension, DateTime date, string owner)
        {
            table.AddCall(owner, CallType.IncomingCall, displayName, extension, date);
        }

        /// <summary>
        /// The owner's calls, newest first; entityID holds the caller's extension.
        /// </summary>
        public List<CallEntity> GetRecentCalls(string owner)
        {
            return table.GetCalls(owner);
        }
    }
}
