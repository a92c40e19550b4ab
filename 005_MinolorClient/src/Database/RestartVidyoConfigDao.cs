namespace MinolorClient.Database
{
    /// <summary>
    /// Stores the engine restart setting, the "restartVidyo" row of the Configuration table of the
    /// local database that was opened last.
    /// </summary>
    public class RestartVidyoConfigDao
    {
        private const string Name = "restartVidyo";

        public void Update(string value)
        {
            MinolorClientClass.current.Execute("INSERT OR REPLACE INTO Configuration (Name, Value) VALUES (@p0, @p1)", Name, value);
        }
    }
}
