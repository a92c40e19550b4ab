using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace MinolorClient
{
    /// <summary>
    /// The sign-ins made on this computer (portal address and user name), kept in the LoginHistory
    /// table of the local database in the order they were made.
    /// </summary>
    public class LoginHistoryManager
    {
        private readonly MinolorClientClass client;

        public LoginHistoryManager(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
        }

        public void AddLogin(string portalAddress, string userName)
        {
            client.Execute("INSERT INTO LoginHistory (PortalAddress, UserName, LoginTime) VALUES (@p0, @p1, @p2)",
                portalAddress, userName, System.DateTime.Now.ToString("s"));
        }

        /// <summary>
        /// The sign-ins as (portal address, user name), oldest first.
        /// </summary>
        public List<KeyValuePair<string, string>> GetLogins()
        {
            List<KeyValuePair<string, string>> logins = new List<KeyValuePair<string, string>>();
            using (SqliteCommand command = client.Command("SELECT PortalAddress, UserName FROM LoginHistory ORDER BY Id", new object[0]))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    logins.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
            }
            return logins;
        }
    }
}
