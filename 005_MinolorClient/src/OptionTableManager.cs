namespace MinolorClient
{
    /// <summary>
    /// The name/value option table of the local database. The client's database must be open.
    /// </summary>
    public class OptionTableManager
    {
        private readonly MinolorClientClass client;

        public OptionTableManager(MinolorClientClass client)
        {
            this.client = client;
        }

        public bool FindOption(string name)
        {
            return client.Scalar("SELECT COUNT(*) FROM Options WHERE Name = @p0", name).ToString() != "0";
        }

        /// <summary>
        /// Adds the option, or replaces its value when it already exists.
        /// </summary>
        public void SetOptions(string name, string value)
        {
            client.Execute("INSERT OR REPLACE INTO Options (Name, Value) VALUES (@p0, @p1)", name, value);
        }

        /// <summary>
        /// The value of the option, or null when it is missing.
        /// </summary>
        public string GetOptions(string name)
        {
            return (string)client.Scalar("SELECT Value FROM Options WHERE Name = @p0", name);
        }
    }
}
