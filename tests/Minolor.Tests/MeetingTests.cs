/*
 * Tests of the meeting features, driving the program's real forms and managers rather than mocks.
 * SignIn loads a small portal directory from an XML file, builds a new client, engine API and
 * session manager, waits until the account is ready, and installs the program-wide managers in the
 * static Program fields. JoinAliceRoom goes on to start the engine and join a room through
 * UserCall. Results come from worker threads and reach the forms through their UI queue, so tests
 * poll with Until, which pumps that queue. Tests find controls by name with Find, reach private
 * members through reflection, and Dispose closes every form they opened.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Minolor.Business.Options;
using Minolor.Forms;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Pages;
using Minolor.Pages.FloatingSubpages;
using Minolor.Pages.MeetingSubpages;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// Every test here rewrites static Program fields, so they share the "Program state"
    /// collection, whose tests xUnit runs one at a time.
    /// </summary>
    [Collection("Program state")]
    public class MeetingTests : IDisposable
    {
        /// <summary>
        /// Forms to close after the test. Show adds the forms it opens, and tests add forms the
        /// program opens itself, such as the card, the log viewer and the roll call.
        /// </summary>
        private readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so each test's
        /// forms and engine are torn down before the next test starts.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in shown)
                form.Dispose();
            // The engine leaves its conference, so that the next test's engine meets no one.
            Program.vidyoClientAPI.Uninitialize();
            // Without this, the disposed conference form would still be an observer of the engine
            // manager when a later test's conference raises events.
            global::VidyoClientAPI.VidyoManager.GetInstance().RemoveObserver(Program.conferenceForm);
        }

        /// <summary>
        /// The program's session manager, telling when the account is ready.
        /// </summary>
        private class Session : A.GUISessionManager
        {
            /// <summary>
            /// Set when OnMyAccountReady runs. SessionManager.SignIn raises it on its worker thread
            /// after logIn and myAccount succeed. On a portal fault it raises OnSignedOut instead,
            /// so this stays unset and the wait in SignIn fails after 5 s.
            /// </summary>
            public readonly ManualResetEventSlim Ready = new ManualResetEventSlim();

            public Session() : base(Program.client, Program.vidyoClientAPI)
            {
            }

            protected override void OnMyAccountReady(Entity entity)
            {
                // The base handling runs first, so the GUI has reacted to the account before the
                // waiting test resumes.
                base.OnMyAccountReady(entity);
                Ready.Set();
            }
        }

        private class Calls : A.GUIUserCall
        {
            /// <summary>
            /// OnResult is raised on a worker thread, so results go into a thread-safe collection.
            /// Next takes them one at a time, waiting at most 5 s for each.
            /// </summary>
            public readonly BlockingCollection<UserCallResult> Results = new BlockingCollection<UserCallResult>();

            public Calls() : base(Program.client, Program.vidyoClientAPI)
            {
            }

            protected override void OnResult(UserCallResult result)
            {
                Results.Add(result);
                base.OnResult(result);
            }
        }

        /// <summary>
        /// Loads a small directory, signs alice in and starts the program's meeting managers on it.
        /// </summary>
        private static Calls SignIn()
        {
            // Each sign-in gets a new folder for the directory file and the client's data, so
            // nothing carries over from an earlier test.
            string folder = InfrastructureTests.NewFolder();
            string file = Path.Combine(folder, "portal.xml");
            // The directory has two users, two rooms with PINs 999 and 4321, one recorder and two
            // recordings owned by alice. The tests below depend on these values; for example, the
            // room PIN theory expects 999 when a change is refused.
            File.WriteAllText(file,
                "<portal>" +
                "<user entityID='1' name='alice' password='a1' displayName='Alice Brown' extension='1001' presence='Online'/>" +
                "<user entityID='2' name='bob' password='b1' displayName='Bob Green' extension='1002' presence='Online'/>" +
                "<room entityID='10' name='Alice Room' owner='alice' extension='2001' pin='999' url='http://127.0.0.1/room/10'/>" +
                "<room entityID='20' name='Sales' owner='bob' extension='2002' pin='4321' url='http://127.0.0.1/room/20'/>" +
                "<recorder id='1' name='[Standard]'/>" +
                "<record id='1' owner='alice' name='Weekly review' time='2026-12-01T10:00:00' link='http://127.0.0.1/replay/1.mp4'/>" +
                "<record id='2' owner='alice' name='Kickoff' time='2026-12-08T10:00:00' link='http://127.0.0.1/replay/2.mp4'/>" +
                "</portal>");
            PortalDirectory.Load(file);
            Program.client = new MinolorClientClass(folder, folder);
            Program.client.InitializeDataBase();
            Program.vidyoClientAPI = new GUI_VidyoClientAPI(Program.client);
            // The Session constructor reads Program.client and Program.vidyoClientAPI, so both
            // must be set first.
            Session session = new Session();
            Program.login_information = new LoginInformation { PortalAddress = "127.0.0.1", UserName = "alice", Password = "a1" };
            session.SignIn("127.0.0.1", "alice", "a1");
            Assert.True(session.Ready.Wait(5000));
            // The cached conference status is reset, so a status left by an earlier test does not
            // carry over.
            CacheManager.SetConferenceStatus(ConferenceStatus.Unkown);
            // The SearchUser constructor also sets SearchUser.Instance, so the static instance
            // searches on this test's client.
            Program.searchUser = new SearchUser(Program.client);
            // The RoomControl constructor registers itself as client.roomControl only when the
            // client has none. The client is new here, so this controller receives the room
            // results.
            Program.roomControl = new A.GUIRoomControl(Program.client);
            Program.controlConference = new A.GUIControlConference(Program.client);
            // The room controllers are made once per run, on the client of that time.
            foreach (Type type in new[] { typeof(MinolorController_ControlConference), typeof(MinolorController_RoomControl) })
                type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Results and messages go to the main window; none is open here.
            Program.mainForm = null;
            // The recorder is installed last, so Program.userCall places this test's calls and
            // reports into Results.
            Calls calls = new Calls();
            Program.userCall = calls;
            return calls;
        }

        /// <summary>
        /// Runs the UI thread's queued work until the condition holds or 5 s pass.
        /// </summary>
        private static bool Until(Func<bool> condition)
        {
            // Application.DoEvents runs the work that worker threads queued on the forms. The
            // condition is checked once more after the loop, so a state reached on the last pass
            // still counts.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        private static T Next<T>(BlockingCollection<T> results)
        {
            T result;
            // The assertion fails when no item arrives within 5000 ms.
            Assert.True(results.TryTake(out result, 5000));
            return result;
        }

        /// <summary>
        /// Depth-first search in Controls order. A child of the wrong type or name is searched
        /// into, and the first match is returned; with no name, any control of type T matches. It
        /// gives null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found == null || (name != null && child.Name != name))
                    found = Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void Show(Control control)
        {
            // A form is shown as it is; any other control is placed on a new empty form, so it
            // gets a window and lays out.
            Form form = control as Form ?? new Form();
            if (form != control)
                form.Controls.Add(control);
            form.Show();
            shown.Add(form);
        }

        private static string MyRoomPin()
        {
            // The PIN is read back from the portal rather than the form, so the assertions check
            // what the settings form actually stored.
            return Program.client.PortalService.searchByEntityID("10").roomPIN;
        }

        /// <summary>
        /// Signs alice in with the engine started, opens the main page and joins her room as the
        /// room card's Join does; gives the engine's data folder once the conference is active.
        /// </summary>
        private string JoinAliceRoom()
        {
            SignIn();
            // SignIn set Program.mainForm to null, so the new main window is installed here before
            // it is shown.
            Show(Program.mainForm = new MainForm());
            Program.conferenceForm = new ConferenceForm();
            shown.Add(Program.conferenceForm);
            // Reading Handle creates both windows. Control.Invoke on them needs a created handle
            // when worker threads post results.
            Assert.True(Program.mainForm.Handle != IntPtr.Zero && Program.conferenceForm.Handle != IntPtr.Zero);
            string folder = InfrastructureTests.NewFolder();
            // The engine gets its own new folder; its log ends up at Vidyo/VidyoClient.log in that
            // folder.
            Program.vidyoClientAPI.Start(new Panel(), folder, folder, "Minolor", 0);
            Program.vidyoClientAPI.SignIn("http://127.0.0.1/", "alice", "a1");
            string log = Path.Combine(folder, "Vidyo", "VidyoClient.log");
            // Signed in, the main window shows the main page.
            Assert.True(Until(() => Find<MainPage>(Program.mainForm) != null));
            Program.rollCallForm = new RollCallForm();
            Program.iMManager = new A.GUI_IMManager(Program.client, Program.vidyoClientAPI);
            new OptionTableManager(Program.client).SetOptions("participantsLimit", "8");
            // Cleared so the assertion in the participants test sees the value set by this join,
            // not one left from earlier.
            Program.myFirstDisplayName = null;
            // Call copies these statics on the calling thread. Place then searches the rooms for
            // "Alice Room", matching the name case-insensitively or the extension exactly, and
            // finds entity 10. It stores that id with the empty PIN cached below, asks the engine
            // to join, and reports None.
            UserCall.CallSource = "Alice Room";
            UserCall.IsConfrenceCall = true;
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.OthersRoom);
            CacheManager.SetJoinedRoomEntityPassword("");
            Program.userCall.Call();
            // If the join never becomes active, the engine's log is the failure message.
            Assert.True(Until(() => Program.conferenceForm.IsInConference), File.ReadAllText(log));
            return folder;
        }

        [Fact]
        public void ParticipantsPageSlidesInDuringTheConferenceAndPrivateChatNamesTheUser()
        {
            JoinAliceRoom();
            ParticipantsPage page = Program.vidyoClientAPI.participantPage;
            // Only alice is in the conference, so the grid should show one row.
            Assert.True(Until(() => page.Visible && Find<DataGridView>(page).Rows.Count == 1));
            Assert.Equal("Alice Brown", Program.myFirstDisplayName);
            Program.vidyoClientAPI.SimulateParticipantJoin("Bob Green");
            Program.vidyoClientAPI.SimulatePrivateChat("Bob Green", "hello");
            RichTextBox chat = Find<RichTextBox>(Program.conferenceForm, "rtxMessages");
            // Bob's private message should show in the conference chat as sent to alice's display
            // name, joined by ChatFormat.Separator.
            Assert.True(Until(() => chat.Text.Contains(Program.Lang("ChatTo") + ChatFormat.Separator + "Alice Brown")));
            Find<Button>(Program.conferenceForm, "btnEndCall").PerformClick();
            // After the call ends, the room list's filter panel should be shown again.
            Assert.True(Until(() => Find<Panel>(Program.vidyoClientAPI.roomList, "panelFilter").Visible));
        }

        [Fact]
        public void ParticipantCardControlsTheParticipantsCamera()
        {
            string folder = JoinAliceRoom();
            Program.vidyoClientAPI.SimulateParticipantJoin("Bob Green");
            ParticipantsPage page = Program.vidyoClientAPI.participantPage;
            DataGridView grid = Find<DataGridView>(page);
            Assert.True(Until(() => grid.Rows.Count == 2));
            // Column 1 holds the display name; Single fails unless exactly one row is Bob's.
            int bob = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Bob Green").Index;
            // The private double-click handler is called directly, with column 1 and Bob's row. It
            // should open exactly one floating card.
            typeof(ParticipantsPage).GetMethod("ParticipantsDataGridViewCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(page, new object[] { grid, new DataGridViewCellEventArgs(1, bob) });
            FloatingForm card = Application.OpenForms.OfType<FloatingForm>().Single();
            shown.Add(card);
            Find<Button>(card, "cameraControlButton").PerformClick();
            Find<Button>(card, "btn_up_Flaoting").PerformClick();
            // The tilt-up button should have sent a camera command for Bob; the test checks for it
            // in the engine log.
            Assert.Contains("Camera VidyoClientCameraControlCommand_TiltUp of Bob Green requested", File.ReadAllText(Path.Combine(folder, "Vidyo", "VidyoClient.log")));
        }

        [Fact]
        public void WhenOneOfTwoSharesEndsTheOtherIsViewed()
        {
            JoinAliceRoom();
            Program.vidyoClientAPI.SimulateParticipantJoin("Bob Green");
            Program.vidyoClientAPI.SimulateParticipantJoin("Guest");
            // The engine API keeps the share being viewed in the private viewedShare field; it is
            // null until some share is viewed.
            FieldInfo viewed = typeof(global::VidyoClientAPI.VidyoClientAPI).GetField("viewedShare", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string> share = () => (string)viewed.GetValue(Program.vidyoClientAPI);
            Program.vidyoClientAPI.SimulateShareAdded("Bob Green");
            Assert.True(Until(() => share() != null));
            string bobs = share();
            Program.vidyoClientAPI.SimulateShareAdded("Guest");
            // The newer share from Guest should replace Bob's. Once Guest's share is removed, the
            // view should go back to Bob's.
            Assert.True(Until(() => share() != bobs));
            Program.vidyoClientAPI.SimulateShareRemoved("Guest");
            Assert.True(Until(() => share() == bobs));
        }

        [Fact]
        public void RollCallListsTheConferencesJoinsAndLeavesAndShowsFromTheParticipantsPage()
        {
            JoinAliceRoom();
            Program.vidyoClientAPI.SimulateParticipantJoin("Bob Green");
            DataGridView roll = Find<DataGridView>(Program.rollCallForm);
            // One row is alice and one is Bob.
            Assert.True(Until(() => roll.Rows.Count == 2));
            Program.vidyoClientAPI.SimulateParticipantLeave("Bob Green");
            // Only Bob's row, at index 1, gets an exit time; alice's row 0 stays without one.
            Assert.True(Until(() => roll.Rows[1].Cells["exitTimeColumn"].Value != null));
            Assert.Null(roll.Rows[0].Cells["exitTimeColumn"].Value);
            Find<Button>(Program.vidyoClientAPI.participantPage, "rollCallButton").PerformClick();
            // The button shows the roll call form; it is added here so Dispose closes it.
            shown.Add(Program.rollCallForm);
            Assert.True(Program.rollCallForm.Visible);
        }

        [Fact]
        public void MainPageOpensTheLogViewerAndTheHelpGuideOnItsLogViewerPage()
        {
            SignIn();
            // The language text is read from the test's base folder, so the buttons below can be
            // found by their English captions.
            Program.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
            Program.language = "English";
            Program.ReadLanguage();
            MainPage main = new MainPage();
            Show(main);
            // Finds a button by its localized caption in the page's only FlowLayoutPanel; Single
            // fails when no button or two buttons match.
            Func<string, Button> button = id => main.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == Program.Lang(id));
            button("LOG_VIEWER").PerformClick();
            shown.Add(Application.OpenForms.OfType<LogForm>().Single());
            Program.CurrentDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../bin")) + "\\";
            FieldInfo guide = typeof(Program).GetField("guideProcess", BindingFlags.NonPublic | BindingFlags.Static);
            button("HELP").PerformClick();
            System.Diagnostics.Process first = (System.Diagnostics.Process)guide.GetValue(null);
            Assert.Equal("LogViewer", first.StartInfo.Arguments);
            // The guide must still be running 4 s after the first click.
            Assert.False(first.WaitForExit(4000));
            // A second click closes the guide shown and starts a new one.
            button("HELP").PerformClick();
            Assert.True(first.WaitForExit(10000));
            ((System.Diagnostics.Process)guide.GetValue(null)).Kill();
        }

        [Fact]
        public void RoomListFindsRoomsByNameAndExtension()
        {
            SignIn();
            MainPage main = new MainPage();
            Show(main);
            Find<MeetingPage>(main).RoomsListButton.PerformClick();
            RoomList rooms = Program.vidyoClientAPI.roomList;
            DataGridView grid = Find<DataGridView>(rooms);
            // The list should show both rooms of the directory.
            Assert.True(Until(() => grid.Rows.Count == 2));
            // Typing the extension 2002 should leave only the Sales room.
            Find<Minolor.Controls.CustomComboBox>(rooms).Text = "2002";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
            Assert.Equal("Sales", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void OwnRoomListsJoinRequestsFromTheEngine()
        {
            SignIn();
            OwnRoom ownRoom = new OwnRoom(null, null);
            // Reading Handle creates the window, so the work the engine API sends to this page can
            // be invoked on it.
            IntPtr handle = ownRoom.Handle;
            MethodInfo privateChat = typeof(GUI_VidyoClientAPI).GetMethod("OnPrivateChat", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private chat handler is called directly with a join request from Bob. GetRing
            // should give his name, and should give null again once the request is cancelled.
            privateChat.Invoke(Program.vidyoClientAPI, new object[] { "bob", "Bob Green", ChatCommands.JoinRequest });
            Assert.True(Until(() => ownRoom.GetRing() == "Bob Green"));
            privateChat.Invoke(Program.vidyoClientAPI, new object[] { "bob", "Bob Green", ChatCommands.JoinRequestCanceled });
            Assert.True(Until(() => ownRoom.GetRing() == null));
        }

        [Fact]
        public void MeetingLockButtonShowsWhenTheConferenceStarts()
        {
            SignIn();
            MainPage main = new MainPage();
            Show(main);
            Control lockButton = Find<Control>(Find<MeetingPage>(main), "MeetingLockButton");
            Assert.False(lockButton.Visible);
            // Raising the private conference-active hook directly starts the conference without
            // any engine.
            typeof(GUI_VidyoClientAPI).GetMethod("OnConferenceActive", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.vidyoClientAPI, null);
            Program.vidyoClientAPI.StopMonitoring();
            Assert.True(Until(() => lockButton.Visible));
        }

        [Fact]
        public void InviteListsContactsAndGoesBackAfterInviting()
        {
            SignIn();
            Show(new MainPage());
            OwnRoom ownRoom = Program.vidyoClientAPI.ownRoom;
            Find<Button>(ownRoom, "inviteButton").PerformClick();
            InviteContactList invite = Find<InviteContactList>(ownRoom);
            DataGridView grid = Find<DataGridView>(invite);
            Assert.True(Until(() => grid.Rows.Count == 2));
            // A click on a contact who is online picks it.
            int online = grid.Rows.Cast<DataGridViewRow>().First(row => invite.Entities[row.Cells[2].Value.ToString()].status == MemberStatus.ONLINE).Index;
            // Calls the grid's protected OnCellMouseDown, as a left button press at (5, 5) in
            // column 0 of that row would.
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, online, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
            Assert.True(grid.Rows[online].Selected);
            grid.Rows[1].Selected = true;
            Find<Button>(invite, "btnInvite").PerformClick();
            // Inviting should close the list, which leaves it disposed.
            Assert.True(Until(() => invite.IsDisposed));
        }

        /// <summary>
        /// Room 10 starts with PIN 999. A four-digit PIN typed twice is stored. Two empty boxes
        /// leave it empty. A short PIN, a mismatch, or a non-digit keeps 999.
        /// </summary>
        [Theory]
        [InlineData("", "", "")]
        [InlineData("12", "12", "999")]
        [InlineData("123", "124", "999")]
        [InlineData("12a", "12a", "999")]
        [InlineData("1234", "1234", "1234")]
        public void RoomPinIsSetOrClearedOnlyWhenValid(string pin, string again, string result)
        {
            SignIn();
            // Entity 10 is alice's own room.
            RoomSettingsForm settings = new RoomSettingsForm(Program.client.PortalService.searchByEntityID("10"));
            Show(settings);
            Find<TextBox>(settings, "txtMeetingName").Text = pin;
            Find<TextBox>(settings, "txtMeetingNameWithPrefix").Text = again;
            Find<Button>(settings, "buttonOk").PerformClick();
            Assert.True(Until(() => MyRoomPin() == result));
        }

        [Fact]
        public void RoomSettingsShowsItsLowerButtonsInsideTheForm()
        {
            SignIn();
            RoomSettingsForm settings = new RoomSettingsForm(Program.client.PortalService.searchByEntityID("10"));
            Show(settings);
            Panel main = Find<Panel>(settings, "panelMain");
            foreach (string name in new[] { "btnRoomRecording", "btnPortalSetting", "buttonCancel" })
            {
                Button button = Find<Button>(main, name);
                // Each button must be visible and lie wholly inside panelMain's client area.
                Assert.True(button.Visible && main.ClientRectangle.Contains(button.Bounds), name);
            }
        }

        [Fact]
        public void ServerRecordingStartsAndStopsFromRoomSettings()
        {
            SignIn();
            RoomSettingsForm settings = new RoomSettingsForm(Program.client.PortalService.searchByEntityID("10"));
            Program.roomControl.K = settings;
            Show(settings);
            Button record = Find<Button>(settings, "btnRecordMeeting");
            Assert.True(Find<Button>(settings, "btnRecordsList").Enabled);
            // The record button is enabled only after the form has loaded, so the test waits for
            // it.
            Assert.True(Until(() => record.Enabled));
            record.PerformClick();
            Assert.True(Until(() => settings.IsRecording));
            // A recording started should show at the portal as a recorder id of at least 0 on room
            // 10.
            Assert.True(Program.client.PortalService.getParticipants("10").RecorderID > -1);
            record.PerformClick();
            Assert.True(Until(() => !settings.IsRecording));
            // Update stops every recording of the room.
            record.PerformClick();
            Assert.True(Until(() => settings.IsRecording));
            Find<Button>(settings, "btnStopRecording").PerformClick();
            Assert.True(Until(() => !settings.IsRecording));
        }

        [Fact]
        public void RecordListFindsAndRenamesRecordings()
        {
            SignIn();
            RecordListForm list = RecordListForm.GetInstance();
            Show(list);
            DataGridView grid = Find<DataGridView>(list);
            Find<TextBox>(list, "txtSearch").Text = "week";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
            // The timer ticks on the UI thread and answers the name dialog once it appears,
            // setting the name and saving. It stops after the first dialog it answers, so the
            // rename below completes even if the click waits on the dialog.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += delegate
            {
                RecordNameForm name = Application.OpenForms.OfType<RecordNameForm>().FirstOrDefault();
                if (name != null)
                {
                    answer.Stop();
                    Find<TextBox>(name, "nameTextBox").Text = "Review";
                    Find<Button>(name, "Saveinfo_btn").PerformClick();
                }
            };
            answer.Start();
            Find<Button>(list, "RenameRecordButton").PerformClick();
            // After "Weekly review" is renamed to "Review", the search "week" should match nothing
            // and "rev" should find it.
            Assert.True(Until(() => grid.Rows.Count == 0 && grid.Visible));
            Find<TextBox>(list, "txtSearch").Text = "rev";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
        }
    }
}
