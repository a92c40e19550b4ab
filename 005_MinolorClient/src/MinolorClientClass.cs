using System.IO;
using Mono.Data.Sqlite;
using VidyoClient.Net.Enums;
using VidyoClient.Net.Structures;

namespace MinolorClient
{
    /// <summary>
    /// The root client object: it holds the data folder, owns the local database and
    /// references the engine wrapper. Every manager takes it in its constructor.
    /// </summary>
    public partial class MinolorClientClass
    {
        private const string DataBaseFile = "Minolor.db";

        private readonly string dataDirectory;

        /// <summary>
        /// The open local database, or null before InitializeDataBase and after
        /// UninitializeDataBase.
        /// </summary>
        internal SqliteConnection connection;

        /// <summary>
        /// The client whose database was opened last. The DAOs, which are created without a client,
        /// work on its database.
        /// </summary>
        internal static MinolorClientClass current;

        /// <summary>
        /// The client whose database was opened last (the business layer's option and login stores use it).
        /// </summary>
        public static MinolorClientClass Current { get { return current; } }

        public MinolorClientClass(string dataDirectory, string currentDirectory)
        {
            this.dataDirectory = dataDirectory;
        }

        public VidyoClientAPI.VidyoClientAPI vidyoAPI { get; set; }

        /// <summary>
        /// The engine's configuration, with the address of the client's portal session.
        /// </summary>
        public VidyoClientRequestConfiguration RequestConfiguration
        {
            get
            {
                VidyoClientRequestConfiguration configuration = vidyoAPI.GetConfiguration();
                configuration.portalAddress = PortalService.Url;
                return configuration;
            }
        }

        /// <summary>
        /// The session has ended: the portal session is closed, if it is not already. The engine
        /// reports its own sign-out (signing it off here would cancel a sign-in it is still
        /// checking, and its refusal message with it).
        /// </summary>
        public void NotifySignedOut(uint error, VidyoClientSignedOutCause cause)
        {
            LogOutPortal();
        }

        /// <summary>
        /// Opens the local database file in the data folder, creating the file and the tables the
        /// managers use when they are missing.
        /// </summary>
        public void InitializeDataBase()
        {
            // The native SQLite library opens the path as given, so the Windows separators of the
            // data folder are turned into this machine's.
            string file = Path.Combine(dataDirectory.Replace('\\', Path.DirectorySeparatorChar), DataBaseFile);
            SqliteConnection database = new SqliteConnection("Data Source=" + file + ";Version=3");
            database.Open();
            using (SqliteCommand command = database.CreateCommand())
            {
                command.CommandText =
                    "CREATE TABLE IF NOT EXISTS Options (Name TEXT PRIMARY KEY, Value TEXT);" +
                    "CREATE TABLE IF NOT EXISTS Configuration (Name TEXT PRIMARY KEY, Value TEXT);" +
                    "CREATE TABLE IF NOT EXISTS LoginHistory (Id INTEGER PRIMARY KEY AUTOINCREMENT, PortalAddress TEXT, UserName TEXT, LoginTime TEXT);" +
                    "CREATE TABLE IF NOT EXISTS RecentCalls (Id INTEGER PRIMARY KEY AUTOINCREMENT, Owner TEXT, Type INTEGER, DisplayName TEXT, Extension TEXT, CallTime TEXT);";
                command.ExecuteNonQuery();
            }
            connection = database;
            current = this;
        }

        /// <summary>
        /// Closes the local database. Safe when it was never opened or failed to open.
        /// </summary>
        public void UninitializeDataBase()
        {
            if (connection == null)
                return;
            connection.Dispose();
            connection = null;
            if (current == this)
                current = null;
        }

        /// <summary>
        /// Runs a parameterised query on the open database and gives the first column of the first
        /// row, or null when there is no row. The values are passed as @p0, @p1 ...
        /// </summary>
        internal object Scalar(string sql, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
                return command.ExecuteScalar();
        }

        /// <summary>
        /// Runs a parameterised statement on the open database.
        /// </summary>
        internal void Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
                command.ExecuteNonQuery();
        }

        internal SqliteCommand Command(string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }
    }
}
