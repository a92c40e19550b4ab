/*
 * Tests the call flow through the UI. SignIn signs alice in to a two-user test portal and fills
 * the Program fields the call code uses. A call is then driven either through the dial pad or by
 * raising the engine's call callbacks through the Api subclass. WaitFor pumps the message loop
 * until the expected form or state appears, or until five seconds pass.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Xunit;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class CallTests
    {
        /// <summary>
        /// The engine wrapper with its call callbacks reachable, as the engine raises them.
        /// </summary>
        private class Api : GUI_VidyoClientAPI
        {
            public Api(MinolorClientClass client) : base(client)
            {
            }

            public void Calling() { OnCalling(1, "Bob Green"); }
            public void EndCalling() { OnEndCalling(); }
            public void IncomingCall(string caller) { OnIncomingCall(caller, false); }
            public void EndIncomingCall() { OnEndIncomingCall(); }
        }

        /// <summary>
        /// Signs alice in to a small directory and sets up the program's call objects around her.
        /// </summary>
        private static Api SignIn()
        {
            Program.bugReport = false;
            Entity account;
            // alice signs in; bob, extension 1002, is the other party the tests call. The returned
            // entity becomes Program.myEntity.
            Program.client = TestPortal.SignIn(
                "<user entityID='1' name='alice' password='a1' displayName='Alice Brown' extension='1001' presence='Online'/>" +
                "<user entityID='2' name='bob' password='b1' displayName='Bob Green' extension='1002' presence='Online'/>", out account);
            Program.myEntity = account;
            Api api = new Api(Program.client);
            Program.vidyoClientAPI = api;
            Program.userCall = new A.GUIUserCall(Program.client, api);
            Program.searchUser = new SearchUser(Program.client);
            Program.mainForm = new MainForm();
            // Reading Handle creates the window handle without showing the form, so UI work can be
            // marshalled onto the main form.
            Assert.NotEqual(IntPtr.Zero, Program.mainForm.Handle);
            // Resets the cached status so that one left by an earlier test, such as CallEnded,
            // cannot satisfy this test's assertions.
            CacheManager.SetConferenceStatus(ConferenceStatus.Unkown);
            return api;
        }

        /// <summary>
        /// Polls the condition until it holds or five seconds pass. Application.DoEvents runs
        /// queued UI messages on this thread between checks. The condition is checked once more at
        /// the end, so one met at the deadline still passes; otherwise false goes to the Assert.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        [Fact]
        public void DialingAnUnknownExtensionShowsTheCallFailedTitle()
        {
            SignIn();
            DialPadPage page = new DialPadPage(null);
            Label title = (Label)page.Controls.Find("HDR_PageTitleLabel", true)[0];
            // 1009 is not an extension in the directory (only 1001 and 1002 exist). The test
            // expects the page title to turn red and stay visible, and the status to become
            // CallEnded.
            page.Controls.Find("comboBox_dialBox", true)[0].Text = "1009";
            using (Form form = new Form())
            {
                // The page is hosted in a shown form so its controls are created and the click
                // handler can act on them.
                form.Controls.Add(page);
                form.Show();
                ((Button)page.Controls.Find("button_DailButton", true)[0]).PerformClick();
                Assert.True(WaitFor(() => title.ForeColor == Color.Red));
                Assert.True(title.Visible);
                Assert.Equal(ConferenceStatus.CallEnded, CacheManager.GetConferenceStatus());
            }
        }

        [Fact]
        public void AnOutgoingCallShowsItsProgressUntilTheCallEnds()
        {
            Api api = SignIn();
            api.Calling();
            // The progress dialog is expected to become visible after the calling callback. After
            // the end callback, no ProgressDialog3 may stay open at all, visible or not.
            Assert.True(WaitFor(() => Application.OpenForms.OfType<ProgressDialog3>().Any(f => f.Visible)));
            api.EndCalling();
            Assert.True(WaitFor(() => !Application.OpenForms.OfType<ProgressDialog3>().Any()));
            Assert.Equal(ConferenceStatus.CallEnded, CacheManager.GetConferenceStatus());
        }

        [Fact]
        public void AnIncomingCallAsksWithTheCallersNameAndClosesWhenTheCallerGivesUp()
        {
            Api api = SignIn();
            api.IncomingCall("Bob Green");
            Func<QuestionForm> question = () => Application.OpenForms.OfType<QuestionForm>().FirstOrDefault(f => f.Visible);
            Assert.True(WaitFor(() => question() != null));
            // The question form is expected to show a label starting with the caller's name, and
            // to stop being visible once the caller ends the call.
            Assert.Contains(question().Controls.OfType<Label>(), l => l.Text.StartsWith("Bob Green"));
            api.EndIncomingCall();
            Assert.True(WaitFor(() => question() == null));
        }
    }
}
