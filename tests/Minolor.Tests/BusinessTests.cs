using Minolor.Business;
using VidyoClient.Net.Structures;
using Xunit;

namespace Minolor.Tests
{
    public class BusinessTests
    {
        [Fact]
        public void ProxyChoicesAreKeptApartInTheEngineConfiguration()
        {
            VidyoClientRequestConfiguration configuration = new VidyoClientRequestConfiguration();
            Assert.True(SecuritySetting.isDisableProxySetting(ref configuration));

            configuration.proxySettings = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_AUTO_DETECT;
            SecuritySetting.enableManualProxySetting(ref configuration, true);
            SecuritySetting.setAutoDetectProxySetting(ref configuration, false);
            SecuritySetting.enableManualHTTPSProxySetting(ref configuration, true);
            Assert.True(SecuritySetting.isManualProxySetting(ref configuration));
            Assert.False(SecuritySetting.isAutoDetectProxysetting(ref configuration));
            Assert.False(SecuritySetting.isDisableProxySetting(ref configuration));
            Assert.True(SecuritySetting.isHttpsProxy(ref configuration));
            Assert.False(SecuritySetting.isForceTurnSetting(ref configuration));
        }
    }
}
