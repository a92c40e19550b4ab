/*
 * Tests the log, cache, thread and participant-permission helpers directly, with no window
 * involved. The log tests each work in a temp folder from NewFolder, which the other test classes
 * also use for their files. WaitFor polls up to 100 times at 50 ms, about five seconds, then
 * asserts once more so that a timeout fails the test.
 */
using System;
using System.IO;
using System.Threading;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Participants;
using Minolor.Infrastructure.Threads;
using Xunit;

// The program's state is static and its windows share one display: test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class InfrastructureTests
    {
        /// <summary>
        /// The folder name carries a hyphen-free GUID, so each call gives a new empty folder; it is
        /// never deleted.
        /// </summary>
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "minolor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
            // The condition is evaluated again here, so a condition that became true on the last
            // poll still passes.
            Assert.True(condition());
        }

        [Fact]
        public void LogSessionWritesEventsAndEndMarkerThatNextStartReadsAsClean()
        {
            string folder = NewFolder();
            // An empty folder has no previous log and counts as a clean termination.
            Assert.True(LogManager.TestLastSuccessfullTermination(folder));
            LogManager.CreateNew();
            // The log file appears asynchronously after CreateNew, in the folder given to the
            // earlier check, so the test waits for exactly one .xml.
            WaitFor(() => Directory.GetFiles(folder, "*.xml").Length == 1);
            // Three hundred queued events give the termination a backlog to flush; the last one
            // must reach the file.
            for (int i = 0; i < 300; i++)
                LogManager.Log(LogSender.GUI, "run " + i);
            // At the end the queued events and the marker are written before the threads are aborted.
            LogManager.SuccessfullTermination();
            string file = Directory.GetFiles(folder, "*.xml")[0];
            string text = File.ReadAllText(file);
            Assert.Contains("<Message>run 299</Message>", text);
            // The end marker is a trailing NUL character, which the next check reads as a clean
            // end.
            Assert.EndsWith("\0", text);
            Assert.True(LogManager.TestLastSuccessfullTermination(folder));
            LogManager.SuccessfullTermination();
        }

        [Fact]
        public void UncleanLastLogIsReportedAndOnlyThreeNewestLogsAreKept()
        {
            string folder = NewFolder();
            // Five logs with increasing timestamps; none ends with the marker, so the newest one
            // makes the last run unclean.
            for (int i = 1; i <= 5; i++)
                File.WriteAllText(Path.Combine(folder, "SHLog_2026010100000" + i + ".xml"), "<Event/>\n");
            Assert.False(LogManager.TestLastSuccessfullTermination(folder));
            LogManager.SuccessfullTermination();
            string[] kept = Array.ConvertAll(Directory.GetFiles(folder, "*.xml"), Path.GetFileName);
            // Ordinal sorting makes the comparison independent of the order GetFiles returns.
            Array.Sort(kept, StringComparer.Ordinal);
            // Only the three names that sort last, the newest, survive termination.
            Assert.Equal(new[] { "SHLog_20260101000003.xml", "SHLog_20260101000004.xml", "SHLog_20260101000005.xml" }, kept);
        }

        [Fact]
        public void RetryKeepsLastRealJoinTypeWhenCurrentIsCleared()
        {
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.OthersRoom);
            // Clearing to None changes the current type but leaves OthersRoom as the type to
            // retry.
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.None);
            Assert.Equal(JoinigConfrenceType.None, CacheManager.GetJoinigConfrenceType());
            Assert.Equal(JoinigConfrenceType.OthersRoom, CacheManager.GetLastJoinigConfrenceTypeForRetrying());
        }

        [Fact]
        public void ConferenceStateSetOnOneThreadIsReadOnAnother()
        {
            Thread writer = new Thread(() =>
            {
                CacheManager.SetConferenceStatus(ConferenceStatus.Active);
                CacheManager.SetParticipantCount(3);
            });
            writer.Start();
            // Join makes the writer's two sets complete before the test thread reads them.
            writer.Join();
            Assert.Equal(ConferenceStatus.Active, CacheManager.GetConferenceStatus());
            Assert.Equal(3, CacheManager.GetParticipantCount());
        }

        [Fact]
        public void ThreadsRunTheirJobAndCloseAllAbortsTheRunningOnes()
        {
            var done = new ManualResetEvent(false);
            // NewThreadStart makes and starts the thread; NewThread below only makes it, so Start
            // is called separately.
            ThreadManager.NewThreadStart(() => done.Set());
            Assert.True(done.WaitOne(5000));

            var started = new ManualResetEvent(false);
            Thread blocked = ThreadManager.NewThread(() => { started.Set(); Thread.Sleep(Timeout.Infinite); }, "blocked");
            blocked.Start();
            Assert.True(started.WaitOne(5000));
            ThreadManager.CloseAllThreads();
            // The thread sleeps forever, so it can only end within 5 s if CloseAllThreads stopped
            // it.
            Assert.True(blocked.Join(5000));
        }

        [Fact]
        public void PermissionsKeepConstructorStatesAndChangeOnlyThroughSetters()
        {
            // The nine-argument form takes a hand status; the raise-queue count still starts at
            // -1.
            var withHand = new ParticipantsPermissionsAndStatus(true, false, false, true, true, false, true, false, HandStatus.Waiting);
            Assert.True(withHand.GetVideoState());
            Assert.Equal(HandStatus.Waiting, withHand.GetHandStatus());
            Assert.Equal(-1, withHand.GetHandRiseQueueCount());

            // The eight-argument form has no hand status; later setters change only share ability
            // and speaker status.
            var plain = new ParticipantsPermissionsAndStatus(true, true, false, false, false, false, false, false);
            plain.SetShareAbility(true);
            plain.SetSpeakerStatus(true);
            Assert.True(plain.GetShareAbility());
            Assert.True(plain.GetSpeakerStatus());
            // Speaker ability keeps its constructor value, and video preferences start at
            // VIDYO_PREFERENCE_NONE.
            Assert.False(plain.GetSpeakerAbility());
            Assert.Equal(VidyoClient.Net.Enums.VidyoClientVideoPreferences.VIDYO_PREFERENCE_NONE, plain.GetVideoPreferences());
        }
    }
}
