/*
 * Tests the lower layer of the client: the option table, opening and closing the database, login
 * history, the restart value in the configuration table, and ping. Unlike BusinessTests, Open here
 * adds a trailing backslash to the first constructor argument. Persistence tests close the client
 * and open a new one on the same folder before reading.
 */
using System.Collections.Generic;
using System.IO;
using MinolorClient;
using MinolorClient.Database;
using MinolorClient.Network;
using Xunit;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class ClientCoreTests
    {
        private static MinolorClientClass Open(string folder)
        {
            MinolorClientClass client = new MinolorClientClass(folder + "\\", folder);
            client.InitializeDataBase();
            return client;
        }

        [Fact]
        public void OptionSetIsReadBackAfterTheDatabaseIsReopened()
        {
            string folder = InfrastructureTests.NewFolder();
            MinolorClientClass client = Open(folder);
            OptionTableManager options = new OptionTableManager(client);
            // The second write replaces the first, so after the reopen FindOption is true and "12"
            // is read back.
            options.SetOptions("participantsLimit", "8");
            options.SetOptions("participantsLimit", "12");
            client.UninitializeDataBase();

            client = Open(folder);
            options = new OptionTableManager(client);
            Assert.True(options.FindOption("participantsLimit"));
            Assert.Equal("12", options.GetOptions("participantsLimit"));
            client.UninitializeDataBase();
        }

        [Fact]
        public void MissingOptionIsNotFoundAndReadsAsNull()
        {
            MinolorClientClass client = Open(InfrastructureTests.NewFolder());
            OptionTableManager options = new OptionTableManager(client);
            // On a new database the key has never been written, so FindOption is false and
            // GetOptions gives null.
            Assert.False(options.FindOption("participantsLimit"));
            Assert.Null(options.GetOptions("participantsLimit"));
            client.UninitializeDataBase();
        }

        [Fact]
        public void FailedOpenLeavesUninitializeSafe()
        {
            // The "missing" subfolder is never created, so InitializeDataBase is expected to
            // throw. UninitializeDataBase must then return without throwing, or the test fails.
            MinolorClientClass client = new MinolorClientClass(Path.Combine(InfrastructureTests.NewFolder(), "missing") + "\\", "");
            Assert.ThrowsAny<System.Exception>(() => client.InitializeDataBase());
            client.UninitializeDataBase();
        }

        [Fact]
        public void LoginHistoryKeepsSignInOrderAcrossReopen()
        {
            string folder = InfrastructureTests.NewFolder();
            MinolorClientClass client = Open(folder);
            LoginHistoryManager history = new LoginHistoryManager(client, null);
            // bob appears twice with different servers. Both entries are expected back in the
            // order added, with the server as the key.
            history.AddLogin("http://localhost", "bob");
            history.AddLogin("http://localhost", "alice");
            history.AddLogin("http://127.0.0.1", "bob");
            client.UninitializeDataBase();

            client = Open(folder);
            List<KeyValuePair<string, string>> logins = new LoginHistoryManager(client, null).GetLogins();
            Assert.Equal(new[] { "bob", "alice", "bob" }, logins.ConvertAll(l => l.Value));
            Assert.Equal("http://127.0.0.1", logins[2].Key);
            client.UninitializeDataBase();
        }

        [Fact]
        public void RestartSettingIsStoredInTheConfigurationTable()
        {
            MinolorClientClass client = Open(InfrastructureTests.NewFolder());
            ConfigurationDao configuration = new ConfigurationDao();
            Assert.Null(configuration.Get("restartVidyo"));
            // The later "-1" is expected to replace the earlier value and to be read back by
            // ConfigurationDao under "restartVidyo".
            new RestartVidyoConfigDao().Update("");
            new RestartVidyoConfigDao().Update("-1");
            Assert.Equal("-1", configuration.Get("restartVidyo"));
            client.UninitializeDataBase();
        }

        [Fact]
        public void PingAnswersForLoopbackOnly()
        {
            NetworkManager network = new NetworkManager();
            Assert.True(network.Ping("127.0.0.1", 1000));
            // A name under .invalid never resolves, so Ping is expected to give false rather than
            // throw.
            Assert.False(network.Ping("no-such-host.invalid", 1000));
        }
    }
}
