namespace MinolorClient.Database
{
    /// <summary>
    /// Reads the Configuration table of the local database that was opened last.
    /// </summary>
    public class ConfigurationDao
    {
        /// <summary>
        /// The stored value, or null when the name is missing.
        /// </summary>
        public string Get(string name)
        {
            return (string)MinolorClientClass.current.Scalar("SELECT Value FROM Configuration WHERE Name = @p0", name);
        }
    }
}
