/*
 * Keeps a per-owner call history in the RecentCalls table of the local SQLite database, using the
 * client's Execute and Command helpers. AddCall stores the call type as an integer and the time as
 * text in the "s" format, and GetCalls converts both back when it builds CallEntity objects for
 * one owner.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Minolor.Infrastructure.Enums;
using Mono.Data.Sqlite;

namespace MinolorClient
{
    /// <summary>
    /// The RecentCalls table of the local database: the calls of each signed-in user (the owner).
    /// </summary>
    public class RecentCallTableManager
    {
        private readonly MinolorClientClass client;

        public RecentCallTableManager(MinolorClientClass client)
        {
            this.client = client;
        }

        public void AddCall(string owner, CallType type, string displayName, string extension, DateTime date)
        {
            // Dates are stored to whole seconds with no time zone, and GetCalls parses exactly
            // this format, so the two must change together.
            client.Execute("INSERT INTO RecentCalls (Owner, Type, DisplayName, Extension, CallTime) VALUES (@p0, @p1, @p2, @p3, @p4)",
                owner, (int)type, displayName, extension, date.ToString("s"));
        }

        /// <summary>
        /// The owner's calls, newest first; entityID holds the extension.
        /// </summary>
        public List<CallEntity> GetCalls(string owner)
        {
            List<CallEntity> calls = new List<CallEntity>();
            // The order is by row Id, not CallTime, so a call added later with an earlier date
            // still comes first.
            using (SqliteCommand command = client.Command("SELECT Type, DisplayName, Extension, CallTime FROM RecentCalls WHERE Owner = @p0 ORDER BY Id DESC", new object[] { owner }))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    calls.Add(new CallEntity { type = (CallType)reader.GetInt32(0), DisplayName = reader.GetString(1), entityID = reader.GetString(2), date = DateTime.ParseExact(reader.GetString(3), "s", CultureInfo.InvariantCulture) });
            }
            // The list is empty, not null, for an owner with no rows.
            return calls;
        }
    }
}
