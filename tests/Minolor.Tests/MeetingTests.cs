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
    [Collection("Program state")]
    public class MeetingTests : IDisposable
    {
        private readonly List<Form> shown = new List<Form>();

        public void Dispose()
        {
            foreach (Form form in shown)
                form.Dispose();
        }

        private class Session : SessionManager
        {
            public readonly ManualResetEventSlim Ready = new ManualResetEventSlim();

            public Session() : base(Program.client, Program.vidyoClientAPI)
            {
            }

            protected override void OnMyAccountReady(Entity entity)
            {
                Program.myEntity = entity;
                Ready.Set();
            }
        }

        private class Calls : A.CE
        {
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
            string folder = InfrastructureTests.NewFolder();
            string file = Path.Combine(folder, "portal.xml");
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
            Session session = new Session();
            session.SignIn("http://127.0.0.1/", "alice", "a1");
            Assert.True(session.Ready.Wait(5000));
            CacheManager.SetMyVidyoUserName("alice");
            CacheManager.SetConferenceStatus(ConferenceStatus.Unkown);
            Program.searchUser = new SearchUser(Program.client);
            Program.roomControl = new A.FE(Program.client);
            Program.controlConference = new A.NW(Program.client);
            // The room controllers are made once per run, on the client of that time.
            foreach (Type type in new[] { typeof(MinolorController_ControlConference), typeof(MinolorController_RoomControl) })
                type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Results and messages go to the main window; none is open here.
            Program.mainForm = null;
            Calls calls = new Calls();
            Program.userCall = calls;
            return calls;
        }

        /// <summary>
        /// Runs the UI thread's queued work until the condition holds or 5 s pass.
        /// </summary>
        private static bool Until(Func<bool> condition)
        {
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
            Assert.True(results.TryTake(out result, 5000));
            return result;
        }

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
            Form form = control as Form ?? new Form();
            if (form != control)
                form.Controls.Add(control);
            form.Show();
            shown.Add(form);
        }

        private static string MyRoomPin()
        {
            return Program.client.PortalService.searchByEntityID("10").roomPIN;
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
            Assert.True(Until(() => grid.Rows.Count == 2));
            Find<Minolor.Controls.CustomComboBox>(rooms).Text = "2002";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
            Assert.Equal("Sales", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void RoomJoinAsksForThePinAndRefusesAWrongOne()
        {
            Calls calls = SignIn();
            Entity sales = Program.client.PortalService.search(new SearchRequest { Query = "2002", Rooms = true, MatchExtension = true }).Single();
            roomButtons buttons = new roomButtons(sales, null);
            Show(buttons);
            buttons.LoadEntity(sales);
            Assert.True(Find<Panel>(buttons, "ownerPanel").Visible);

            Find<TextBox>(buttons, "owner").Text = "1111";
            Find<Button>(buttons, "joinButton").PerformClick();
            Assert.Equal(UserCall.UserCallResult.Failed, Next(calls.Results));
            Find<TextBox>(buttons, "owner").Text = "4321";
            Find<Button>(buttons, "joinButton").PerformClick();
            Assert.Equal(UserCall.UserCallResult.None, Next(calls.Results));
            Assert.Equal(RoomStatus.InConference, Program.client.PortalService.searchByEntityID("20").id);
        }

        [Fact]
        public void OwnRoomListsJoinRequestsFromTheEngine()
        {
            SignIn();
            OwnRoom ownRoom = new OwnRoom(null, null);
            IntPtr handle = ownRoom.Handle;
            MethodInfo privateChat = typeof(GUI_VidyoClientAPI).GetMethod("OnPrivateChat", BindingFlags.NonPublic | BindingFlags.Instance);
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
            grid.Rows[1].Selected = true;
            Find<Button>(invite, "btnInvite").PerformClick();
            Assert.True(Until(() => invite.IsDisposed));
        }

        [Theory]
        [InlineData("", "", "")]
        [InlineData("12", "12", "999")]
        [InlineData("123", "124", "999")]
        [InlineData("12a", "12a", "999")]
        [InlineData("1234", "1234", "1234")]
        public void RoomPinIsSetOrClearedOnlyWhenValid(string pin, string again, string result)
        {
            SignIn();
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
            Assert.True(Until(() => record.Enabled));
            record.PerformClick();
            Assert.True(Until(() => settings.IsRecording));
            Assert.True(Program.client.PortalService.getParticipants("10").RecorderID > -1);
            record.PerformClick();
            Assert.True(Until(() => !settings.IsRecording));
        }

        [Fact]
        public void RecordListFindsAndRenamesRecordings()
        {
            SignIn();
            new OptionManager().SetOption(Options.ReplayApiUrl, "http://127.0.0.1/replay/");
            RecordListForm list = RecordListForm.GetInstance();
            Show(list);
            DataGridView grid = Find<DataGridView>(list);
            Find<TextBox>(list, "txtSearch").Text = "week";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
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
            Assert.True(Until(() => grid.Rows.Count == 0 && grid.Visible));
            Find<TextBox>(list, "txtSearch").Text = "rev";
            Assert.True(Until(() => grid.Rows.Count == 1 && grid.Visible));
        }
    }
}
