/*
 * Tests the conference window, the participants page, the reconnect form and the vote form.
 * NewConference rebuilds the Program statics on a new database for each test. Many handlers and
 * fields under test are private, so Call and Field reach them by name through reflection; renaming
 * one breaks these tests at run time, not at compile time. Dispose and the start of NewConference
 * both unregister the current conference window from the engine's observer registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Reconnect;
using MinolorClient;
using VidyoClient.Net.Enums;
using Xunit;

namespace Minolor.Tests
{
    /// <summary>
    /// xUnit creates one instance of the class per test and calls Dispose after each test.
    /// </summary>
    [Collection("Program state")]
    public class ConferenceTests : IDisposable
    {
        /// <summary>
        /// The window stops listening to the engine, so that later tests' conferences do not reach it.
        /// </summary>
        public void Dispose()
        {
            // Program.conferenceForm may still be the window from an earlier test, or null. In the
            // shown stub registry, removing an observer that is not registered changes nothing.
            global::VidyoClientAPI.VidyoManager.GetInstance().RemoveObserver(Program.conferenceForm);
        }

        /// <summary>
        /// The program's engine wrapper and a new conference window, as Program.Main sets them up.
        /// </summary>
        private ConferenceForm NewConference()
        {
            // Called before Program.conferenceForm is replaced, so the earlier window is
            // unregistered while it is still referenced.
            Dispose();
            string folder = InfrastructureTests.NewFolder();
            Program.bugReport = false;
            Program.client = new MinolorClientClass(folder, folder);
            Program.client.InitializeDataBase();
            new OptionTableManager(Program.client).SetOptions("participantsLimit", "8");
            // GetField by name alone finds only a public field. The nonPublic flag lets Activator
            // use a parameterless constructor that is not public.
            typeof(Program).GetField("recorder").SetValue(null, Activator.CreateInstance(typeof(Program).Assembly.GetType("A.GUIRecorder"), true));
            Program.voiceCall = false;
            Program.vidyoClientAPI = new GUI_VidyoClientAPI(Program.client);
            ConferenceForm form = new ConferenceForm();
            Program.conferenceForm = form;
            // Reading Handle creates the window handle without showing the form, so UI work can be
            // marshalled onto it.
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            // Each test starts with the cached status reset and the joining type set to Room.
            CacheManager.SetConferenceStatus(ConferenceStatus.Unkown);
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.Room);
            return form;
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Finds an instance method, public or not, by name. A missing name gives a
            // NullReferenceException, and an overloaded name makes GetMethod throw.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Only fields declared on the runtime type are searched. A private field declared in a
            // base class is not found and leads to a NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void StartSetsVolumesAndEndCallLeavesAndHides()
        {
            ConferenceForm form = NewConference();
            form.Show();
            // After the start, the window is expected to report it is in the conference with the
            // speaker volume at 50. Clicking End call should record YouLeftTheMeeting and hide it.
            form.OnConferenceStarted();
            Application.DoEvents();
            Assert.True(form.IsInConference);
            Assert.Equal(50, Program.vidyoClientAPI.GetSpeakerVolume());
            Call(form, "btnEndCall_Click", null, EventArgs.Empty);
            Assert.Equal(ConferenceEndedType.YouLeftTheMeeting, CacheManager.GetConferenceEndedType());
            Assert.False(form.Visible);
        }

        [Fact]
        public void FullScreenLeavesAStripThatSlidesTheToolbarInToLeaveIt()
        {
            ConferenceForm form = NewConference();
            form.Show();
            // The first click is expected to shrink the toolbar to a 4-pixel strip. Mouse-enter on
            // the strip expands it, and the second click leaves full screen with
            // _switchToFullScreenIssue false.
            Call(form, "btnFullScreen_Click", null, EventArgs.Empty);
            TableLayoutPanel toolbar = Field<TableLayoutPanel>(form, "tlpToolbar");
            Assert.Equal(4, toolbar.Height);
            Call(form, "Toolbar_MouseEnter", toolbar, EventArgs.Empty);
            Assert.True(Field<bool>(form, "_toolbarExpanded"));
            Call(form, "btnFullScreen_Click", null, EventArgs.Empty);
            Assert.False(Field<bool>(form, "_switchToFullScreenIssue"));
            form.Hide();
        }

        [Fact]
        public void ReconnectRestoresTheButtonsFromBeforeTheConferenceWasLost()
        {
            ConferenceForm form = NewConference();
            ParticipantsPage page = new ParticipantsPage(null);
            form.Show();
            Call(form, "ApplyParticipantPermissions");
            // The sequence is: permissions applied, conference ended, status set to Reconnecting,
            // then ResetConference. Applying permissions again is expected to re-enable the
            // microphone, camera and share buttons.
            form.OnConferenceEnded();
            CacheManager.SetConferenceStatus(ConferenceStatus.Reconnecting);
            form.ResetConference();
            Application.DoEvents();
            Call(form, "ApplyParticipantPermissions");
            Assert.True(form.micButton.Enabled && form.cameraButton.Enabled && Field<Button>(form, "btnShare").Enabled);
            page.Dispose();
        }

        [Fact]
        public void AloneClockStartsWithOneParticipantAndResetsWithTwo()
        {
            ConferenceForm form = NewConference();
            // With one participant, tmpConferenceTime is expected to be set; a second participant
            // puts it back to DateTime.MinValue.
            CacheManager.SetParticipantCount(1);
            Call(form, "CheckNumberOfParticipants");
            Assert.NotEqual(DateTime.MinValue, Field<DateTime>(form, "tmpConferenceTime"));
            CacheManager.SetParticipantCount(2);
            Call(form, "CheckNumberOfParticipants");
            Assert.Equal(DateTime.MinValue, Field<DateTime>(form, "tmpConferenceTime"));
        }

        [Fact]
        public void VoiceCallModeMutesTheCamera()
        {
            ConferenceForm form = NewConference();
            // voiceCall is true only around the mode change and is reset right after, so later
            // tests see false.
            Program.voiceCall = true;
            form.ChangeToVoiceCallMode();
            Program.voiceCall = false;
            Assert.True(Program.vidyoClientAPI.IsVideoMuted());
        }

        [Fact]
        public void MicrophoneButtonMutesAndDisablesItsVolumeToggle()
        {
            ConferenceForm form = NewConference();
            // Each click toggles the mute: the microphone volume checkbox is disabled after the
            // first click and enabled again after the second.
            Call(form, "micButton_Click", null, EventArgs.Empty);
            Assert.False(Field<CheckBox>(form, "chkMicrophoneVolume").Enabled);
            Call(form, "micButton_Click", null, EventArgs.Empty);
            Assert.True(Field<CheckBox>(form, "chkMicrophoneVolume").Enabled);
        }

        [Fact]
        public void PreviewButtonCyclesPipDockNone()
        {
            ConferenceForm form = NewConference();
            // From the form's starting preview mode, the first click is expected to give DOCK and
            // the second NONE.
            Call(form, "btnPreview_Click", null, EventArgs.Empty);
            Assert.Equal(VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_DOCK, Field<VidyoClientPreviewMode>(form, "_vidyoPreviewMode"));
            Call(form, "btnPreview_Click", null, EventArgs.Empty);
            Assert.Equal(VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE, Field<VidyoClientPreviewMode>(form, "_vidyoPreviewMode"));
        }

        [Fact]
        public void SendShowsOwnMessageAndSkipsWhitespace()
        {
            ConferenceForm form = NewConference();
            RichTextBox send = Field<RichTextBox>(form, "rtxSend");
            RichTextBox messages = Field<RichTextBox>(form, "rtxMessages");
            // Whitespace-only text is expected to be left in the box unsent. Real text is cleared
            // from the box and shows up in the message list.
            send.Text = "   ";
            Call(form, "btnSend_Click", null, EventArgs.Empty);
            Assert.Equal("   ", send.Text);
            send.Text = "hello all";
            Call(form, "btnSend_Click", null, EventArgs.Empty);
            Application.DoEvents();
            Assert.Equal(string.Empty, send.Text);
            Assert.Contains("hello all", messages.Text);
        }

        [Fact]
        public void HostShareDenialDisablesTheShareButton()
        {
            ConferenceForm form = NewConference();
            form.ShareAbilityChange(false);
            Assert.False(form.IsShareEnabled());
        }

        [Fact]
        public void HostShareDecisionShowsItsNotice()
        {
            NewConference();
            // CodeBase is a URI, so it is turned into a local path. The trailing separator is
            // added before language files are read from the assembly folder.
            Program.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath) + Path.DirectorySeparatorChar;
            Assert.False(Program.ReadLanguage());
            string text = Program.Lang("PERMISSION_SCREEN_SHARING_DISABLE");
            Assert.NotEmpty(text);
            ParticipantsPage page = new ParticipantsPage(null);
            page.SetPermission(ParticipantPermission.ScreenSharing, false);
            // Single fails unless exactly one MessageForm shows the permission text. That form is
            // closed so it does not stay open for later tests.
            Application.OpenForms.OfType<MessageForm>().Single(f => Field<Label>(f, "messageLabel").Text == text).Close();
            page.Dispose();
        }

        [Fact]
        public void RaiseHandTogglesOnceTheHostIsKnown()
        {
            NewConference();
            ParticipantsPage page = new ParticipantsPage(null);
            // The hand count names the host before the button is used. Two clicks are then
            // expected to raise the hand and lower it again.
            page.OnHandCount("0", "Bob Green");
            Call(page, "HandRiseButtonClick", null, EventArgs.Empty);
            Assert.Equal(HandStatus.Raised, page.GetHandStatus());
            Call(page, "HandRiseButtonClick", null, EventArgs.Empty);
            Assert.Equal(HandStatus.Lowered, page.GetHandStatus());
            page.Dispose();
        }

        [Fact]
        public void LocalRecordingTurnsTheButtonAndWritesTheFile()
        {
            ConferenceForm form = NewConference();
            Program.mainForm = new MainForm();
            Assert.NotEqual(IntPtr.Zero, Program.mainForm.Handle);
            form.Show();
            string file = Path.Combine(InfrastructureTests.NewFolder(), "meeting.avi");
            // After the start, the record button is expected to read the "stopRecording" language
            // text.
            Program.recorder.StartRecording(file, form.Text, 64, 48, 0, 0, "mic", "speaker");
            Application.DoEvents();
            Assert.Equal(Program.Lang("stopRecording"), Field<Button>(form, "btnRecord").Text);
            Program.recorder.FinalizeRecording();
            Program.recorder.StopRecording();
            // Waits at most five seconds for the recorder to stop. The result of the wait is not
            // checked; File.Exists decides.
            Program.recorder.RecordingStopTask.Wait(5000);
            Assert.True(File.Exists(file));
            form.Hide();
        }

        [Fact]
        public void ConferenceWindowShowsTheStatusPageWhoseInfoButtonOpensTheConferenceInfo()
        {
            ConferenceForm form = NewConference();
            form.Show();
            Assert.Same(form, form.statusPage.ParentForm);
            form.OnConferenceStarted();
            Assert.True(form.statusPage.conferenceInfoButton.Enabled);
            bool opened = false;
            // The timer ticks on this thread's message loop, so it can close the info form even
            // while PerformClick is still inside a modal loop. opened records that one was found.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += delegate
                {
                    foreach (ConferenceInfoForm info in Application.OpenForms.OfType<ConferenceInfoForm>().ToArray())
                    {
                        opened = true;
                        info.Close();
                    }
                };
                closer.Start();
                form.statusPage.conferenceInfoButton.PerformClick();
            }
            Assert.True(opened);
            form.Hide();
        }

        [Fact]
        public void ReconnectTickStopsWhenTheUserIsLeaving()
        {
            NewConference();
            FrmReconnect reconnect = new FrmReconnect();
            // With the user leaving, one tick is expected to dispose the reconnect form.
            CacheManager.SetConferenceStatus(ConferenceStatus.LeavingInProgress);
            Call(reconnect, "tmr_Tick", null, EventArgs.Empty);
            Assert.True(reconnect.IsDisposed);
        }

        [Fact]
        public void ReconnectFormStaysShownAndGoesOnWhenTheRouterAnswers()
        {
            NewConference();
            // Loopback answers a ping. After one tick, both forms are expected to stay visible and
            // the ended type to be DroppedByMediaServer. Stop and Close end the form afterward.
            CacheManager.SetLastRouter("127.0.0.1");
            CacheManager.SetJoinedRoomId("201");
            FrmReconnect reconnect = new FrmReconnect();
            reconnect.Show();
            Call(reconnect, "tmr_Tick", null, EventArgs.Empty);
            Assert.True(reconnect.Visible && Program.conferenceForm.Visible);
            Assert.Equal(ConferenceEndedType.DroppedByMediaServer, CacheManager.GetConferenceEndedType());
            reconnect.Stop();
            reconnect.Close();
        }

        [Fact]
        public void VoteFormFailsOnItsFirstHiddenConstant()
        {
            NewConference();
            VoteForm vote = new VoteForm();
            // After the constructor runs, the engine wrapper is expected to hold no vote form and
            // designPanel to have no parent.
            Assert.Null(Program.vidyoClientAPI.VoteForm);
            Assert.Null(Field<Panel>(vote, "designPanel").Parent);
        }
    }
}
