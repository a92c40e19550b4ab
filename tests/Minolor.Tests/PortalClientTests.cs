/*
 * Drives the client library's user search, account, room, replay and call services against the
 * in-memory portal that TestPortal.SignIn fills from XML. Asynchronous operations report through
 * overridden callbacks or delegates into BlockingCollections. Next takes one result from such a
 * collection within five seconds and fails the test on timeout. Effects are then checked on
 * PortalDirectory.Current, the directory the portal serves.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MinolorClient;
using MinolorClient.CustomException;
using MinolorClient.VidyoPortalUserService;
using Xunit;
using Record = MinolorClient.VidyoReplayService.Record;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class PortalClientTests
    {
        /// <summary>
        /// The base address that the replay service URL is built from.
        /// </summary>
        private const string Portal = "http://127.0.0.1/";
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Turns the two password-change callbacks into true or false results, in the order they
        /// fire.
        /// </summary>
        private class Account : UserAccount
        {
            public readonly BlockingCollection<bool> Results = new BlockingCollection<bool>();

            public Account(MinolorClientClass client) : base(client)
            {
            }

            protected override void OnPasswordChangedSuccessfull()
            {
                Results.Add(true);
            }

            protected override void OnPasswordChangedFailed()
            {
                Results.Add(false);
            }
        }

        /// <summary>
        /// Only the success callback is overridden, so a room call that never reports shows up as a
        /// Next timeout.
        /// </summary>
        private class Rooms : RoomControl
        {
            public readonly BlockingCollection<bool> Results = new BlockingCollection<bool>();

            public Rooms(MinolorClientClass client) : base(client)
            {
            }

            protected override void roomControlResult()
            {
                Results.Add(true);
            }
        }

        private class Caller : UserCall
        {
            public readonly BlockingCollection<UserCallResult> Results = new BlockingCollection<UserCallResult>();

            /// <summary>
            /// The call service is built on the same TestPortal.Engine the chat tests use.
            /// </summary>
            public Caller(MinolorClientClass client) : base(client, new TestPortal.Engine())
            {
            }

            protected override void OnResult(UserCallResult result)
            {
                Results.Add(result);
            }
        }

        private static T Next<T>(BlockingCollection<T> results)
        {
            T result;
            // TryTake with a timeout returns false rather than blocking forever, and the assertion
            // turns that into a failure.
            Assert.True(results.TryTake(out result, Wait));
            return result;
        }

        /// <summary>
        /// Loads a small directory and signs alice in through the session manager.
        /// </summary>
        private static MinolorClientClass SignIn()
        {
            Entity account;
            // Two users, one room owned by the signed-in user, and two of that user's recordings.
            MinolorClientClass client = TestPortal.SignIn(
                "<user entityID='1' name='alice' password='a1' displayName='Alice Brown' extension='1001' email='alice@localhost' presence='Online'/>" +
                "<user entityID='2' name='bob' password='b1' displayName='Bob Green' extension='1002' email='bob@localhost' presence='Offline'/>" +
                "<room entityID='10' name='Alice Room' owner='alice' extension='2001' url='http://127.0.0.1/room/10'/>" +
                "<record id='1' owner='alice' name='Weekly review' time='2026-12-01T10:00:00' link='http://127.0.0.1/replay/1.mp4'/>" +
                "<record id='2' owner='alice' name='Kickoff' time='2026-12-08T10:00:00' link='http://127.0.0.1/replay/2.mp4'/>", out account);
            // The out entity must already hold the signed-in user's display name.
            Assert.Equal("Alice Brown", account.displayName);
            return client;
        }

        /// <summary>
        /// "green" matches part of a display name in another case, "01002" matches extension 1002
        /// with a leading prefix digit, and an empty term returns both users.
        /// </summary>
        [Theory]
        [InlineData("green", "bob")]
        [InlineData("01002", "bob")]
        [InlineData("", "alice,bob")]
        public void SearchMatchesNamesOrExtensionWithItsPrefixAndAnEmptyTermListsEveryone(string term, string names)
        {
            SearchUser search = new SearchUser(SignIn());
            BlockingCollection<List<Entity>> results = new BlockingCollection<List<Entity>>();
            // Only the entity list of the callback is kept; the time argument is ignored.
            search.GetSearchResultAsync(term, (entities, time) => results.Add(entities), (int)SearchUser.UserFilterType.NameAndPhone, true, false);
            Assert.Equal(names, string.Join(",", Next(results).Select(e => e.name)));
        }

        [Theory]
        [InlineData("a1", true)]
        [InlineData("wrong", false)]
        public void PasswordChangeNeedsTheCurrentPassword(string oldPassword, bool changed)
        {
            Account account = new Account(SignIn());
            account.ChangePassword(oldPassword, "a2");
            // The callback reports true only when the old password matches.
            Assert.Equal(changed, Next(account.Results));
            // The directory accepts the new password only after a successful change; with a wrong
            // old password it is still refused.
            Assert.Equal(changed, PortalDirectory.Current.CheckPassword("alice", "a2"));
        }

        [Fact]
        public void RoomPinIsSetAndCleared()
        {
            MinolorClientClass client = SignIn();
            Rooms rooms = new Rooms(client);
            ControlConference control = new ControlConference(client);
            // A non-empty value sets a PIN on room 10, found again through its extension 2001; the
            // empty value below clears it.
            ControlConference.ControlConferenceManager.UpdateRoomName(control, "10", "1234");
            // Each update is awaited through the room callback before the directory is read.
            Next(rooms.Results);
            Assert.True(PortalDirectory.Current.FindRoom("2001").extensionObject.isPin);
            ControlConference.ControlConferenceManager.UpdateRoomName(control, "10", "");
            Next(rooms.Results);
            Assert.False(PortalDirectory.Current.FindRoom("2001").extensionObject.isPin);
        }

        [Fact]
        public void RecordingsAreListedRenamedAndDeleted()
        {
            MinolorClientClass client = SignIn();
            ReplayManager replay = new ReplayManager(client.PortalToken, Portal + "replay/");
            BlockingCollection<Record[]> lists = new BlockingCollection<Record[]>();
            BlockingCollection<bool> done = new BlockingCollection<bool>();
            replay.GetRecords("", lists.Add);
            // Both recordings are listed before any change.
            Assert.Equal(new[] { "Kickoff", "Weekly review" }, Next(lists).Select(r => r.RecordName));
            replay.Rename(1, "Review", () => done.Add(true));
            Next(done);
            replay.Delete(2, () => done.Add(true));
            Next(done);
            replay.GetRecords("", lists.Add);
            // After record 1 is renamed and record 2 deleted, only the renamed one remains.
            Assert.Equal("Review", Next(lists).Single().RecordName);
            // An address with no scheme and a space is refused when the manager is built.
            Assert.Throws<InvalidUrlException>(() => new ReplayManager(client.PortalToken, "127.0.0.1 replay"));
        }

        [Fact]
        public void CallToAnUnknownUserFails()
        {
            Caller caller = new Caller(SignIn());
            // The call settings are static fields read by Call; "nobody" is not in the directory.
            UserCall.CallSource = "nobody";
            UserCall.IsConfrenceCall = false;
            caller.Call();
            Assert.Equal(UserCall.UserCallResult.Failed, Next(caller.Results));
        }
    }
}
