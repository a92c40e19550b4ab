using VidyoClient.Net.Structures;

namespace Minolor.Variables.Globals
{
    /// <summary>
    /// Keeps the engine's proxy configuration in the options table of the local database.
    /// </summary>
    public static class MinolorSettings
    {
        /// <summary>
        /// Writes the proxy values of the configuration to the options table. The database is the
        /// one the client opened at start (its file is databaseFile).
        /// </summary>
        public static void saveSettingToDatabaseCurrentVidyoClientConfig(string databaseFile, VidyoClientRequestConfiguration configuration)
        {
            Program.optionTableManager.SetOptions("proxySettings", configuration.proxySettings.ToString());
            Program.optionTableManager.SetOptions("enableForceProxy", configuration.enableForceProxy.ToString());
            Program.optionTableManager.SetOptions("webProxyIeScriptUrl", configuration.webProxyIeScriptUrl ?? string.Empty);
            Program.optionTableManager.SetOptions("webProxyAddress", configuration.webProxyAddress ?? string.Empty);
            Program.optionTableManager.SetOptions("webProxyPort", configuration.webProxyPort ?? string.Empty);
            Program.optionTableManager.SetOptions("webProxyUsername", configuration.webProxyUsername ?? string.Empty);
            Program.optionTableManager.SetOptions("webProxyPassword", configuration.webProxyPassword ?? string.Empty);
        }
    }
}
