using VidyoClient.Net.Structures;

namespace Minolor.Business.Utilities
{
    /// <summary>
    /// Proxy choices of the network settings page, read from and written to the engine
    /// configuration: the web proxy in use is the manual proxy flag of SecuritySetting,
    /// auto-detect its auto-detect flag, the static proxy server enableForceProxy, and the proxy
    /// script the script address.
    /// </summary>
    public static class UtilitiesRepository
    {
        public static bool IsWebProxyConfigured(ref VidyoClientRequestConfiguration configuration)
        {
            return !string.IsNullOrEmpty(configuration.webProxyAddress);
        }

        public static bool IsWebProxyInUse(ref VidyoClientRequestConfiguration configuration)
        {
            return SecuritySetting.isManualProxySetting(ref configuration);
        }

        public static bool IsProxyAutoDetect(ref VidyoClientRequestConfiguration configuration)
        {
            return SecuritySetting.isAutoDetectProxysetting(ref configuration);
        }

        public static bool IsProxyStatic(ref VidyoClientRequestConfiguration configuration)
        {
            return configuration.enableForceProxy > 0;
        }

        public static bool IsProxyScriptInUse(ref VidyoClientRequestConfiguration configuration)
        {
            return !string.IsNullOrEmpty(configuration.webProxyIeScriptUrl);
        }

        public static void SetWebProxyInUse(ref VidyoClientRequestConfiguration configuration, bool inUse)
        {
            SecuritySetting.enableManualProxySetting(ref configuration, inUse);
        }

        public static void SetProxyAutoDetect(ref VidyoClientRequestConfiguration configuration, bool autoDetect)
        {
            SecuritySetting.setAutoDetectProxySetting(ref configuration, autoDetect);
        }

        public static void SetProxyStatic(ref VidyoClientRequestConfiguration configuration, bool isStatic)
        {
            configuration.enableForceProxy = (uint)(isStatic ? 1 : 0);
        }

        /// <summary>
        /// Turning the script off forgets its address; turning it on keeps the address given.
        /// </summary>
        public static void SetProxyScript(ref VidyoClientRequestConfiguration configuration, bool inUse)
        {
            if (!inUse)
            {
                configuration.webProxyIeScriptUrl = string.Empty;
            }
        }

        /// <summary>
        /// The web proxy as shown on the page: address:port, or nothing when none is configured.
        /// </summary>
        public static string GetWebProxyState(ref VidyoClientRequestConfiguration configuration)
        {
            if (!IsWebProxyConfigured(ref configuration))
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(configuration.webProxyPort) ? configuration.webProxyAddress : configuration.webProxyAddress + ":" + configuration.webProxyPort;
        }

        public static decimal ConvertInt64ToDecimal(long value)
        {
            return value;
        }

        public static long ConvertInt64ToIntiger(decimal value)
        {
            return (long)value;
        }
    }
}
