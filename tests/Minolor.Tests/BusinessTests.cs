/*
 * Tests the business-layer stores, each against a new database folder: options, saved sign-ins,
 * recent calls, and the proxy choices held in the engine configuration. Each database test opens a
 * MinolorClientClass through Open and uninitializes it at its end. Tests that check persistence
 * close the client and open a new one on the same folder before reading. Values are often written
 * through a new manager instance and read through GetInstance, so the tests expect both to see the
 * same data.
 */
using System;
using System.Linq;
using Minolor.Business;
using Minolor.Business.Login;
using Minolor.Business.Options;
using Minolor.Business.RecentCall;
using Minolor.Infrastructure.Enums;
using MinolorClient;
using VidyoClient.Net.Structures;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// The test classes in this collection change shared static state (Program fields, the cache,
    /// singleton managers). xUnit runs classes of one collection one after another, not in
    /// parallel.
    /// </summary>
    [Collection("Program state")]
    public class BusinessTests
    {
        /// <summary>
        /// The same folder is passed as both constructor arguments. InitializeDataBase is called
        /// here before any manager in these tests reads or writes.
        /// </summary>
        private static MinolorClientClass Open(string folder)
        {
            MinolorClientClass client = new MinolorClientClass(folder, folder);
            client.InitializeDataBase();
            return client;
        }

        [Fact]
        public void OptionIsReadBackAfterRestart()
        {
            string folder = InfrastructureTests.NewFolder();
            MinolorClientClass client = Open(folder);
            // Written through a new OptionManager and read back after the reopen through the
            // singleton. IMAGE_SOURCE is never set, so the test expects null for it.
            new OptionManager().SaveOption(Options.RecordFolder, "Records");
            client.UninitializeDataBase();

            client = Open(folder);
            Assert.Equal("Records", OptionManager.GetInstance().GetOption(Options.RecordFolder));
            Assert.Null(OptionManager.GetInstance().Read(Options.IMAGE_SOURCE));
            client.UninitializeDataBase();
        }

        [Fact]
        public void MaxParticipantsIsTheParticipantLimitOfTheProgram()
        {
            MinolorClientClass client = Open(InfrastructureTests.NewFolder());
            // The participantsLimit row is written directly into the option table. The test
            // expects OptionManager to report it as Options.MaxParticipants, with "8" parsing to
            // 8.
            new OptionTableManager(client).SetOptions("participantsLimit", "8");
            Assert.Equal(8, int.Parse(new OptionManager().GetOption(Options.MaxParticipants)));
            client.UninitializeDataBase();
        }

        [Fact]
        public void SignInsAreListedLatestFirstAndRememberedOnlyWithRememberMe()
        {
            string folder = InfrastructureTests.NewFolder();
            MinolorClientClass client = Open(folder);
            LoginManager saver = new LoginManager();
            // Trace: ann@a, then bob@b, then carl@a, all with remember-me on. Then dan@c with it
            // off, which the assertions expect is never stored. Latest first, a (last used by
            // carl, third) comes before b (second), and for a, carl comes before ann. Remember-me
            // is turned back on before the user name option is set.
            saver.SaveLogin("http://127.0.0.1/a", "ann", "pw");
            saver.SaveLogin("http://127.0.0.1/b", "bob", "pw");
            saver.SaveLogin("http://127.0.0.1/a", "carl", "pw");
            LoginManager.GetInstance().SetRememberMe(false);
            saver.SaveLogin("http://127.0.0.1/c", "dan", "pw");
            LoginManager.GetInstance().SetRememberMe(true);
            new OptionManager().SetOption(Options.UserName, "carl");
            client.UninitializeDataBase();

            client = Open(folder);
            LoginManager page = LoginManager.GetInstance();
            Assert.Equal(new[] { "http://127.0.0.1/a", "http://127.0.0.1/b" }, page.GetCompanyCPNList().ToArray());
            Assert.Equal(new[] { "carl", "ann" }, page.GetCorporateNameList("http://127.0.0.1/a").ToArray());
            Assert.Equal("carl", OptionManager.GetInstance().GetValue(Options.UserName));
            client.UninitializeDataBase();
        }

        [Fact]
        public void RecentCallsAreListedNewestFirstForTheirOwner()
        {
            MinolorClientClass client = Open(InfrastructureTests.NewFolder());
            RecentCallManager manager = new RecentCallManager(client);
            // Two calls belong to bob and one to eve. Only bob's are expected, newest first: Carl
            // at 10:00 before Ann at 9:00.
            manager.AddReceivedCall("Ann", "101", new DateTime(2026, 1, 2, 9, 0, 0), "bob");
            manager.AddMissedCall("Carl", "102", new DateTime(2026, 1, 2, 10, 0, 0), "bob");
            manager.AddMissedCall("Dora", "103", DateTime.Now, "eve");

            var calls = manager.GetRecentCalls("bob");
            Assert.Equal(new[] { "Carl", "Ann" }, calls.Select(c => c.DisplayName).ToArray());
            // A call added with AddReceivedCall is expected to list as IncomingCall. calls[1] is
            // Ann, who keeps her entity ID and exact time.
            Assert.Equal(new[] { CallType.MissedCall, CallType.IncomingCall }, calls.Select(c => c.type).ToArray());
            Assert.Equal("101", calls[1].entityID);
            Assert.Equal(new DateTime(2026, 1, 2, 9, 0, 0), calls[1].date);
            client.UninitializeDataBase();
        }

        [Fact]
        public void ProxyChoicesAreKeptApartInTheEngineConfiguration()
        {
            VidyoClientRequestConfiguration configuration = new VidyoClientRequestConfiguration();
            // A new, default configuration is expected to read as proxy disabled.
            Assert.True(SecuritySetting.isDisableProxySetting(ref configuration));

            // The configuration starts from auto-detect. The setters then turn manual on,
            // auto-detect off and HTTPS on. Each reader is expected to see only its own choice,
            // and force TURN, never touched, stays false.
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
