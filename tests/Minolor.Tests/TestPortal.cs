using System.Collections.Concurrent;
using System.IO;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// Signs alice in to a portal stand-in directory of the test's own, as the tests of the client and the pages need.
    /// </summary>
    internal static class TestPortal
    {
        internal class Engine : VidyoClientAPI.VidyoClientAPI
        {
        }

        private class Session : SessionManager
        {
            public readonly BlockingCollection<Entity> Accounts = new BlockingCollection<Entity>();

            public Session(MinolorClientClass client) : base(client, new Engine())
            {
            }

            protected override void OnMyAccountReady(Entity entity)
            {
                Accounts.Add(entity);
            }
        }

        /// <summary>
        /// Loads a directory of these entries from a new folder, and signs alice (password a1) in through the session
        /// manager on a new client there; gives her account.
        /// </summary>
        internal static MinolorClientClass SignIn(string entries, out Entity account)
        {
            string folder = InfrastructureTests.NewFolder();
            string file = Path.Combine(folder, "portal.xml");
            File.WriteAllText(file, "<portal>" + entries + "</portal>");
            PortalDirectory.Load(file);
            MinolorClientClass client = new MinolorClientClass(folder, folder);
            Session session = new Session(client);
            session.SignIn("http://127.0.0.1/", "alice", "a1");
            Assert.True(session.Accounts.TryTake(out account, 5000));
            return client;
        }
    }
}
