using VidyoClient.Net.Structures;

namespace Minolor.Business
{
    /// <summary>
    /// Proxy and relay choices of the security page, kept as flags in the engine configuration's
    /// proxySettings word. The auto-detect flag is the engine's own AUTO_DETECT value; manual proxy,
    /// HTTPS proxy and forced TURN take the bits above it. No manual and no auto-detect flag means
    /// the proxy is disabled.
    /// </summary>
    public static class SecuritySetting
    {
        private const uint AutoDetectFlag = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_AUTO_DETECT;
        private const uint ManualFlag = 4;
        private const uint HttpsFlag = 8;
        private const uint ForceTurnFlag = 16;

        public static bool isManualProxySetting(ref VidyoClientRequestConfiguration configuration)
        {
            return (configuration.proxySettings & ManualFlag) != 0;
        }

        public static bool isAutoDetectProxysetting(ref VidyoClientRequestConfiguration configuration)
        {
            return (configuration.proxySettings & AutoDetectFlag) != 0;
        }

        public static bool isDisableProxySetting(ref VidyoClientRequestConfiguration configuration)
        {
            return (configuration.proxySettings & (ManualFlag | AutoDetectFlag)) == 0;
        }

        public static bool isHttpsProxy(ref VidyoClientRequestConfiguration configuration)
        {
            return (configuration.proxySettings & HttpsFlag) != 0;
        }

        public static bool isForceTurnSetting(ref VidyoClientRequestConfiguration configuration)
        {
            return (configuration.proxySettings & ForceTurnFlag) != 0;
        }

        public static void enableManualProxySetting(ref VidyoClientRequestConfiguration configuration, bool enable)
        {
            SetFlag(ref configuration, ManualFlag, enable);
        }

        public static void enableManualHTTPSProxySetting(ref VidyoClientRequestConfiguration configuration, bool enable)
        {
            SetFlag(ref configuration, HttpsFlag, enable);
        }

        public static void setAutoDetectProxySetting(ref VidyoClientRequestConfiguration configuration, bool enable)
        {
            SetFlag(ref configuration, AutoDetectFlag, enable);
        }

        public static void setForceTurnSetting(ref VidyoClientRequestConfiguration configuration, bool enable)
        {
            SetFlag(ref configuration, ForceTurnFlag, enable);
        }

        private static void SetFlag(ref VidyoClientRequestConfiguration configuration, uint flag, bool enable)
        {
            if (enable)
                configuration.proxySettings |= flag;
            else
                configuration.proxySettings &= ~flag;
        }
    }
}
