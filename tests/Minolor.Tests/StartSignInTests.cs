/*
 * Runs the program's start in each test's constructor, then signs in through LoginOperation
 * against a portal loaded from an XML file. The tests drive real pages: room cards, the conference
 * form, the settings page and message boxes. xUnit builds a new instance for every test, so each
 * begins with a fresh data folder, a started video API and a main form on the login page. Dispose
 * tears these down. WaitFor pumps the message loop while polling, because sign-in, joins and
 * message boxes finish through UI-thread messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Minolor.Business.Login;
using Minolor.Business.Options;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Pages.FloatingSubpages;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Xunit;

namespace Minolor.Tests
{
    [Collection("Program state")]
    public class StartSignInTests : IDisposable
    {
        /// <summary>
        /// Forms made by Click and the contact-card test, kept so Dispose can free them.
        /// </summary>
        private readonly System.Collections.Generic.List<Form> cards = new System.Collections.Generic.List<Form>();

        /// <summary>
        /// The start's steps of Program.Main up to the main form, which is made but not shown.
        /// </summary>
        public StartSignInTests()
        {
            // Installed first, so that work started below posts its results back to this thread,
            // which WaitFor pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string folder = InfrastructureTests.NewFolder();
            // Room 2001 is open and owned by the signed-in user, 2002 needs a PIN, and 2003 is
            // locked.
            File.WriteAllText(Path.Combine(folder, "portal.xml"),
                "<portal><user entityID='1' name='alice' password='a1' displayName='Alice Brown' extension='1001' presence='Online'/>" +
                "<user entityID='2' name='bob' password='b1' displayName='Bob Green' extension='1002' presence='Online'/>" +
                "<room entityID='10' name='Alice Room' owner='alice' extension='2001' url='http://127.0.0.1/room/10'/>" +
                "<room entityID='20' name='Sales' owner='bob' extension='2002' pin='4321' url='http://127.0.0.1/room/20'/>" +
                "<room entityID='30' name='Board' owner='bob' extension='2003' locked='true' url='http://127.0.0.1/room/30'/></portal>");
            PortalDirectory.Load(Path.Combine(folder, "portal.xml"));
            // CurrentDirectory is the built assembly's folder, so the program's own files are
            // found there; data and config go to the temp folder.
            Program.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath) + Path.DirectorySeparatorChar;
            Program.DataDirectory = folder + Path.DirectorySeparatorChar;
            Program.ConfigFile = Program.DataDirectory + "Config.cfg";
            Program.bugReport = false;
            Program.recorder = new A.GUIRecorder();
            Program.ReadConfigFile();
            // Expected false, the same result ProgramTests gets when it falls back to English.
            Assert.False(Program.ReadLanguage());
            Program.conferenceForm = new ConferenceForm();
            Program.client = new MinolorClientClass(Program.DataDirectory, Program.CurrentDirectory);
            Program.client.InitializeDataBase();
            Program.vidyoClientAPI = new GUI_VidyoClientAPI(Program.client);
            Program.client.vidyoAPI = Program.vidyoClientAPI;
            // The engine renders into the conference form's video panel, so that form has to exist
            // first.
            Assert.True(Program.vidyoClientAPI.Start(Program.conferenceForm.pnlVideoArea, Program.DataDirectory, Program.CurrentDirectory, "Minolor Desktop", 43457));
            Program.sessionManager = new A.GUISessionManager(Program.client, Program.vidyoClientAPI);
            Program.userAccount = new A.GUIUserAccount(Program.client);
            Program.userCall = new A.GUIUserCall(Program.client, Program.vidyoClientAPI);
            Program.mainForm = new MainForm();
            // Reading Handle creates the main form's window, so Invoke calls on it work although
            // it is never shown.
            Assert.NotEqual(IntPtr.Zero, Program.mainForm.Handle);
        }

        public void Dispose()
        {
            // The conference form is removed from the engine's observers before the engine is
            // uninitialized.
            global::VidyoClientAPI.VidyoManager.GetInstance().RemoveObserver(Program.conferenceForm);
            cards.ForEach(form => form.Dispose());
            Program.vidyoClientAPI.Uninitialize();
            Program.client.UninitializeDataBase();
            Program.mainForm.Dispose();
        }

        private static void WaitFor(Func<bool> condition)
        {
            // The deadline is ten seconds, with messages pumped every 20 ms step.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        private static void SignIn(string password)
        {
            // Reading Handle creates the current page's window before sign-in reports back to it.
            Assert.NotEqual(IntPtr.Zero, Program.mainForm.ucontrol.Handle);
            LoginOperation.Start(false, "127.0.0.1", "alice", password);
            // Sign-in is finished once the main form's page has become a MainPage.
            WaitFor(() => Program.mainForm.ucontrol is MainPage);
        }

        /// <summary>
        /// Clicks the button of the card of the room with this extension, as the room list shows it, with the PIN typed.
        /// </summary>
        private roomButtons Click(string extension, string pin, string button)
        {
            // Finds the single room with this extension through the same portal search the program
            // uses.
            Entity room = Program.client.PortalService.search(new SearchRequest { Query = extension, Rooms = true, MatchExtension = true }).Single();
            Form form = new Form();
            cards.Add(form);
            roomButtons card = new roomButtons(room, null);
            form.Controls.Add(card);
            form.Show();
            // LoadEntity runs after Show, once the card's controls exist.
            card.LoadEntity(room);
            // The PIN is typed into the control named "owner".
            card.Controls.Find("owner", true)[0].Text = pin;
            ((Button)card.Controls.Find(button, true)[0]).PerformClick();
            return card;
        }

        /// <summary>
        /// Waits for the message with this text and closes it.
        /// </summary>
        private static void Close(string message)
        {
            // Matches a message form by a label whose text equals the message, whatever its
            // position among open forms.
            Func<MessageForm> shown = () => Application.OpenForms.OfType<MessageForm>().FirstOrDefault(f => f.Controls.OfType<Label>().Any(l => l.Text == message));
            WaitFor(() => shown() != null);
            shown().Close();
        }

        /// <summary>
        /// Clicks what the mouse meets in the middle of the named panel.
        /// </summary>
        private static void ClickMiddleOf(Control page, string panelName)
        {
            // The control under the panel's centre must be a Button, or the cast fails.
            Control panel = page.Controls.Find(panelName, true)[0];
            ((Button)panel.GetChildAtPoint(new System.Drawing.Point(panel.Width / 2, panel.Height / 2))).PerformClick();
        }

        [Fact]
        public void StartShowsTheLoginPage()
        {
            Assert.IsType<LoginPage>(Program.mainForm.ucontrol);
            Assert.Equal("Minolor", Program.mainForm.Text);
        }

        [Fact]
        public void SignInShowsTheMainPageWithTheUserAndKeepsThePortalSession()
        {
            SignIn("a1");
            Assert.Equal("Minolor - alice", Program.mainForm.Text);
            Assert.Equal("Alice Brown", Program.myEntity.displayName);
            Assert.NotNull(Program.client.PortalService);
            // The portal address is added to the saved list after sign-in finishes, so the test
            // waits for it.
            WaitFor(() => LoginManager.GetInstance().GetCompanyCPNList().Contains("127.0.0.1"));
        }

        [Fact]
        public void WrongPasswordShowsInvalidCredentialsAndCountsTowardTheLockUntilAGoodSignIn()
        {
            // Started directly instead of through SignIn, because the main page never appears
            // after a wrong password.
            LoginOperation.Start(false, "127.0.0.1", "alice", "wrong");
            WaitFor(() => Program.mainForm.messageError == Program.Lang("InvalidCredentials") && Application.OpenForms.OfType<MessageForm>().Any());
            MessageForm failed = Application.OpenForms.OfType<MessageForm>().First();
            // Closed through Invoke so that Close runs on the message form's own thread.
            failed.Invoke(new MethodInvoker(failed.Close));
            Assert.IsType<LoginPage>(Program.mainForm.ucontrol);
            // One failed attempt stores "1"; the good sign-in below resets it to "0".
            Assert.Equal("1", OptionManager.GetInstance().GetOption(Options.FailedSignInCount));
            SignIn("a1");
            Assert.Equal("0", OptionManager.GetInstance().GetOption(Options.FailedSignInCount));
        }

        [Fact]
        public void RoomJoinAsksForThePinAndShowsWhyThePortalRefuses()
        {
            SignIn("a1");
            // The locked room is refused with the RoomLocked message.
            Click("2003", "", "joinButton");
            Close(Program.Lang("RoomLocked"));
            // A wrong PIN keeps the PIN panel visible and shows the portal's refusal.
            roomButtons sales = Click("2002", "1111", "joinButton");
            Assert.True(sales.Controls.Find("ownerPanel", true)[0].Visible);
            Close(Program.Lang("PortalServiceFailed"));
            Click("2002", "4321", "joinButton");
            // With the right PIN the room's entity reports RoomStatus.InConference through its id
            // field.
            WaitFor(() => Program.client.PortalService.searchByEntityID("20").id == RoomStatus.InConference);
        }

        /// <summary>
        /// Whether the engine's conference has a participant of this name.
        /// </summary>
        private static bool InConferenceWith(string name)
        {
            // Reads the participant names from the engine.
            return global::VidyoClientAPI.VidyoClientAPI.GetParticipantsName(Program.vidyoClientAPI).Contains(name);
        }

        [Fact]
        public void GuestButtonOfTheOwnRoomJoinsItAsAGuest()
        {
            SignIn("a1");
            roomButtons card = Click("2001", "", "guestModeButton");
            // On the user's own room the guest button adds the admin message to the owner label.
            Assert.EndsWith(Program.Lang("ADMIN_MESSAGE_TOME"), card.Controls.Find("ownerLabel", true)[0].Text);
            Assert.Equal(JoinigConfrenceType.Guest, CacheManager.GetJoinigConfrenceType());
            WaitFor(() => InConferenceWith("Alice Brown"));
            // Room 10 stays Free even though the user is in it as a guest.
            Assert.Equal(RoomStatus.Free, Program.client.PortalService.searchByEntityID("10").id);
        }

        /// <summary>
        /// Ends the conference through the form's end-call button.
        /// </summary>
        private static void EndCall()
        {
            ((Button)Program.conferenceForm.Controls.Find("btnEndCall", true)[0]).PerformClick();
            // The program has handled the end of the conference once it forgets its room.
            WaitFor(() => ClientApplication.ConferenceBrief == null);
        }

        [Fact]
        public void StatusPageNamesAndCopiesTheRoomJoinedAsMemberOrGuestAfterARefusedJoin()
        {
            SignIn("a1");
            // Each join mode follows a refused join, to check that the refusal leaves no
            // conference brief behind.
            foreach (string join in new[] { "joinButton", "guestModeButton" })
            {
                Click("2003", "", "joinButton");
                Close(Program.Lang("RoomLocked"));
                Assert.Null(ClientApplication.ConferenceBrief);
                Click("2001", "", join);
                WaitFor(() => InConferenceWith("Alice Brown"));
                Assert.Equal("Alice Room", ClientApplication.ConferenceBrief.Name);
                ((Button)Program.conferenceForm.statusPage.Controls.Find("copyLinkButton", true)[0]).PerformClick();
                // Copy link puts the joined room's URL on the clipboard.
                Assert.Equal("http://127.0.0.1/room/10", Clipboard.GetText());
                EndCall();
            }
        }

        [Fact]
        public void ContactCardCallsTheContactAfterARoomJoin()
        {
            SignIn("a1");
            Click("2001", "", "joinButton");
            WaitFor(() => InConferenceWith("Alice Brown"));
            EndCall();
            // A contact card for user 2, shown on its own form.
            FloatingForm card = new FloatingForm(Program.client.PortalService.searchByEntityID("2"));
            cards.Add(card);
            card.Show();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // A failed call's message is modal: closed, so that the wait below ends.
                timer.Tick += delegate { Application.OpenForms.OfType<MessageForm>().ToList().ForEach(form => form.Close()); };
                timer.Start();
                ((Button)card.Controls.Find("FunctionBasicButton", true)[0]).PerformClick();
                WaitFor(() => InConferenceWith("Bob Green"));
            }
        }

        [Fact]
        public void CallAnsweredInARoomLeavesTheRoomOffTheStatusPage()
        {
            SignIn("a1");
            Click("2001", "", "joinButton");
            WaitFor(() => InConferenceWith("Alice Brown"));
            // Cleared first, so a copy that does nothing leaves an empty clipboard.
            Clipboard.Clear();
            // Simulates a call from the other user while the user is still in the room.
            Assert.True(Program.vidyoClientAPI.SimulateIncomingCall("bob"));
            Func<QuestionForm> question = () => Application.OpenForms.OfType<QuestionForm>().FirstOrDefault(f => f.Visible);
            WaitFor(() => question() != null);
            // Setting DialogResult on the modal question closes it as accepted.
            question().DialogResult = DialogResult.OK;
            WaitFor(() => InConferenceWith("Bob Green"));
            Assert.DoesNotContain("Alice Room", Program.conferenceForm.statusPage.Controls.Find("conferenceNameLabel", true)[0].Text);
            ((Button)Program.conferenceForm.statusPage.Controls.Find("copyLinkButton", true)[0]).PerformClick();
            // The status page no longer holds the room, so copying gives nothing.
            Assert.Equal("", Clipboard.GetText());
        }

        [Fact]
        public void ConferenceAfterOneEndedInFullScreenEntersFullScreenWithOneClick()
        {
            SignIn("a1");
            // Two rounds, so the second join starts after a conference that ended in full screen;
            // one click must still fill the screen.
            for (int join = 0; join < 2; join++)
            {
                Click("2001", "", "joinButton");
                WaitFor(() => InConferenceWith("Alice Brown"));
                ((Button)Program.conferenceForm.Controls.Find("btnFullScreen", true)[0]).PerformClick();
                Assert.Equal(Screen.FromControl(Program.conferenceForm).Bounds.Size, Program.conferenceForm.Size);
                EndCall();
            }
        }

        [Fact]
        public void MainWindowKeepsItsPlaceWhenItCloses()
        {
            Program.mainForm.Show();
            Program.mainForm.Location = new Point(40, 50);
            // Closing stores the location, which ReadConfigFile reloads and a new MainForm takes.
            Program.mainForm.Close();
            Program.ReadConfigFile();
            using (MainForm again = new MainForm())
                Assert.Equal(new Point(40, 50), again.Location);
        }

        [Fact]
        public void LogoutReturnsToTheLoginPageAndEndsThePortalSession()
        {
            SignIn("a1");
            using (Form form = new Form())
            {
                // The settings page is hosted in its own form, which logout is expected to hide.
                UserSettingPage page = new UserSettingPage();
                form.Controls.Add(page);
                form.Show();
                ClickMiddleOf(page, "logoutButtonPanel");
                WaitFor(() => Program.mainForm.ucontrol is LoginPage && !form.Visible);
            }
            // A normal logout leaves no error message.
            Assert.Equal("", Program.mainForm.messageError);
            // The portal session ends once the client's PortalService is null.
            WaitFor(() => Program.client.PortalService == null);
        }

        [Fact]
        public void ChangePasswordReportsRefusalAndSuccessAndTheNewPasswordSignsIn()
        {
            SignIn("a1");
            using (Form form = new Form())
            {
                UserSettingPage page = new UserSettingPage();
                form.Controls.Add(page);
                form.Show();
                // A bad old password must report in the error colour, then the right one in the
                // success colour.
                foreach (string old in new[] { "bad", "a1" })
                {
                    page.Controls.Find("oldPassTextbox", true)[0].Text = old;
                    page.Controls.Find("newpassTextbox", true)[0].Text = "Secret42x";
                    page.Controls.Find("RepeatNewPassTextBox", true)[0].Text = "Secret42x";
                    ClickMiddleOf(page, "saveButtonPanel");
                    WaitFor(() => page.reportLabel.Visible);
                    Assert.Equal(old == "a1" ? Themes.MinolorTheme.SuccessColor : Themes.MinolorTheme.ErrorColor, page.reportLabel.ForeColor);
                }
            }
            // Signing out and in again with the new password proves the change reached the portal.
            Program.sessionManager.SignOut();
            WaitFor(() => Program.mainForm.ucontrol is LoginPage);
            SignIn("Secret42x");
        }
    }
}
