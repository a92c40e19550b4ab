/*
 * Runs the in-conference window: a video area whose size is passed to the engine, a 25-column
 * toolbar that slides in and out, a chat panel, and pop-up menus for shares, layout and recording,
 * all driving the engine through Program.vidyoClientAPI. The constructor registers the form as a
 * conference observer. OnConferenceStarted applies role permissions, participant limits and
 * layout, then starts the one-second timer. OnConferenceEnded saves a permission snapshot that
 * ApplyParticipantPermissions reads back on reconnect. FormClosing cancels every close and instead
 * stops sharing and recording, hides the form and resets its state, so the same instance serves
 * the next conference. While sharing, the window shrinks to a 640 x 60 strip, and displayShare
 * holds its earlier size, location, column widths and chat state until sharing stops.
 */
using static ClientSideRecorder.Recorder;
using Minolor.Business.FormSizeManagers;
using Minolor.Business.Options;
using Minolor.Controls;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Participants;
using Minolor.Pages.MeetingSubpages;
using MinolorClient;
using MinolorClient.Page;
using MinolorClient.Participant;
using MinolorClient.Share;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VidyoClient.Net.Enums;
using VidyoClient.Net.Structures;
using VidyoClientAPI.VidyoObserver;
using Timer = System.Windows.Forms.Timer;

namespace Minolor
{
    public partial class ConferenceForm : ConferenceCustomForm, IVidyoConferenceObserver
    {
        /// <summary>
        /// Tracks the local microphone's mute state, as _isSpeakerMute and _isCameraMute do for the
        /// speaker and camera. It is written through isMicMute, whose setter also swaps the toolbar
        /// icon.
        /// </summary>
        private bool _isMicMute;

        private bool _isSpeakerMute;

        private bool _isCameraMute;

        /// <summary>
        /// Set to true by OnConferenceStarted and toggled from the participants menu; each change
        /// is sent to SetAutomaticLayout by the code that makes it.
        /// </summary>
        private bool _autoLayout;

        /// <summary>
        /// Starts at PIP. btnPreview_Click cycles it, and OnConferenceStarted and the end of a
        /// share send it back to the engine.
        /// </summary>
        private VidyoClientPreviewMode _vidyoPreviewMode;

        /// <summary>
        /// The limit last chosen in the participants menu, or _maxParticipants once a conference
        /// starts. FillParticipantsLimitMenu compares each item with it to decide which one gets a
        /// check mark.
        /// </summary>
        private int _participantsLimit;

        /// <summary>
        /// The sender header last written into rtxMessages. AppendChat writes a new header only
        /// when the sender differs from this one, and ClearChat resets it so the next message
        /// starts with a header.
        /// </summary>
        private string lastMessageChatDisplayName;

        /// <summary>
        /// Set by ConferenceForm_Resize and cleared by OnConferenceStarted. While it is set, the
        /// slide-up tick calls RefreshSize once the toolbar reaches full height, because by then
        /// the video area has shrunk by the toolbar's height.
        /// </summary>
        private bool _pendingRelayout;

        /// <summary>
        /// The form size captured at the end of construction; OnConferenceStarted and FormClosing
        /// restore the form to it.
        /// </summary>
        private Size lastSize;

        /// <summary>
        /// Keeps the window size, location, toolbar column widths, participant count and chat
        /// visibility from before a share. Its ShareIsActive result tells SetPosition and the
        /// size-manager handlers to leave the shrunken share strip alone.
        /// </summary>
        private readonly DisplayShare displayShare;

        public StatusControlPage statusPage;

        public OwnRoom ownRoom;

        public ParticipantsPage participantsPage;

        /// <summary>
        /// True while this form is docked beside the floating form. ConferenceForm_Move sets it
        /// from a 30-pixel distance test.
        /// </summary>
        public bool magnet;

        /// <summary>
        /// Copy of the record permission that ApplyParticipantPermissions worked out from the role
        /// or the reconnect snapshot.
        /// </summary>
        public bool canRecord;

        /// <summary>
        /// Both slide timers are created in OnLoad, so they are null until the form has loaded;
        /// ConferenceForm_Resize checks for that before using them.
        /// </summary>
        private Timer _scrollUpTimerVideoArea;

        private Timer _scrollDownTimerVideoArea;

        /// <summary>
        /// _toolbarExpanded and _toolbarCollapsed record which slide was started last, so a
        /// repeated mouse enter or leave does not restart a slide that is already running.
        /// </summary>
        private bool _toolbarExpanded;

        private bool _toolbarCollapsed;

        /// <summary>
        /// Full toolbar height in pixels. It equals the 52-pixel height that
        /// InitializeToolbarButton gives each button.
        /// </summary>
        private const int ToolbarHeight = 52;

        private FloatingFormInfo _floating;

        /// <summary>
        /// DateTime.MinValue means no conference is running, and timer1_Tick then shows zero
        /// elapsed time.
        /// </summary>
        private DateTime _conferenceStartTime;

        /// <summary>
        /// Camera mute state saved by ChangeToVoiceCallMode before it forces the camera off;
        /// ConferenceEnded passes it back to MuteVideo.
        /// </summary>
        private bool _cameraMuteBeforeVoiceCall;

        /// <summary>
        /// Video preference saved by ChangeToVoiceCallMode before it switches to limited bandwidth;
        /// ConferenceEnded writes it back into the engine configuration.
        /// </summary>
        private VidyoClientVideoPreferences conferenceVideoPreference;

        /// <summary>
        /// Makes ChangeToVoiceCallMode act once per conference, so a second call cannot overwrite
        /// the saved camera state and preference with the voice-mode values. ConferenceEnded clears
        /// it.
        /// </summary>
        private bool IsInVoiceCallMode;

        /// <summary>
        /// Window names from the last btnShare_Click. Share menu items are added in this order from
        /// index 0, so an item's position in shareMenu is also its index here.
        /// </summary>
        private string[] _windows_orginal;

        /// <summary>
        /// Remote share names from the last FillRemoteSharesMenu. TogglesMenu_ItemClicked looks up
        /// the clicked text here and passes the matching position to SelectRemoteShare.
        /// </summary>
        private string[] _remoteShares;

        /// <summary>
        /// Monitor names from btnShare_Click, stored as objects because ChangeOwnerWindowShareState
        /// takes them that way. StartOrStopSharing reads the entry at monitorNumber.
        /// </summary>
        private object[] _monitoe_name;

        /// <summary>
        /// Window handle that TogglesMenu_ItemClicked shows when the user picks their own share.
        /// IntPtr.Zero means there is no handle, and shareMenu_ItemClicked resets it to that value.
        /// </summary>
        private IntPtr _showingSharedWindow;

        /// <summary>
        /// Upper bound for the numbered entries in the participants menu. It starts at 4 and is
        /// replaced by the MaxParticipants option when a conference starts or when "maximum" is
        /// picked.
        /// </summary>
        private int _maxParticipants;

        /// <summary>
        /// The moment the participant count was first seen at 1, or DateTime.MinValue while the
        /// count is not 1. CheckNumberOfParticipants measures how long the user has been alone from
        /// this value.
        /// </summary>
        private DateTime tmpConferenceTime;

        /// <summary>
        /// Minutes alone before CheckNumberOfParticipants leaves the meeting; the same number is
        /// filled into the message shown to the user.
        /// </summary>
        private const int timeToNotifyOfEmptyConference = 10;

        /// <summary>
        /// Elapsed conference time, recomputed on every timer1 tick and formatted into the time
        /// label.
        /// </summary>
        public TimeSpan conferenceTime;

        /// <summary>
        /// Built over call.wav in the application's startup folder; AppendChat plays it for new
        /// messages when the ChatSound option allows.
        /// </summary>
        private SoundPlayer voiceUrl;

        /// <summary>
        /// Count drawn as a badge on btnChat while the chat panel is hidden. Toggling the chat or
        /// showing the form with the chat closed resets it to 0.
        /// </summary>
        private int _unreadMessages;

        private readonly OptionManager _optionManager;

        private ConferenceFormSizeManager formSizeManager;

        private ConferenceParticipantManager _participantManager;

        /// <summary>
        /// True while full screen is on. btnFullScreen_Click flips it and FormClosing clears it.
        /// The toolbar slide handlers treat it like a maximized window, and ending a share
        /// maximizes the floating form when it is set.
        /// </summary>
        private bool _switchToFullScreenIssue;

        /// <summary>
        /// Recipient names used by btnSend_Click. A name's position in this array is the
        /// participant index passed to GetParticipantStatistics.
        /// </summary>
        private string[] _participantNames;

        /// <summary>
        /// Progress dialog opened by btnRecord_Click when recording begins; RecordingStarted closes
        /// it.
        /// </summary>
        private ProgressDialog3 _progressDialog;

        /// <summary>
        /// Static, so every ConferenceForm instance runs its closing sequence under the same lock.
        /// </summary>
        private static readonly object closingLock = new object();

        /// <summary>
        /// Sets field defaults, builds the controls, localises all visible texts, moves the time
        /// label, floating picture and volume sliders to their run-time parents, and subscribes to
        /// PageManager, the size manager and the engine's observer list. Any exception goes to
        /// Program.HandleException, so the constructor returns normally with whatever steps had
        /// already run.
        /// </summary>
        public ConferenceForm()
        {
            // PIP matches the manual1 image that btnPreview starts with. The field is written
            // directly because the PreviewMode setter touches btnPreview, which
            // InitializeComponent has not created yet.
            _vidyoPreviewMode = VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_PIP;
            lastMessageChatDisplayName = "";
            magnet = true;
            _maxParticipants = 4;
            // MinValue means "not alone yet" for CheckNumberOfParticipants.
            tmpConferenceTime = DateTime.MinValue;
            conferenceTime = TimeSpan.Zero;
            try
            {
                InitializeComponent();
                _optionManager = new OptionManager();
                label1.Text = Program.Lang("startingMeeting");
                lblConferenceTime.Text = Program.Lang("conferencetime") + ":  00:00:00";
                btnChat.Text = Program.Lang("hide");
                btnFullScreen.Text = Program.Lang("fullScreen");
                btnShare.Text = Program.Lang("ShareContent");
                btnViewShares.Text = Program.Lang("viewShares");
                viewSharesToolStripMenuItem.Text = Program.Lang("viewShares");
                cameraButton.Text = Program.Lang("Camera");
                btnSpeaker.Text = Program.Lang("Speaker");
                micButton.Text = Program.Lang("Microphone");
                btnParticipantsLimit.Text = Program.Lang("Changelayout");
                btnPreview.Text = Program.Lang("preview");
                previewToolStripMenuItem.Text = Program.Lang("Changelayout");
                btnEndCall.Text = Program.Lang("EndCall");
                endCallToolStripMenuItem.Text = Program.Lang("EndCall");
                btnSend.Text = Program.Lang("send");
                lblChatTitle.Text = Program.Lang("chatMessages") + ":";
                lblLanguage.Text = Program.Lang("sendTo") + ":";
                lblMessage.Text = Program.Lang("message") + ":";
                btnRecord.Text = Program.Lang("recording");
                recordToolStripMenuItem.Text = Program.Lang("recording");
                // The designer places lblConferenceTime and picFloating in tlpTimeBar inside the
                // loading panel. Reparenting them to pnlVideoArea keeps them at the video's
                // top-left after tlpLoading is hidden.
                lblConferenceTime.Parent = pnlVideoArea;
                picFloating.Parent = pnlVideoArea;
                lblConferenceTime.Location = new Point(10, 10);
                // The volume sliders are likewise moved out of tlpLoading into pnlContent and
                // brought to the front, so they appear over the video next to their toolbar
                // columns.
                MicrophoneVolume.Parent = pnlContent;
                speakerVolume.Parent = pnlContent;
                MicrophoneVolume.BringToFront();
                speakerVolume.BringToFront();
                voiceUrl = new SoundPlayer(Application.StartupPath + "\\call.wav");
                if (WindowSplash.Logo != null)
                {
                    picLogo.Image = WindowSplash.Logo;
                }
                pnlVideoArea.Size = pnlContent.ClientSize;
                cmbRecipients.Items.Clear();
                // The "all" entry sits at index 0, and btnSend_Click treats index 0 as a group
                // message.
                int allIndex = cmbRecipients.Items.Add(Program.Lang("all"));
                cmbRecipients.SelectedIndex = 0;
                label1.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                pnlMain.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                lblConferenceTime.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                // An alpha of 0 means no theme colour was set, so the menus and sliders keep their
                // designer colours.
                if (WindowSplash.ThemeColor.A > 0)
                {
                    speakerVolume.BackColor = WindowSplash.ThemeColor;
                    MicrophoneVolume.BackColor = WindowSplash.ThemeColor;
                    limitParticipantsMenu.BackColor = WindowSplash.ThemeColor;
                    TogglesMenu.BackColor = WindowSplash.ThemeColor;
                    shareMenu.BackColor = WindowSplash.ThemeColor;
                }
                // MouseActivity comes from the base form. Each reported activity is treated like
                // entering the toolbar, which slides it in when the window is maximized or in full
                // screen.
                MouseActivity += ConferenceForm_MouseActivity;
                // Other parts of the program can ask this form to close through PageManager;
                // CloseConference moves that request onto the UI thread.
                PageManager.CloseConferenceFromEventHandler += new EventHandler(CloseConference);
                lastSize = Size;
                displayShare = new DisplayShare(tlpToolbar.ColumnStyles);
                picFloating.Left = 10;
                picFloating.Top = 10;
                // The size manager raises state and position events for each form it manages. The
                // two handlers here act only when the event's FormName equals this form's Name.
                formSizeManager = PageManager.ConferenceMap();
                formSizeManager.FormStateChangedEventHandler += new EventHandler<FormSizeEventArgs>(this.formSizeManager_FormStateChangedEventHandler);
                // The engine wrapper tells its registered observers when a conference starts, ends
                // or its participants change.
                global::VidyoClientAPI.VidyoManager.GetInstance().AddObserver(this);
                formSizeManager.FormPositionEventHandler += new EventHandler<FormPositionEventArgs>(this.formSizeManager_FormPositionEventHandler);
                // The size the form has after InitializeComponent becomes the size manager's
                // default for this form.
                formSizeManager.SetDefaultSize(Size);
                _participantManager = PageManager.GetConferenceParticipantManager(Program.vidyoClientAPI, Program.CurrentDirectory);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The setter only swaps the toolbar icon and stores the flag. The engine is told
        /// separately by the callers, as micButton_Click and ApplyParticipantPermissions do.
        /// </summary>
        public bool isMicMute
        {
            get
            {
                return _isMicMute;
            }
            set
            {
                micButton.Image = !value ? Properties.Resources.microphone : Properties.Resources.microphoneMute;
                _isMicMute = value;
            }
        }

        /// <summary>
        /// As with isMicMute, setting this changes only btnSpeaker's icon and the flag; MuteSpeaker
        /// is called by the code that sets it.
        /// </summary>
        public bool isSpeakerMute
        {
            get
            {
                return _isSpeakerMute;
            }
            set
            {
                btnSpeaker.Image = !value ? Properties.Resources.speaker : Properties.Resources.speakerMute;
                _isSpeakerMute = value;
            }
        }

        /// <summary>
        /// Changes only cameraButton's icon and the flag; MuteVideo is called by the code that sets
        /// it.
        /// </summary>
        public bool isCameraMute
        {
            get
            {
                return _isCameraMute;
            }
            set
            {
                cameraButton.Image = !value ? Properties.Resources.camera : Properties.Resources.cameraMute;
                _isCameraMute = value;
            }
        }

        /// <summary>
        /// Shows the autoLayout icon when on and the participantsLimit icon when off.
        /// SetAutomaticLayout is called by the code that sets it.
        /// </summary>
        public bool autoLayout
        {
            get
            {
                return _autoLayout;
            }
            set
            {
                btnParticipantsLimit.Image = !value ? Properties.Resources.participantsLimit : Properties.Resources.autoLayout;
                _autoLayout = value;
            }
        }

        /// <summary>
        /// The setter picks btnPreview's icon for the three known modes and stores the value. Any
        /// other value is stored with the icon left unchanged; the engine is told by the caller.
        /// </summary>
        private VidyoClientPreviewMode PreviewMode
        {
            get
            {
                return _vidyoPreviewMode;
            }
            set
            {
                switch (value)
                {
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE:
                        btnPreview.Image = Properties.Resources.automatic;
                        break;
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_PIP:
                        btnPreview.Image = Properties.Resources.manual1;
                        break;
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_DOCK:
                        btnPreview.Image = Properties.Resources.grid;
                        break;
                }
                _vidyoPreviewMode = value;
            }
        }

        /// <summary>
        /// Each activation sets the toolbar back to 52 px, so a toolbar left collapsed at 4 px or
        /// hidden at 0 reappears at full height.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            tlpToolbar.Height = ToolbarHeight;
        }

        /// <summary>
        /// Forwards base-form mouse activity to the toolbar's enter logic, so moving the mouse
        /// anywhere the base form reports can bring the toolbar back.
        /// </summary>
        private void ConferenceForm_MouseActivity(object sender, EventArgs e)
        {
            Toolbar_MouseEnter(sender, e);
        }

        /// <summary>
        /// Both slide timers tick every 10 ms and move the toolbar by 4 px per tick. A full slide
        /// between 4 and 52 px therefore takes (52 - 4) / 4 = 12 ticks.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _scrollUpTimerVideoArea = new Timer();
            _scrollUpTimerVideoArea.Interval = 10;
            _scrollUpTimerVideoArea.Tick += new EventHandler(ScrollUpToVideoArea_Tick);
            _scrollDownTimerVideoArea = new Timer();
            _scrollDownTimerVideoArea.Interval = 10;
            _scrollDownTimerVideoArea.Tick += new EventHandler(ScrollDownToVideoArea_Tick);
            // The status page of the conference (name, room, info, link, end) below the video. It is docked
            // after the chat, so the chat keeps its full height and the video area the window's top-left.
            statusPage = new StatusControlPage();
            statusPage.Dock = DockStyle.Bottom;
            pnlContent.Controls.Add(statusPage);
            pnlContent.Controls.SetChildIndex(statusPage, pnlContent.Controls.GetChildIndex(pnlChat));
            // The content docks after the toolbar, so the chat's message box and Send button lie above the toolbar,
            // and the toolbar's height changes the video area's size (RefreshSize).
            pnlMain.BringToFront();
        }

        /// <summary>
        /// Docks this form immediately to the left of the floating form, at the same top, and
        /// copies the floating form's window state. Nothing moves while a share is active, because
        /// the share strip keeps its own place. With no floating form, this method changes nothing.
        /// </summary>
        public void SetPosition()
        {
            Point point = default(Point);
            try
            {
                if (displayShare.ShareIsActive())
                {
                    return;
                }
                if (PageManager.FloatingForm != null)
                {
                    WindowState = PageManager.FloatingForm.WindowState;
                    if (PageManager.FloatingForm.WindowState == FormWindowState.Normal)
                    {
                        // Example: a floating form at Left 900, Top 100 and this form's Width of
                        // 800 give the point (100, 100).
                        point = new Point(PageManager.FloatingForm.Left - Width, PageManager.FloatingForm.Top);
                        Location = new Point(PageManager.FloatingForm.Left - Width, PageManager.FloatingForm.Top);
                        // SetWindowPos runs only if Location accepted the requested point. It
                        // raises the window to the top of the z-order and shows it at the same
                        // size.
                        if (Location == point)
                        {
                            BringToFront();
                            NativeMethods.SetWindowPos(Handle, NativeMethods.HWND_TOP, point.X, point.Y, Width, Height, NativeMethods.SWP_SHOWWINDOW);
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Entering full screen passes the floating form's location to SwitchToFullScreen, or this
        /// form's own location when there is no floating form. Leaving full screen resets the size
        /// manager, restores the floating form to Normal and docks this form to its left again.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "Clicked button: " + btnFullScreen.Text + ".", LogType.Info, LoggedFor.ConferenceForm);
                // _switchToFullScreenIssue holds whether full screen is on. The toolbar collapses
                // to a 4-px strip in full screen, which the mouse enters to slide it in, and returns to 52 on restore.
                if (!_switchToFullScreenIssue)
                {
                    formSizeManager.SwitchToFullScreen(PageManager.FloatingForm?.Location ?? Location);
                    tlpToolbar.Height = 4;
                }
                else
                {
                    formSizeManager.SetParametersInitialization();
                    if (PageManager.FloatingForm != null) PageManager.FloatingForm.WindowState = FormWindowState.Normal;
                    tlpToolbar.Height = ToolbarHeight;
                    // Same placement as SetPosition: this form's right edge meets the floating
                    // form's left edge.
                    if (PageManager.FloatingForm != null) Location = new Point(PageManager.FloatingForm.Location.X - Size.Width, PageManager.FloatingForm.Location.Y);
                }
                _switchToFullScreenIssue = !_switchToFullScreenIssue;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Leaves the meeting, updates the process status, removes the window shares made by this
        /// conference, then closes. FormClosing cancels the close and hides the form instead.
        /// </summary>
        private void btnEndCall_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnEndCall_Click", LogType.Info, LoggedFor.ConferenceForm);
                PageManager.GoOutOfMeeting(ConferenceEndedType.YouLeftTheMeeting);
                PageManager.ExecuteProcess(ConferenceStatus.MenuSettingNotByUser);
                Program.vidyoClientAPI.RemoveAllWindowShareByConference();
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The order of steps: flip the flag, which swaps the icon; mute or unmute the engine; tell
        /// the recorder whether to capture the microphone; enable the volume toggle only when
        /// unmuted. Muting also hides the slider, and the participant manager records the current
        /// user's microphone permission as the opposite of the mute flag.
        /// </summary>
        private void micButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "micButton_Click", LogType.Info, LoggedFor.ConferenceForm);
                isMicMute = !isMicMute;
                Program.vidyoClientAPI.MuteMicrophone(isMicMute);
                // Keeps recordings in step with the mute button: a muted microphone is not
                // recorded.
                Program.recorder.recordMicrophone = !isMicMute;
                chkMicrophoneVolume.Enabled = !isMicMute;
                if (isMicMute)
                {
                    MicrophoneVolume.Visible = false;
                }
                if (isMicMute)
                {
                    _participantManager.ChangePermission(PageManager.CurrentUserName, ParticipantPermission.Microphone, false);
                }
                else
                {
                    _participantManager.ChangePermission(PageManager.CurrentUserName, ParticipantPermission.Microphone, true);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The speaker has no participant-manager update. Muting disables the volume toggle and
        /// hides the slider, and unmuting only re-enables the toggle.
        /// </summary>
        private void btnSpeaker_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnSpeaker_Click", LogType.Info, LoggedFor.ConferenceForm);
                isSpeakerMute = !isSpeakerMute;
                Program.vidyoClientAPI.MuteSpeaker(isSpeakerMute);
                chkSpeakerVolume.Enabled = !isSpeakerMute;
                if (isSpeakerMute)
                {
                    speakerVolume.Visible = false;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Closes any open pop-up first, then toggles the camera in the engine and reports the
        /// current user's camera permission as the opposite of the mute flag.
        /// </summary>
        private void cameraButton_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "cameraButton_Click", LogType.Info, LoggedFor.ConferenceForm);
                pnlVideoArea_MouseDown(null, null);
                isCameraMute = !isCameraMute;
                Program.vidyoClientAPI.MuteVideo(isCameraMute);
                if (isCameraMute)
                {
                    _participantManager.ChangePermission(PageManager.CurrentUserName, ParticipantPermission.Camera, false);
                }
                else
                {
                    _participantManager.ChangePermission(PageManager.CurrentUserName, ParticipantPermission.Camera, true);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Places the vertical microphone slider before showing or hiding it. The slider sits 5 px
        /// above the video area's bottom. While sharing it starts 5 px from the column edge that
        /// GetColumnLeft(7) returns; otherwise it is centred on that edge plus half the 12-px
        /// volume toggle.
        /// </summary>
        private void chkMicrophoneVolume_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "chkMicrophoneVolume_CheckedChanged", LogType.Info, LoggedFor.ConferenceForm);
                if (displayShare != null && CacheManager.GetInShareMode())
                {
                    MicrophoneVolume.Left = GetColumnLeft(7) + 5;
                    MicrophoneVolume.Top = pnlVideoArea.Height - MicrophoneVolume.Height - 5;
                }
                else
                {
                    // Example: with GetColumnLeft(7) at 454, a 12-px toggle and a 30-px slider,
                    // Left = 454 + 6 - 15 = 445.
                    MicrophoneVolume.Left = GetColumnLeft(7) + chkMicrophoneVolume.Width / 2 - MicrophoneVolume.Width / 2;
                    MicrophoneVolume.Top = pnlVideoArea.Height - MicrophoneVolume.Height - 5;
                }
                MicrophoneVolume.Visible = chkMicrophoneVolume.Checked;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Adds the pixel widths of columns 0 through column - 1 and subtracts the total from the
        /// form's Width. tlpToolbar lays out right to left, so those columns sit along the right
        /// edge. Example: columns measuring 0, 2, 60, 2, 60, 2, 60 sum to 186, so on a 640-px share
        /// strip GetColumnLeft(7) returns 454.
        /// </summary>
        private int GetColumnLeft(int column)
        {
            int width = 0;
            for (int index = 0; index < column; index++)
            {
                width += tlpToolbar.GetColumnWidths()[index];
            }
            return Width - width;
        }

        /// <summary>
        /// Same placement as the microphone slider, using column 9. Example: columns measuring 0,
        /// 2, 60, 2, 60, 2, 60, 2, 60 sum to 248, so a 640-px strip gives 392, plus 5 while
        /// sharing.
        /// </summary>
        private void chkSpeakerVolume_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "chkSpeakerVolume_CheckedChanged", LogType.Info, LoggedFor.ConferenceForm);
                if (displayShare != null && CacheManager.GetInShareMode())
                {
                    speakerVolume.Left = GetColumnLeft(9) + 5;
                    speakerVolume.Top = pnlVideoArea.Height - MicrophoneVolume.Height - 5;
                }
                else
                {
                    speakerVolume.Left = GetColumnLeft(9) + chkSpeakerVolume.Width / 2 - speakerVolume.Width / 2;
                    speakerVolume.Top = pnlVideoArea.Height - speakerVolume.Height - 5;
                }
                speakerVolume.Visible = chkSpeakerVolume.Checked;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Cycles the self-preview mode PIP, then DOCK, then NONE, then back to PIP. The property
        /// setter updates the icon, and the new mode is sent to the engine.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnPreview_Click", LogType.Info, LoggedFor.ConferenceForm);
                pnlVideoArea_MouseDown(null, null);
                switch (PreviewMode)
                {
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_PIP:
                        PreviewMode = VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_DOCK;
                        break;
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_DOCK:
                        PreviewMode = VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE;
                        break;
                    case VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE:
                        PreviewMode = VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_PIP;
                        break;
                }
                Program.vidyoClientAPI.SetPreviewMode(PreviewMode);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The slider range is 0 to 100 (InitializeVolumeTrackBar), so the cast to ushort never
        /// loses a value.
        /// </summary>
        private void speakerVolume_Scroll(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "speakerVolume_Scroll", LogType.Info, LoggedFor.ConferenceForm);
                Program.vidyoClientAPI.SetSpeakerVolume((ushort)speakerVolume.Value);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void MicrophoneVolume_Scroll(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "MicrophoneVolume_Scroll", LogType.Info, LoggedFor.ConferenceForm);
                Program.vidyoClientAPI.SetMicrophoneVolume((ushort)MicrophoneVolume.Value);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Docks the window beside the floating form each time it is shown.
        /// </summary>
        private void ConferenceForm_Shown(object sender, EventArgs e)
        {
            try
            {
                SetPosition();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Acts only when Program.voiceCall is set and voice mode is not already on. It saves the
        /// camera mute state and video preference for ConferenceEnded, then mutes the camera,
        /// switches the configuration to limited bandwidth, sets the participants limit to 0 and
        /// turns the self preview off.
        /// </summary>
        public void ChangeToVoiceCallMode()
        {
            try
            {
                if (Program.voiceCall && !IsInVoiceCallMode)
                {
                    LogManager.Log(LogSender.ConferenceForm, "voiceCallMode", LogType.Info, LoggedFor.ConferenceForm);
                    IsInVoiceCallMode = true;
                    _cameraMuteBeforeVoiceCall = Program.vidyoClientAPI.IsVideoMuted();
                    Program.vidyoClientAPI.MuteVideo(true);
                    VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                    conferenceVideoPreference = configuration.videoPreferences;
                    configuration.videoPreferences = VidyoClientVideoPreferences.VIDYO_CLIENT_VIDEO_PREFERENCES_LIMITED_BANDWIDTH;
                    uint result = Program.vidyoClientAPI.SetConfiguration(configuration);
                    Program.vidyoClientAPI.SetParticipantsLimit(0);
                    Program.vidyoClientAPI.SetPreviewMode(VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Sets the local controls and media state from the role the user joined with. Host: share
        /// and record, microphone on. Guest: no share or record, microphone muted but usable.
        /// Invited: share, no record, microphone on. Viewer: microphone muted and disabled. A role
        /// not listed keeps the defaults: share on, record off, microphone on. On reconnect the
        /// saved snapshot overrides the role values, including camera and speaker. The method ends
        /// by reporting InConference.
        /// </summary>
        private void ApplyParticipantPermissions()
        {
            try
            {
                bool micEnabled = true;
                bool micMuted = false;
                bool cameraMuted = false;
                bool cameraEnabled = true;
                bool shareEnabled = true;
                bool recordEnabled = false;
                bool speakerEnabled = true;
                bool speakerMuted = false;
                // Shows the muted icon straight away; the isMicMute assignment further down sets
                // the final icon.
                micButton.Invoke(new MethodInvoker(delegate { micButton.Image = Properties.Resources.microphoneMute; }));
                switch (CacheManager.GetJoinigConfrenceType())
                {
                    case JoinigConfrenceType.Host:
                        LogManager.Log(LogSender.ConferenceForm, "Joined the meeting as host", LogType.Info, LoggedFor.ConferenceForm);
                        shareEnabled = true;
                        recordEnabled = true;
                        micMuted = false;
                        micEnabled = true;
                        break;
                    case JoinigConfrenceType.Guest:
                        LogManager.Log(LogSender.ConferenceForm, "Joined the meeting as guest", LogType.Info, LoggedFor.ConferenceForm);
                        shareEnabled = false;
                        recordEnabled = false;
                        micMuted = true;
                        micEnabled = true;
                        break;
                    case JoinigConfrenceType.Invited:
                        shareEnabled = true;
                        recordEnabled = false;
                        micMuted = false;
                        micEnabled = true;
                        break;
                    case JoinigConfrenceType.Viewer:
                        shareEnabled = false;
                        recordEnabled = false;
                        micMuted = true;
                        micEnabled = false;
                        break;
                }
                // A reconnect reuses the snapshot saved when the conference ended instead of the role
                // defaults.
                if (PageManager.ConnectionState == ConferenceConnectionState.Reconnecting)
                {
                    ParticipantsPermissionsAndStatus status = CacheManager.GetLastParticipantPermission();
                    if (status != null)
                    {
                        shareEnabled = status.GetShareAbility();
                        recordEnabled = status.GetRecordAbility();
                        cameraEnabled = status.GetVideoAbility();
                        cameraMuted = status.GetVideoState();
                        micMuted = status.GetAudioState();
                        micEnabled = status.GetAudioAbility();
                        speakerEnabled = status.GetSpeakerAbility();
                        speakerMuted = status.GetSpeakerStatus();
                    }
                }
                ChangeRecordButtonAbility(recordEnabled);
                canRecord = recordEnabled;
                // Each control change goes through Invoke so it runs on the thread that owns the
                // control; the engine calls between them run on the calling thread.
                micButton.Invoke(new MethodInvoker(delegate { micButton.Enabled = micEnabled; }));
                chkMicrophoneVolume.Invoke(new MethodInvoker(delegate { chkMicrophoneVolume.Enabled = micEnabled; }));
                isMicMute = micMuted;
                Program.vidyoClientAPI.MuteMicrophone(isMicMute);
                // The participants page shows the same microphone state as the engine.
                if (isMicMute)
                {
                    Program.vidyoClientAPI.participantPage.SetMyAudioStatus(ParticipantsPage.AudioStatus.Mute);
                }
                else
                {
                    Program.vidyoClientAPI.participantPage.SetMyAudioStatus(ParticipantsPage.AudioStatus.UnMute);
                }
                cameraButton.Invoke(new MethodInvoker(delegate { cameraButton.Enabled = cameraEnabled; }));
                isCameraMute = cameraMuted;
                Program.vidyoClientAPI.MuteVideo(isCameraMute);
                btnShare.Invoke(new MethodInvoker(delegate { btnShare.Enabled = shareEnabled; }));
                isSpeakerMute = speakerMuted;
                Program.vidyoClientAPI.MuteSpeaker(isSpeakerMute);
                btnSpeaker.Invoke(new MethodInvoker(delegate { btnSpeaker.Enabled = speakerEnabled; }));
                // The speaker volume toggle follows the mute state, not speakerEnabled, so a muted
                // but usable speaker still has its slider toggle disabled.
                chkSpeakerVolume.Invoke(new MethodInvoker(delegate { chkSpeakerVolume.Enabled = !isSpeakerMute; }));
                ushort speakerLevel = Program.vidyoClientAPI.GetSpeakerVolume();
                // An engine volume of 0 is shown as 50. The engine is not changed, so a reading of
                // 0 leaves the engine at 0 while the slider shows 50.
                speakerVolume.Invoke(new MethodInvoker(delegate { speakerVolume.Value = speakerLevel != 0 ? speakerLevel : 50; }));
                ushort microphoneLevel = Program.vidyoClientAPI.GetMicrophoneVolume();
                MicrophoneVolume.Invoke(new MethodInvoker(delegate { MicrophoneVolume.Value = microphoneLevel != 0 ? microphoneLevel : 50; }));
                PageManager.ExecuteProcess(ConferenceStatus.InConference);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Leaves voice mode if it was on: restores the saved camera state and video preference and
        /// clears both voice flags. It then disables sharing and recording, empties the chat,
        /// closes pop-ups, clears the start time and closes the form. FormClosing cancels that
        /// close and hides the form.
        /// </summary>
        public void ConferenceEnded()
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "ConferenceEnded", LogType.Info, LoggedFor.ConferenceForm);
                if (Program.voiceCall || Program.voiceConference)
                {
                    Program.vidyoClientAPI.MuteVideo(_cameraMuteBeforeVoiceCall);
                    VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                    configuration.videoPreferences = conferenceVideoPreference;
                    uint result = Program.vidyoClientAPI.SetConfiguration(configuration);
                    Program.voiceCall = false;
                    Program.voiceConference = false;
                    IsInVoiceCallMode = false;
                }
                btnShare.Enabled = false;
                ChangeRecordButtonAbility(false);
                rtxSend.Text = "";
                ClearChat();
                pnlVideoArea_MouseDown(null, null);
                // With MinValue, any timer tick that still runs shows zero elapsed time.
                _conferenceStartTime = DateTime.MinValue;
                WindowState = FormWindowState.Normal;
                if (statusPage != null)
                {
                    statusPage.conferenceInfoButton.Enabled = false;
                }
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Also the shared way to dismiss pop-ups: many handlers call it with nulls, since the
        /// arguments are not read. It hides the three menus and both sliders and unchecks both
        /// volume toggles.
        /// </summary>
        public void pnlVideoArea_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                TogglesMenu.Hide();
                shareMenu.Hide();
                limitParticipantsMenu.Hide();
                MicrophoneVolume.Visible = false;
                speakerVolume.Visible = false;
                // Unchecking raises CheckedChanged only when the state actually changes; those
                // handlers re-place the sliders and leave them hidden.
                chkMicrophoneVolume.Checked = false;
                chkSpeakerVolume.Checked = false;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Passes the video area's current size to the engine, with the origin at 0,0. Callers run
        /// it after any change that resizes the area: chat toggle, resize, share start and stop,
        /// conference start. With no API object, the call is skipped.
        /// </summary>
        public void RefreshSize()
        {
            VidyoRect rect, tempSreen = default(VidyoRect);
            try
            {
                tempSreen.xPos = 0;
                tempSreen.yPos = 0;
                tempSreen.width = (uint)pnlVideoArea.Width;
                tempSreen.height = (uint)pnlVideoArea.Height;
                rect = tempSreen;
                Program.vidyoClientAPI?.ResizeVideo(rect);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// On show, the loading panel returns, recording is disabled until the next start, and the
        /// chat is closed or its badge cleared. On hide, the floating form is closed when
        /// ApplicationCore.CloseFloatingOnHide is set.
        /// </summary>
        private void ConferenceForm_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    if (pnlChat.Visible)
                    {
                        // btnChat_Click flips visibility, so a chat left open closes when the form
                        // is shown again; it also resets the badge.
                        btnChat_Click(null, EventArgs.Empty);
                    }
                    else
                    {
                        _unreadMessages = 0;
                        btnChat.Image = Properties.Resources.chat;
                    }
                    tlpLoading.Visible = true;
                    ChangeRecordButtonAbility(false);
                    if (ownRoom != null)
                    {
                        if (ownRoom.SelectedRoom == null)
                        {
                            ChangeRecordButtonAbility(false);
                        }
                    }
                }
                else if (ApplicationCore.CloseFloatingOnHide)
                {
                    PageManager.FloatingForm.Close();
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The "none" label hides the remote share. Any other label is matched against the share
        /// names from the last menu fill, and its position selects the share. When the picked share
        /// carries the user's own name and a window handle is held, that window is shown as well.
        /// </summary>
        private void TogglesMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "TogglesMenu_ItemClicked(" + e.ClickedItem.Text + ")", LogType.Info, LoggedFor.ConferenceForm);
                if (e.ClickedItem.Text == Program.Lang("none"))
                {
                    Program.vidyoClientAPI.HideRemoteShare();
                }
                else
                {
                    int index = 0;
                    // Names are compared in order, so with duplicate names the first match wins.
                    while (index < _remoteShares.Length)
                    {
                        if (_remoteShares[index] == e.ClickedItem.Text)
                        {
                            Program.vidyoClientAPI.SelectRemoteShare(index);
                            if (e.ClickedItem.Text == PageManager.CurrentUserName)
                            {
                                if (_showingSharedWindow != IntPtr.Zero)
                                {
                                    bool succsesfull = User32.ShowWindow(_showingSharedWindow);
                                }
                            }
                            return;
                        }
                        index++;
                    }
                    LogManager.Log(LogSender.ConferenceForm, "Unknown item in menu", LogType.Warning, LoggedFor.ConferenceForm);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// The menu is refilled on each click so it lists the current shares. It pops up above the
        /// button only when the sender is btnViewShares.
        /// </summary>
        private void btnViewShares_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnViewShares_Click", LogType.Info, LoggedFor.ConferenceForm);
                FillRemoteSharesMenu();
                if (((Control)sender).Name == btnViewShares.Name)
                {
                    TogglesMenu.Show(btnViewShares, Point.Empty, ToolStripDropDownDirection.AboveLeft);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Same refill as the button; the menu opens at the cursor, and only for the left mouse
        /// button.
        /// </summary>
        private void viewSharesToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "viewSharesToolStripMenuItem_MouseDown", LogType.Info, LoggedFor.ConferenceForm);
                FillRemoteSharesMenu();
                if (e.Button == MouseButtons.Left)
                {
                    TogglesMenu.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Closes other pop-ups, reads the current share names, then lists them in engine order
        /// followed by a separator and "none". That order is what gives TogglesMenu_ItemClicked its
        /// indexes.
        /// </summary>
        private void FillRemoteSharesMenu()
        {
            pnlVideoArea_MouseDown(null, null);
            VidyoClientWindowShares windowShares = Program.vidyoClientAPI.GetWindowShares();
            _remoteShares = Program.vidyoClientAPI.GetShareNames(ref windowShares);
            TogglesMenu.Items.Clear();
            TogglesMenu.RightToLeft = (!Program.rtl ? RightToLeft.No : RightToLeft.Yes);
            for (int index = 0; index < _remoteShares.Length; index++)
            {
                ToolStripItem item = TogglesMenu.Items.Add(_remoteShares[index]);
            }
            int separatorIndex = TogglesMenu.Items.Add(new ToolStripSeparator());
            ToolStripItem noneItem = TogglesMenu.Items.Add(Program.Lang("none"));
        }

        /// <summary>
        /// Closes other pop-ups, reads monitors and windows from the engine, and builds shareMenu
        /// with one item per window, then a separator and "none". Item j corresponds to
        /// _windows_orginal[j].
        /// </summary>
        private void btnShare_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnShare_Click", LogType.Info, LoggedFor.ConferenceForm);
                pnlVideoArea_MouseDown(null, null);
                VidyoClientRequestGetWindowsAndDesktops req = Program.vidyoClientAPI.CanGetDesktopAndWindowShares();
                string[] monitors = VidyoClientObserver.GetMonitors(ref req);
                _windows_orginal = VidyoClientObserver.GetWindows(ref req);
                _monitoe_name = new object[monitors.Length];
                for (int j = 0; j < monitors.Length; j++)
                {
                    _monitoe_name[j] = monitors[j];
                }
                shareMenu.Items.Clear();
                shareMenu.RightToLeft = RightToLeft.No;
                // The list stops at the first null entry, so windows after a null are not offered.
                for (int j = 0; j < _windows_orginal.Length && _windows_orginal[j] != null; j++)
                {
                    ToolStripItem item = shareMenu.Items.Add(_windows_orginal[j], Properties.Resources.window);
                }
                int separatorIndex = shareMenu.Items.Add(new ToolStripSeparator());
                ToolStripItem noneItem = shareMenu.Items.Add(Program.Lang("none"));
                shareMenu.Show(btnShare, Point.Empty, ToolStripDropDownDirection.AboveLeft);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// "None" stops sharing. Any other item's position in shareMenu is found by reference and
        /// used as an index into _windows_orginal.
        /// </summary>
        private void shareMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "shareMenu_ItemClicked(" + e.ClickedItem.Text + ".", LogType.Info, LoggedFor.ConferenceForm);
                _showingSharedWindow = IntPtr.Zero;
                if (e.ClickedItem.Text == Program.Lang("none"))
                {
                    StartOrStopSharing(false, 0);
                    return;
                }
                // The loop stops at the clicked item, so j is its index; items 0..n-1 are the
                // windows added by btnShare_Click.
                int j = 0;
                while (j < shareMenu.Items.Count)
                {
                    if (shareMenu.Items[j] == e.ClickedItem)
                    {
                        break;
                    }
                    j++;
                }
                if (_windows_orginal[j] != null)
                {
                    StartOrStopSharing(true, j);
                }
                LogManager.Log(LogSender.ConferenceForm, "Unknown item in menu", LogType.Warning, LoggedFor.ConferenceForm);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Starts, switches or stops a share and reshapes the window around it. Starting saves the
        /// window's state into displayShare, then shrinks the form to a 640 x 60 always-on-top
        /// strip showing only five toolbar buttons. Stopping restores everything from displayShare.
        /// Each path that gets past the early returns normalises the window, resizes the video and
        /// tells the recorder which monitor is shared.
        /// </summary>
        private void StartOrStopSharing(bool share, int monitorNumber = 0)
        {
            try
            {
                string monitor_name = string.Empty;
                // While already sharing, a second start only switches the source, and only when
                // the index differs; the window layout stays as it is.
                if (share && CacheManager.GetInShareMode())
                {
                    if (displayShare.MonitorIndex != monitorNumber)
                    {
                        Program.vidyoClientAPI.ChangeOwnerWindowShareState(_monitoe_name[monitorNumber], true);
                        displayShare.MonitorIndex = monitorNumber;
                        displayShare?.SetSharing(true);
                        monitor_name = displayShare?.Monitor(monitorNumber);
                        Program.recorder.OnShareChanged(share, monitor_name);
                    }
                    return;
                }
                // Set before the layout changes so that chat toggles and slider placement during
                // this call already see share mode.
                CacheManager.SetInShareMode(share);
                if (share)
                {
                    TopMost = true;
                    Program.vidyoClientAPI.ChangeOwnerWindowShareState(_monitoe_name[monitorNumber], true);
                    displayShare.MonitorIndex = monitorNumber;
                    // The saved size, location and limit are taken only from a non-share layout,
                    // so switching sources never saves the strip itself.
                    if (displayShare != null && !displayShare.ShareIsActive())
                    {
                        displayShare?.SaveFormSize(Size);
                        displayShare?.SaveFormLocation(Location);
                        Location = displayShare.GetSharingLocation();
                        // The share strip is 640 px wide and 60 px high; the toolbar is set to the
                        // same 640 px.
                        Size = new Size(640, 60);
                        tlpToolbar.Width = 640;
                        displayShare?.SetSharing(true);
                        displayShare?.SaveParticipantsLimit(CacheManager.GetParticipantCount());
                        // Only one participant is shown and no self preview while sharing; the
                        // count saved on the line before is used to restore it later.
                        Program.vidyoClientAPI.SetParticipantsLimit(1);
                        Program.vidyoClientAPI.SetPreviewMode(VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE);
                        displayShare.ChatVisible = pnlChat.Visible;
                        if (pnlChat.Visible)
                        {
                            btnChat_Click(null, EventArgs.Empty);
                        }
                        // One width per toolbar column, 25 in all. Columns 2, 4, 6, 8 and 10 (end
                        // call, camera, microphone, speaker, share) keep 60 px; every other button
                        // column and both side pads drop to 0, and the 2-px gaps remain. That is
                        // 300 + 24 = 324 px of fixed width.
                        float[] sharingWidths = { 0f, 2f, 60f, 2f, 60f, 2f, 60f, 2f, 60f, 2f, 60f, 2f, 0f, 2f, 0f, 2f, 0f, 2f, 0f, 2f, 0f, 2f, 0f, 2f, 0f };
                        for (int column = 0; column < sharingWidths.Length; column++)
                        {
                            tlpToolbar.ColumnStyles[column].Width = sharingWidths[column];
                        }
                    }
                    if (PageManager.FloatingForm != null) PageManager.FloatingForm.WindowState = FormWindowState.Minimized;
                    picFloating.Visible = false;
                    // The time label shrinks to 70 x 20 px beside picFloating, which is then
                    // hidden, and shows bare hh:mm:ss. timer1_Tick uses the same short format
                    // while in share mode.
                    lblConferenceTime.Height = 20;
                    displayShare?.SaveTimeLabelWidth(lblConferenceTime.Width);
                    lblConferenceTime.Width = 70;
                    lblConferenceTime.Text = conferenceTime.Hours.ToString("00") + ":" + conferenceTime.Minutes.ToString("00") + ":" + conferenceTime.Seconds.ToString("00");
                    lblConferenceTime.Location = new Point(picFloating.Location.X + picFloating.Width + 5, picFloating.Location.Y);
                    picFloating.Top = 5;
                    lblConferenceTime.Top = 5;
                    btnViewShares.Visible = false;
                    monitor_name = displayShare?.Monitor(monitorNumber);
                }
                else
                {
                    // -1 means no monitor is selected, so the next share start never matches the
                    // index check in the switching branch.
                    displayShare.MonitorIndex = -1;
                    TopMost = false;
                    Program.vidyoClientAPI.StopShare();
                    if (displayShare != null)
                    {
                        // Without an active share there is nothing to restore. The return also
                        // skips the window normalising, RefreshSize and the recorder notice at the
                        // end.
                        if (!displayShare.ShareIsActive())
                        {
                            return;
                        }
                        Size = displayShare.GetFormSize();
                        tlpToolbar.Width = displayShare.GetToolbarWidth();
                        Location = displayShare.GetFormLocation();
                        if (PageManager.FloatingForm != null) PageManager.FloatingForm.WindowState = FormWindowState.Normal;
                        displayShare.SetSharing(false);
                        Program.vidyoClientAPI.SetParticipantsLimit(CacheManager.GetParticipantCount());
                        Program.vidyoClientAPI.SetPreviewMode(PreviewMode);
                        // Restores each column from displayShare, which was built over
                        // tlpToolbar.ColumnStyles in the constructor.
                        for (int column = 0; column < tlpToolbar.ColumnCount; column++)
                        {
                            tlpToolbar.ColumnStyles[column].Width = displayShare.GetColumnWidth(column);
                        }
                        picFloating.Visible = true;
                        lblConferenceTime.Height = 30;
                        lblConferenceTime.Location = new Point(picFloating.Location.X, picFloating.Location.Y);
                        lblConferenceTime.Width = displayShare.GetTimeLabelWidth();
                        if (displayShare.ChatVisible)
                        {
                            btnChat_Click(null, EventArgs.Empty);
                        }
                        btnViewShares.Visible = true;
                        // Full screen is applied through the floating form's window state, so a
                        // share ended in full screen returns to a maximized floating form.
                        if (_switchToFullScreenIssue)
                        {
                            if (PageManager.FloatingForm != null) PageManager.FloatingForm.WindowState = FormWindowState.Maximized;
                        }
                    }
                }
                WindowState = FormWindowState.Normal;
                RefreshSize();
                Program.recorder.OnShareChanged(share, monitor_name);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// A separator has empty text and is ignored. "autoLayout" toggles automatic layout;
        /// "maximum" rereads the MaxParticipants option. Any other item is a number, parsed from
        /// its text and sent as the limit.
        /// </summary>
        private void limitParticipantsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(e.ClickedItem.Text))
                {
                    return;
                }
                LogManager.Log(LogSender.ConferenceForm, "limitParticipantsMenu_ItemClicked(" + e.ClickedItem.Text + ")", LogType.Info, LoggedFor.ConferenceForm);
                if (e.ClickedItem.Text == Program.Lang("autoLayout"))
                {
                    autoLayout = !autoLayout;
                    Program.vidyoClientAPI.SetAutomaticLayout(autoLayout);
                }
                else if (e.ClickedItem.Text == Program.Lang("maximum"))
                {
                    // The option is parsed with int.Parse, so a value that is not a number raises,
                    // and the exception goes to the handler below.
                    _maxParticipants = int.Parse(_optionManager.GetOption(Options.MaxParticipants));
                    LogManager.Log(LogSender.ConferenceForm, string.Format("Participants limit set to maximum: {0}", (object)_maxParticipants), LogType.Info, LoggedFor.ConferenceForm);
                    Program.vidyoClientAPI.SetParticipantsLimit(_maxParticipants);
                    _participantsLimit = _maxParticipants;
                }
                else
                {
                    LogManager.Log(LogSender.ConferenceForm, string.Format("Participants limit changed, maximum: {0}", (object)_maxParticipants), LogType.Info, LoggedFor.ConferenceForm);
                    Program.vidyoClientAPI.SetParticipantsLimit(int.Parse(e.ClickedItem.Text));
                    _participantsLimit = int.Parse(e.ClickedItem.Text);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Rebuilds the menu from the current participant count and opens it above the button.
        /// </summary>
        private void btnParticipantsLimit_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnParticipantsLimit_Click", LogType.Info, LoggedFor.ConferenceForm);
                FillParticipantsLimitMenu();
                limitParticipantsMenu.Show(btnParticipantsLimit, Point.Empty, ToolStripDropDownDirection.AboveLeft);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Same rebuild as the button; the menu opens at the cursor for the left mouse button only.
        /// </summary>
        private void participantsLimitToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "participantsLimitToolStripMenuItem_MouseDown", LogType.Info, LoggedFor.ConferenceForm);
                FillParticipantsLimitMenu();
                if (e.Button == MouseButtons.Left)
                {
                    limitParticipantsMenu.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Builds the menu as autoLayout, a separator, "maximum", then numbered limits in
        /// descending order. Each numbered item is inserted at index 2, so the last one added ends
        /// up first. Example: 5 participants, _maxParticipants 4 and a default of 4 give counts 2
        /// and 3 (4 equals the default and is skipped), so the order is autoLayout, separator,
        /// maximum, 3, 2.
        /// </summary>
        private void FillParticipantsLimitMenu()
        {
            try
            {
                pnlVideoArea_MouseDown(null, null);
                uint participantsCount = (uint)CacheManager.GetParticipantCount();
                limitParticipantsMenu.Items.Clear();
                limitParticipantsMenu.RightToLeft = (!Program.rtl ? RightToLeft.No : RightToLeft.Yes);
                ToolStripItemCollection items = limitParticipantsMenu.Items;
                ToolStripMenuItem autoLayoutItem = new ToolStripMenuItem();
                autoLayoutItem.Checked = autoLayout;
                autoLayoutItem.Text = Program.Lang("autoLayout");
                int autoLayoutIndex = items.Add(autoLayoutItem);
                int separatorIndex = limitParticipantsMenu.Items.Add(new ToolStripSeparator());
                int defaultLimit = int.Parse(_optionManager.GetOption(Options.MaxParticipants));
                // With fewer than 2 participants, only a checked "1" is listed under "maximum".
                if (CacheManager.GetParticipantCount() < 2)
                {
                    ToolStripMenuItem minimumItem = new ToolStripMenuItem();
                    minimumItem.Checked = true;
                    minimumItem.Text = "1";
                    limitParticipantsMenu.Items.Insert(2, minimumItem);
                }
                else
                {
                    // Offers counts from 2 up to one less than the participant count, stops above
                    // _maxParticipants, and leaves out the default limit because "maximum" already
                    // stands for it.
                    for (int count = 2; count <= CacheManager.GetParticipantCount() - 1; count++)
                    {
                        if (count > _maxParticipants)
                        {
                            break;
                        }
                        if (count != defaultLimit)
                        {
                            ToolStripMenuItem countItem = new ToolStripMenuItem();
                            countItem.Checked = _participantsLimit == count;
                            countItem.Text = count.ToString();
                            limitParticipantsMenu.Items.Insert(2, countItem);
                        }
                    }
                }
                ToolStripMenuItem maximumItem = new ToolStripMenuItem();
                // "maximum" is checked when the current limit equals the default or the
                // participant count.
                maximumItem.Checked = _participantsLimit == defaultLimit || _participantsLimit == (long)participantsCount;
                maximumItem.Text = Program.Lang("maximum");
                limitParticipantsMenu.Items.Insert(2, maximumItem);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Runs every 1000 ms once OnConferenceStarted enables it. It shows elapsed time since the
        /// start and then checks whether the user is alone. An exception stops the timer before it
        /// is reported, so a failing tick does not repeat.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                conferenceTime = _conferenceStartTime != DateTime.MinValue ? DateTime.Now - _conferenceStartTime : TimeSpan.Zero;
                // The short format fits the 70-px label used while sharing.
                if (CacheManager.GetInShareMode())
                {
                    lblConferenceTime.Text = conferenceTime.Hours.ToString("00") + ":" + conferenceTime.Minutes.ToString("00") + ":" + conferenceTime.Seconds.ToString("00");
                }
                else
                {
                    lblConferenceTime.Text = Program.Lang("conferencetime") + ": " + conferenceTime.Hours.ToString("00") + ":" + conferenceTime.Minutes.ToString("00") + ":" + conferenceTime.Seconds.ToString("00");
                }
                CheckNumberOfParticipants();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                timer1.Enabled = false;
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Leaves the meeting once the user has been the only participant for 10 minutes, measured
        /// across timer ticks. Example: the count drops to 1 at time t, so the first tick records
        /// t; ticks until t + 10 minutes do nothing; the first tick at or after that leaves, closes
        /// the form and shows the message. Any tick with a count other than 1 clears the record.
        /// </summary>
        private void CheckNumberOfParticipants()
        {
            try
            {
                if (CacheManager.GetParticipantCount() == 1)
                {
                    if (tmpConferenceTime == DateTime.MinValue)
                    {
                        tmpConferenceTime = DateTime.Now;
                    }
                    else
                    {
                        TimeSpan span = DateTime.Now - tmpConferenceTime;
                        if (span.TotalMinutes >= timeToNotifyOfEmptyConference)
                        {
                            // The form is closed before the message box, so the message appears
                            // after the conference window is hidden.
                            PageManager.GoOutOfMeeting(ConferenceEndedType.Disconnect);
                            Close();
                            DialogResult result = MessageBoxForm.Show(string.Format(Program.Lang("thereareNoUsersInTheCurrentMeeting"), (object)timeToNotifyOfEmptyConference));
                        }
                    }
                }
                else if (tmpConferenceTime != DateTime.MinValue)
                {
                    tmpConferenceTime = DateTime.MinValue;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                timer1.Enabled = false;
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Adds a message to the chat log on the UI thread; calls from other threads are re-posted
        /// with BeginInvoke. A null displayName means the user's own message, headed with their
        /// name and the selected recipient in steel blue. Others appear in dark orange and raise
        /// the unread badge when the chat is hidden. The chat sound then plays unless the ChatSound
        /// option is present and not "on".
        /// </summary>
        public void AppendChat(string message, string displayName = null)
        {
            if (InvokeRequired)
            {
                IAsyncResult p = BeginInvoke(new MethodInvoker(delegate { AppendChat(message, displayName); }));
                return;
            }
            try
            {
                if (displayName == null)
                {
                    // Example header for an own message: the user name, " (", the localised "to",
                    // a space, the selected recipient and ")".
                    displayName = string.Concat(PageManager.CurrentUserName, " (", Program.Lang("to"), " ", cmbRecipients.SelectedItem.ToString(), ")");
                    rtxMessages.SelectionColor = Color.SteelBlue;
                }
                else
                {
                    rtxMessages.SelectionColor = Color.DarkOrange;
                    if (!pnlChat.Visible)
                    {
                        _unreadMessages++;
                        Bitmap image = pnlChat.Visible ? Properties.Resources.hide : Properties.Resources.chat;
                        btnChat.Image = Program.DrawNum(_unreadMessages, image, new Font("Tahoma", 8f));
                    }
                }
                // A header is written only when the sender changes. Two messages in a row from the
                // same sender appear under one header, each on its own line.
                if (lastMessageChatDisplayName != displayName)
                {
                    if (rtxMessages.Text.Length > 0)
                    {
                        rtxMessages.AppendText(Environment.NewLine);
                    }
                    rtxMessages.AppendText(displayName);
                    lastMessageChatDisplayName = displayName;
                }
                rtxMessages.SelectionColor = ThemeManager.Current.MainColor;
                rtxMessages.AppendText(Environment.NewLine + message);
                rtxMessages.ScrollToCaret();
                VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                // The speaker device's name is taken from the configuration's speaker list at the
                // currentSpeaker position and passed to the player.
                string speakerName = VidyoClientObserver.GetSpeakers(ref configuration)[(int)configuration.currentSpeaker];
                string bellsound = _optionManager.GetOption(Options.ChatSound);
                if (bellsound == null || bellsound.ToLower() == "on")
                {
                    voiceUrl.Play(speakerName);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Clears the log and the remembered sender, so the next message always starts with a
        /// header.
        /// </summary>
        private void ClearChat()
        {
            rtxMessages.Clear();
            lastMessageChatDisplayName = string.Empty;
        }

        /// <summary>
        /// Toggles the chat panel, resets the unread count, sets the icon to match the new state,
        /// resizes the video to the space left, and moves focus to the message box.
        /// </summary>
        private void btnChat_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "btnChat_Click", LogType.Info, LoggedFor.ConferenceForm);
                pnlVideoArea_MouseDown(null, null);
                _unreadMessages = 0;
                SetChatVisible(!pnlChat.Visible);
                btnChat.Image = !pnlChat.Visible ? Properties.Resources.chat : Properties.Resources.hide;
                RefreshSize();
                bool focused = rtxSend.Focus();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Only absolute http and https links are opened; any other scheme or text that is not a
        /// URI is ignored.
        /// </summary>
        private void rtxMessages_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Uri link;
                if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                {
                    Process p = Process.Start(link.AbsoluteUri);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Enter (character 13) sends the message and marks the key handled, so no line break is
        /// added. While Send is disabled, Enter falls through and inserts a line break.
        /// </summary>
        private void rtxSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (!btnSend.Enabled)
                    {
                        return;
                    }
                    e.Handled = true;
                    btnSend_Click(null, EventArgs.Empty);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Sends the typed text to everyone or to one participant. Blank or whitespace-only text is
        /// ignored. Once a recipient is selected, the box is cleared whether or not a send
        /// happened.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            VidyoClientParticipantStatistics statistics = default(VidyoClientParticipantStatistics);
            try
            {
                if (string.IsNullOrEmpty(rtxSend.Text.Trim()))
                {
                    return;
                }
                if (cmbRecipients.SelectedIndex != -1)
                {
                    LogManager.Log(LogSender.ConferenceForm, "btnSend_Click", LogType.Info, LoggedFor.ConferenceForm);
                    // Removes one trailing line feed before the text is sent and echoed.
                    if (rtxSend.Text[rtxSend.Text.Length - 1] == '\n')
                    {
                        rtxSend.Text = rtxSend.Text.Remove(rtxSend.Text.Length - 1, 1);
                    }
                    // Index 0 is the "all" entry added in the constructor; viewers do not take
                    // this group path.
                    if (cmbRecipients.SelectedIndex == 0 && CacheManager.GetJoinigConfrenceType() != JoinigConfrenceType.Viewer)
                    {
                        bool sent = Program.vidyoClientAPI.SendGroupChat(rtxSend.Text);
                        AppendChat(rtxSend.Text, null);
                    }
                    else
                    {
                        // The recipient name's position in _participantNames is used as the
                        // engine's participant index. A name not found there sends nothing.
                        int index = Array.IndexOf<string>(_participantNames, cmbRecipients.SelectedItem.ToString());
                        if (index != -1)
                        {
                            if (Program.vidyoClientAPI.GetParticipantStatistics((uint)index, ref statistics))
                            {
                                string uri = VidyoClientObserver.GetParticipantUri(ref statistics);
                                bool sent = Program.vidyoClientAPI.SendPrivateChat(uri, rtxSend.Text);
                                AppendChat(rtxSend.Text, null);
                            }
                        }
                    }
                    rtxSend.Clear();
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// A right-click on the video opens settings, except while recording.
        /// </summary>
        private void pnlVideoArea_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!Program.recorder.IsRecording)
                    {
                        PageManager.ShowSettings(this);
                        LogManager.Log(LogSender.ConferenceForm, "Settings opened", LogType.Info, LoggedFor.ConferenceForm);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Docks the form to the floating form when its top-right corner comes within 30 px of the
        /// floating form's top-left. Example: Left 100, Width 400, Top 100 with the floating form
        /// at (520, 110) gives sqrt(20² + 10²) ≈ 22.4, so it snaps. At (540, 100) the distance is
        /// 40 and the form stays free.
        /// </summary>
        private void ConferenceForm_Move(object sender, EventArgs e)
        {
            try
            {
                if (PageManager.FloatingForm == null || Math.Sqrt(Math.Pow(Left + Width - PageManager.FloatingForm.Left, 2.0) + Math.Pow(Top - PageManager.FloatingForm.Top, 2.0)) > 30.0)
                {
                    magnet = false;
                }
                else
                {
                    magnet = true;
                    SetPosition();
                }
                // A docked form that is not minimized brings the floating form back to Normal as
                // well.
                if (magnet)
                {
                    if (WindowState != FormWindowState.Minimized)
                    {
                        if (PageManager.FloatingForm != null)
                        {
                            PageManager.FloatingForm.WindowState = FormWindowState.Normal;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Every close is cancelled and turned into a reset, so this instance is reused. It stops
        /// sharing, restores the base size, finalizes any recording not already stopping, stops the
        /// timer, hides the form, and leaves full screen. Unless reconnecting, it then leaves the
        /// meeting, removes this conference's window shares and returns to the main page with the
        /// participants page's room key.
        /// </summary>
        private void ConferenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                lock (closingLock)
                {
                    e.Cancel = true;
                    // Ending the share first restores the saved window size and location, so the
                    // lastSize assignment on the next line starts from the normal layout.
                    StartOrStopSharing(false, 0);
                    Size = lastSize;
                    if (Program.recorder.IsRecording)
                    {
                        // A non-null RecordingStopTask means a stop is already under way, so
                        // stopping is not started a second time.
                        if (Program.recorder.RecordingStopTask == null)
                        {
                            Program.recorder.FinalizeRecording();
                            Program.recorder.StopRecording();
                        }
                    }
                    timer1.Enabled = false;
                    if (Visible)
                    {
                        Hide();
                    }
                    WindowState = FormWindowState.Normal;
                    formSizeManager.SetParametersInitialization();
                    // The next conference starts out of full screen, as the size does.
                    _switchToFullScreenIssue = false;
                    PageManager.ResetConference();
                    // On reconnect the form is reset but the meeting is kept, and the main page is
                    // not shown.
                    if (PageManager.ConnectionState == ConferenceConnectionState.Reconnecting)
                    {
                        return;
                    }
                    PageManager.GoOutOfMeeting(ConferenceEndedType.YouLeftTheMeeting);
                    Program.vidyoClientAPI.RemoveAllWindowShareByConference();
                    PageManager.ReturnToMainPage(PageManager.MainForm, participantsPage.RoomKey);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Posts the names to AddManagementDevice on the UI thread without waiting.
        /// </summary>
        public void RefreshParticipants(string[] participants)
        {
            try
            {
                IAsyncResult result = BeginInvoke(new MethodInvoker(delegate { AddManagementDevice(participants); }));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Closes pop-ups, sets the full-screen button's icon and text for Normal or Maximized,
        /// hides the sliders and resizes the video. It then marks a relayout and starts the
        /// slide-up, so RefreshSize runs again once the toolbar is back at 52 px. The null check
        /// covers resizes that happen before OnLoad creates the timers.
        /// </summary>
        private void ConferenceForm_Resize(object sender, EventArgs e)
        {
            try
            {
                pnlVideoArea_MouseDown(null, null);
                if (WindowState == FormWindowState.Normal)
                {
                    btnFullScreen.Image = Properties.Resources.fullScreen;
                    btnFullScreen.Text = Program.Lang("fullScreen");
                }
                else if (WindowState == FormWindowState.Maximized)
                {
                    btnFullScreen.Image = Properties.Resources.exitFullScreen;
                    btnFullScreen.Text = Program.Lang("restoreWindow");
                }
                speakerVolume.Visible = false;
                MicrophoneVolume.Visible = false;
                RefreshSize();
                _pendingRelayout = true;
                if (_scrollUpTimerVideoArea != null)
                {
                    if (!_scrollUpTimerVideoArea.Enabled)
                    {
                        _scrollDownTimerVideoArea.Enabled = false;
                        _scrollUpTimerVideoArea.Enabled = true;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Starts or stops recording. A start is refused on low disk space or while a previous stop
        /// is still running. A missing microphone or speaker needs the user's confirmation. The
        /// recording starts only after a file is chosen, covering the video area's size and its
        /// off-screen offset, with the chosen microphone and speaker names.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "Clicked button: " + btnRecord.Text + ".", LogType.Info, LoggedFor.ConferenceForm);
                if (!Program.recorder.IsRecording)
                {
                    if (PageManager.IsDiskSpaceLow())
                    {
                        DialogResult spaceResult = MessageBoxForm.Show(string.Format(Program.Lang("noEnoughSpace"), new object[0]));
                        return;
                    }
                    if (Program.recorder.RecordingStopTask != null)
                    {
                        LogManager.Log(LogSender.ConferenceForm, "Recording is busy", LogType.Info, LoggedFor.ConferenceForm);
                        return;
                    }
                    VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                    string[] microphones = VidyoClientObserver.GetMicrophones(ref configuration);
                    // The current device is looked up by its index in the list; an empty list
                    // gives an empty name.
                    string microphone = microphones.Length != 0 ? microphones[(int)configuration.currentMicrophone] : "";
                    string[] speakers = VidyoClientObserver.GetSpeakers(ref configuration);
                    string speaker = speakers.Length != 0 ? speakers[(int)configuration.currentSpeaker] : "";
                    if (microphone.Length == 0)
                    {
                        if (MessageBoxForm.Show(Program.Lang("requestSoundMicInformation"), Program.Lang("question")) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    if (speakers.Length == 0)
                    {
                        if (MessageBoxForm.Show(Program.Lang("requestSoundSpeakerInformation"), Program.Lang("question")) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // One filter pair per RecordFormats value, taking values 0 to count - 1 in
                    // order. Example: values A and B give "A|*.A|B|*.B".
                    string filter = default(RecordFormats).ToString() + "|*." + default(RecordFormats).ToString();
                    int formatCount = Enum.GetValues(typeof(RecordFormats)).Length;
                    for (int i = 1; i < formatCount; i++)
                    {
                        filter = string.Concat(filter, "|", ((RecordFormats)i).ToString(), "|*.", ((RecordFormats)i).ToString());
                    }
                    saveRecordDialog.Title = Program.Lang("saveRecording");
                    saveRecordDialog.Filter = filter;
                    // The default name is "Meeting ", the short date with '/' and '.' turned into
                    // '-', a space, then the short time with ':' and spaces turned into '-'. A
                    // time shown as 10:30 AM becomes 10-30-AM.
                    saveRecordDialog.FileName = string.Concat("Meeting ", DateTime.Now.ToShortDateString().Replace('/', '-').Replace('.', '-'), " ", DateTime.Now.ToShortTimeString().Replace(':', '-').Replace(' ', '-'));
                    if (saveRecordDialog.ShowDialog() == DialogResult.OK)
                    {
                        _progressDialog = PageManager.CreateProgressDialog(Program.Lang("startRecording"), "");
                        _progressDialog.Show();
                        // Offsets are how far the video area lies past the screen's top and left
                        // edges, and 0 when it is on screen. Example: p = (-30, 20) gives left 30
                        // and top 0.
                        Point p = PageManager.LocationControlOnScreen(pnlVideoArea, Location);
                        int top = Math.Max(-p.Y, 0);
                        int left = Math.Max(-p.X, 0);
                        Program.recorder.StartRecording(saveRecordDialog.FileName, Text, pnlVideoArea.Width, pnlVideoArea.Height, top, left, microphone, speaker);
                    }
                }
                else
                {
                    // FinalizeRecording comes before StopRecording, the same order FormClosing
                    // uses.
                    Program.recorder.FinalizeRecording();
                    Program.recorder.StopRecording();
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Switches the record controls to their stop look and disables full screen while
        /// recording, then closes the progress dialog opened by btnRecord_Click.
        /// </summary>
        public void RecordingStarted()
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "VidyoRecordingStarted", LogType.Info, LoggedFor.ConferenceForm);
                btnRecord.Image = Properties.Resources.recording;
                recordToolStripMenuItem.Image = Properties.Resources.recording;
                btnRecord.Text = Program.Lang("stopRecording");
                recordToolStripMenuItem.Text = Program.Lang("stopRecording");
                btnFullScreen.Enabled = false;
                _progressDialog.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Returns the record controls to their start look and re-enables full screen.
        /// </summary>
        public void RecordingStopped()
        {
            try
            {
                LogManager.Log(LogSender.ConferenceForm, "VidyoRecordingStopped", LogType.Info, LoggedFor.ConferenceForm);
                btnRecord.Image = Properties.Resources.record;
                recordToolStripMenuItem.Image = Properties.Resources.record;
                btnRecord.Text = Program.Lang("recording");
                recordToolStripMenuItem.Text = Program.Lang("recording");
                btnFullScreen.Enabled = true;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Send is enabled only with at least 2 participants and non-empty text.
        /// </summary>
        private void rtxSend_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.GetParticipantCount() < 2)
                {
                    btnSend.Enabled = false;
                }
                else
                {
                    btnSend.Enabled = !string.IsNullOrEmpty(rtxSend.Text);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Mutes on the engine's request and disables the microphone controls so the user cannot
        /// unmute. isMicMute and its icon are not changed here.
        /// </summary>
        public void MuteAudio()
        {
            LogManager.Log(LogSender.ConferenceForm, "MuteAudiofromvidyo", LogType.Info, LoggedFor.ConferenceForm);
            Program.vidyoClientAPI.MuteMicrophone(true);
            Program.recorder.recordMicrophone = false;
            micButton.Enabled = false;
            chkMicrophoneVolume.Enabled = false;
        }

        /// <summary>
        /// Reverses MuteAudio. The microphone goes live in the engine and recorder, and its
        /// controls are enabled again, whatever isMicMute says.
        /// </summary>
        public void UnMuteAudio()
        {
            LogManager.Log(LogSender.ConferenceForm, "UnMuteAudiofromvidyo", LogType.Info, LoggedFor.ConferenceForm);
            Program.vidyoClientAPI.MuteMicrophone(false);
            Program.recorder.recordMicrophone = true;
            micButton.Enabled = true;
            chkMicrophoneVolume.Enabled = true;
        }

        /// <summary>
        /// Only logs the close reason.
        /// </summary>
        private void ConferenceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReason reason = e.CloseReason;
            LogManager.Log(LogSender.ConferenceForm, string.Format("ConferenceForm_FormClosed {0}", (object)e.CloseReason), LogType.Info, LoggedFor.ConferenceForm);
        }

        /// <summary>
        /// Turns the camera on and re-enables its button on the engine's request; isCameraMute is
        /// not changed.
        /// </summary>
        public void UnMuteVideo()
        {
            LogManager.Log(LogSender.ConferenceForm, "UnMuteVideofromvidyo", LogType.Info, LoggedFor.ConferenceForm);
            Program.vidyoClientAPI.MuteVideo(false);
            cameraButton.Enabled = true;
        }

        /// <summary>
        /// Turns the camera off and disables its button, so the user cannot switch it back on.
        /// </summary>
        internal void MuteVideo()
        {
            LogManager.Log(LogSender.ConferenceForm, "MuteVideofromvidyo", LogType.Info, LoggedFor.ConferenceForm);
            Program.vidyoClientAPI.MuteVideo(true);
            cameraButton.Enabled = false;
        }

        /// <summary>
        /// Keeps the participants page's microphone button enabled in step with the toolbar's.
        /// </summary>
        private void micButton_EnabledChanged(object sender, EventArgs e)
        {
            if (participantsPage != null)
            {
                participantsPage.SetMicrophoneButtonEnabled(micButton.Enabled);
            }
        }

        /// <summary>
        /// Starts the slide-up unless an expansion is already recorded; in a normal window the
        /// toolbar stays put.
        /// </summary>
        private void Toolbar_MouseEnter(object sender, EventArgs e)
        {
            if (!_toolbarExpanded)
            {
                // The toolbar slides in and out only in a maximized window or in full screen. The two flags keep
                // repeated enter and leave events from restarting the same slide.
                if (WindowState == FormWindowState.Maximized || _switchToFullScreenIssue)
                {
                    _toolbarCollapsed = false;
                    _toolbarExpanded = true;
                    _scrollDownTimerVideoArea.Stop();
                    _scrollUpTimerVideoArea.Start();
                }
            }
        }

        /// <summary>
        /// Slides the toolbar down to its 4-px strip when the mouse leaves, in a maximized window
        /// or full screen only.
        /// </summary>
        private void Toolbar_MouseLeave(object sender, EventArgs e)
        {
            Point location = PointToScreen(((Control)sender).Location);
            Point cursor = Cursor.Position;
            // The leave is ignored when the cursor's Y is past tlpToolbar.Location.Y and its X
            // lies within the sender's screen span, so moving between controls in the toolbar does
            // not collapse it.
            if (cursor.Y > tlpToolbar.Location.Y)
            {
                if (Cursor.Position.X >= location.X)
                {
                    if (Cursor.Position.X <= location.X + ((Control)sender).Width)
                    {
                        return;
                    }
                }
            }
            if (!_toolbarCollapsed)
            {
                if (WindowState == FormWindowState.Maximized || _switchToFullScreenIssue)
                {
                    _toolbarExpanded = false;
                    _toolbarCollapsed = true;
                    _scrollUpTimerVideoArea.Stop();
                    _scrollDownTimerVideoArea.Start();
                }
            }
        }

        /// <summary>
        /// A new floating form is created on each click, the picture is attached to it, and it is
        /// shown.
        /// </summary>
        private void picFloating_Click(object sender, EventArgs e)
        {
            try
            {
                _floating = PageManager.CreateFloatingForm();
                PageManager.AttachFloatingPicture(_floating, picFloating);
                _floating.Show();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Re-posts itself with BeginInvoke when called off the UI thread, then enables or disables
        /// btnShare.
        /// </summary>
        public void ShareAbilityChange(bool ability)
        {
            try
            {
                if (InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke(new MethodInvoker(delegate { ShareAbilityChange(ability); }));
                    return;
                }
                btnShare.Enabled = ability;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Logs the change, updates the share button, and ends an active share when sharing is no
        /// longer allowed.
        /// </summary>
        public void OnOwnerChangedShahreAbility(bool ability)
        {
            try
            {
                if (ability)
                {
                    LogManager.Log(LogSender.ConferenceForm, "You can not share webcam. Please contact Room owner for admission.", LogType.Info, LoggedFor.ConferenceForm);
                }
                else
                {
                    LogManager.Log(LogSender.ConferenceForm, "Webcam is sharable again", LogType.Info, LoggedFor.ConferenceForm);
                }
                ShareAbilityChange(ability);
                if (!ability)
                {
                    if (CacheManager.GetInShareMode())
                    {
                        StartOrStopSharing(false, 0);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Reports false when reading the button fails.
        /// </summary>
        public bool IsShareEnabled()
        {
            try
            {
                return btnShare.Enabled;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
            return false;
        }

        /// <summary>
        /// Uses a blocking Invoke, so the caller waits until the close, and with it the FormClosing
        /// reset, has finished on the UI thread.
        /// </summary>
        private void CloseConference(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { CloseConference(sender, e); }));
                    return;
                }
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Both record controls are updated through Invoke, so this can be called from any thread.
        /// </summary>
        public void ChangeRecordButtonAbility(bool ability)
        {
            try
            {
                btnRecord.Invoke(new MethodInvoker(delegate { btnRecord.Enabled = ability; }));
                Invoke(new MethodInvoker(delegate { recordToolStripMenuItem.Enabled = ability; }));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        private void SetChatVisible(bool visible)
        {
            try
            {
                pnlChat.Visible = visible;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Reads Enabled directly without marshalling.
        /// </summary>
        public bool IsRecordButtonEnable()
        {
            return btnRecord.Enabled;
        }

        public void ChangeSize(uint width, uint height)
        {
        }

        /// <summary>
        /// Applies the size manager's size to this form unless a share is active. A Normal state
        /// restores the 52-px toolbar; any other state hides it at 0 px.
        /// </summary>
        private void formSizeManager_FormStateChangedEventHandler(object sender, FormSizeEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { formSizeManager_FormStateChangedEventHandler(sender, e); }));
                    return;
                }
                if (e.FormName == Name)
                {
                    if (displayShare.ShareIsActive())
                    {
                        return;
                    }
                    Size = e.Size;
                    if (e.IsNormal)
                    {
                        tlpToolbar.Height = ToolbarHeight;
                    }
                    else
                    {
                        tlpToolbar.Height = 0;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Moves this form to the size manager's location unless a share is active, so the share
        /// strip stays where it is.
        /// </summary>
        private void formSizeManager_FormPositionEventHandler(object sender, FormPositionEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { formSizeManager_FormPositionEventHandler(sender, e); }));
                    return;
                }
                if (e.FormName == Name)
                {
                    if (displayShare.ShareIsActive())
                    {
                        return;
                    }
                    Location = e.Location;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Engine callback for a conference start. It restores size and side padding, sets the
        /// participant limit (0 for voice, else the option), sets 50% volumes on the first
        /// conference, applies permissions, turns on automatic layout and the preview mode, and
        /// resizes the video. Then it hides the loading panel, resets the clocks, starts the timer
        /// and resets the record controls.
        /// </summary>
        public void OnConferenceStarted()
        {
            try
            {
                _pendingRelayout = false;
                Size = lastSize;
                // Columns 0 and 24 go back to the 50-percent side padding that a share strip sets
                // to 0.
                tlpToolbar.ColumnStyles[0].Width = 50f;
                tlpToolbar.ColumnStyles[24].Width = 50f;
                LogManager.Log(LogSender.ConferenceForm, "VidyoConferenceStarted", LogType.Info, LoggedFor.ConferenceForm);
                // A voice call announces itself to the other side as a group chat message with the
                // text "VoiceCall".
                if (Program.voiceCall)
                {
                    bool sent = Program.vidyoClientAPI.SendGroupChat("VoiceCall");
                }
                if (Program.voiceCall || Program.voiceConference)
                {
                    LogManager.Log(LogSender.ConferenceForm, "voiceCallMode", LogType.Info, LoggedFor.ConferenceForm);
                    Program.vidyoClientAPI.MuteVideo(true);
                    Program.vidyoClientAPI.SetParticipantsLimit(0);
                    Program.vidyoClientAPI.SetPreviewMode(VidyoClientPreviewMode.VIDYO_CLIENT_PREVIEW_MODE_NONE);
                }
                else
                {
                    _maxParticipants = int.Parse(_optionManager.GetOption(Options.MaxParticipants));
                    LogManager.Log(LogSender.ConferenceForm, string.Format("Participants limit: {0}", (object)_maxParticipants), LogType.Info, LoggedFor.ConferenceForm);
                    Program.vidyoClientAPI.SetParticipantsLimit(_maxParticipants);
                }
                // Volumes are set to 50 only on the first conference; later ones keep what the
                // user chose.
                if (PageManager.IsFirstConference())
                {
                    Program.vidyoClientAPI.SetMicrophoneVolume((ushort)50);
                    Program.vidyoClientAPI.SetSpeakerVolume((ushort)50);
                }
                // Runs after the limits are set, so its Invoke calls and volume reads happen
                // before automatic layout is enabled.
                ApplyParticipantPermissions();
                autoLayout = true;
                Program.vidyoClientAPI.SetAutomaticLayout(autoLayout);
                Program.vidyoClientAPI.SetPreviewMode(PreviewMode);
                RefreshSize();
                if (statusPage != null)
                {
                    Invoke(new MethodInvoker(delegate { statusPage.conferenceInfoButton.Enabled = true; }));
                }
                Invoke(new MethodInvoker(delegate
                {
                    tlpLoading.Visible = false;
                    lblConferenceTime.Visible = Program.ShowConferenceTime;
                }));
                // Restarting the clocks here makes the timer count from this start, and the alone
                // check starts over.
                _conferenceStartTime = DateTime.Now;
                conferenceTime = TimeSpan.Zero;
                tmpConferenceTime = DateTime.MinValue;
                // The timer is started through BeginInvoke so it runs on the UI thread, which the
                // Windows Forms timer needs.
                IAsyncResult ar = BeginInvoke(new MethodInvoker(delegate
                {
                    lblConferenceTime.Text = Program.Lang("conferencetime") + ": " + conferenceTime.Hours.ToString("00") + ":" + conferenceTime.Minutes.ToString("00") + ":" + conferenceTime.Seconds.ToString("00");
                    timer1.Enabled = true;
                    timer1.Start();
                }));
                if (PageManager.WaitingForm != null)
                {
                    Invoke(new MethodInvoker(delegate { PageManager.WaitingForm.Hide(); }));
                }
                // The menu's check marks start on "maximum", because the limit equals
                // _maxParticipants.
                _participantsLimit = _maxParticipants;
                Invoke(new MethodInvoker(delegate
                {
                    btnRecord.Image = Properties.Resources.record;
                    recordToolStripMenuItem.Image = Properties.Resources.record;
                    btnRecord.Text = Program.Lang("recording");
                    recordToolStripMenuItem.Text = Program.Lang("recording");
                    btnFullScreen.Enabled = true;
                }));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        public void OnConferenceEnded()
        {
            try
            {
                // This snapshot is what ApplyParticipantPermissions reads back on reconnect, so it is
                // taken here, before the end of the conference disables the buttons.
                CacheManager.SetLastParticipantPermission(new ParticipantsPermissionsAndStatus(micButton.Enabled, isMicMute, btnShare.Enabled, cameraButton.Enabled, isCameraMute, btnRecord.Enabled, btnSpeaker.Enabled, isSpeakerMute, default(VidyoClientParticipantVideoMode), default(VidyoClientVideoPreferences), default(VidyoClientParticipantVideoMode)));
                // The three media buttons stay disabled until ApplyParticipantPermissions enables
                // them again at the next start.
                micButton.Invoke(new MethodInvoker(delegate { micButton.Enabled = false; }));
                cameraButton.Invoke(new MethodInvoker(delegate { cameraButton.Enabled = false; }));
                btnShare.Invoke(new MethodInvoker(delegate { btnShare.Enabled = false; }));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        public void OnConferenceEnding()
        {
        }

        /// <summary>
        /// Participant changes go to RefreshParticipants, which posts them to the UI thread.
        /// </summary>
        public void OnParticipantsChanged(string[] participants)
        {
            RefreshParticipants(participants);
        }

        /// <summary>
        /// Re-posts itself with BeginInvoke off the UI thread, then shows or hides the loading
        /// panel.
        /// </summary>
        public void ChangeVisibilityProgressPanel(bool visibility)
        {
            try
            {
                if (InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke(new MethodInvoker(delegate { ChangeVisibilityProgressPanel(visibility); }));
                    return;
                }
                tlpLoading.Visible = visibility;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception exp)
            {
                Program.HandleException(exp);
            }
        }

        /// <summary>
        /// Returns the same Name that the size-manager handlers compare against.
        /// </summary>
        public string GetName()
        {
            return Name;
        }

        /// <summary>
        /// Logs, then disposes the designer components (menus and the timer) before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            LogManager.Log(LogSender.ConferenceForm, "Window disposed", LogType.Info, LoggedFor.ConferenceForm);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grows the toolbar by 4 px per tick up to 52 px, then stops. If a resize happened
        /// meanwhile, it runs RefreshSize once for the final height.
        /// </summary>
        private void ScrollUpToVideoArea_Tick(object sender, EventArgs e)
        {
            if (tlpToolbar.Height >= ToolbarHeight)
            {
                tlpToolbar.Height = ToolbarHeight;
                _scrollUpTimerVideoArea.Stop();
                if (_pendingRelayout)
                {
                    _pendingRelayout = false;
                    RefreshSize();
                }
                return;
            }
            tlpToolbar.Height = tlpToolbar.Height + 4;
        }

        /// <summary>
        /// Shrinks the toolbar by 4 px per tick down to a 4-px strip, which keeps an area the mouse
        /// can enter to bring it back.
        /// </summary>
        private void ScrollDownToVideoArea_Tick(object sender, EventArgs e)
        {
            if (tlpToolbar.Height <= 4)
            {
                tlpToolbar.Height = 4;
                _scrollDownTimerVideoArea.Stop();
                return;
            }
            tlpToolbar.Height = tlpToolbar.Height - 4;
        }

        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private CheckBox chkSpeakerVolume;
        private CheckBox chkMicrophoneVolume;
        private Button btnFullScreen;
        private Button btnViewShares;
        private Button btnSpeaker;
        private Button btnParticipantsLimit;
        private Button btnPreview;
        private Button btnEndCall;
        public ContextMenuStrip limitParticipantsMenu;
        public ContextMenuStrip TogglesMenu;
        public ContextMenuStrip shareMenu;
        private Button btnChat;
        private Panel pnlContent;
        private Label lblConferenceTime;
        /// <summary>
        /// Shown above the speaker column; its value goes to SetSpeakerVolume on each scroll.
        /// </summary>
        public TrackBar speakerVolume;
        public TrackBar MicrophoneVolume;
        public Panel pnlVideoArea;
        private Panel pnlChatLeftBorder;
        private Panel pnlChatRightBorder;
        private Panel pnlChatHeader;
        private Panel pnlSend;
        private GreenButton btnSend;
        private Panel pnlMessages;
        private RichTextBox rtxMessages;
        /// <summary>
        /// Ticks every 1000 ms into timer1_Tick; it is enabled by OnConferenceStarted and disabled
        /// by FormClosing or a failing tick.
        /// </summary>
        public Timer timer1;
        private Label lblChatTitle;
        private Label lblMessage;
        private Label lblLanguage;
        private ComboBox cmbRecipients;
        private Panel pnlSendText;
        private RichTextBox rtxSend;
        /// <summary>
        /// Twenty-five columns: 0 and 24 are 50-percent pads, odd columns are 2-px gaps, and even
        /// columns 2 to 22 hold 60-px buttons. The layout runs right to left, so end call sits at
        /// the right.
        /// </summary>
        private TableLayoutPanel tlpToolbar;
        private Panel pnlSpeaker;
        private Panel pnlMicrophone;
        private PictureBox picLogo;
        public Label label1;
        public ProgressBar progressBar;
        /// <summary>
        /// Covers the video until OnConferenceStarted hides it, and returns whenever the form is
        /// shown.
        /// </summary>
        internal TableLayoutPanel tlpLoading;
        private SaveFileDialog saveRecordDialog;
        internal Panel pnlChat;
        private Button btnShare;
        private Button btnRecord;
        public Button micButton;
        public Button cameraButton;
        private Panel pnlToolbarLeft;
        private Panel pnlToolbarRight;
        private ContextMenuStrip moreMenu;
        private ToolStripMenuItem endCallToolStripMenuItem;
        private ToolStripMenuItem recordToolStripMenuItem;
        private ToolStripMenuItem viewSharesToolStripMenuItem;
        private ToolStripMenuItem previewToolStripMenuItem;
        private ToolStripMenuItem participantsLimitToolStripMenuItem;
        private PictureBox picFloating;
        private TableLayoutPanel tlpTimeBar;

        /// <summary>
        /// Gives every toolbar button the same flat 60 x 52 look, with the icon at the top and the
        /// text at the bottom. It also wires hover events, so hovering any button keeps the toolbar
        /// expanded.
        /// </summary>
        private void InitializeToolbarButton(Button button, string name, Image image, string text, int tabIndex)
        {
            button.BackColor = Color.White;
            button.Dock = DockStyle.Fill;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Tahoma", 7f, FontStyle.Regular, GraphicsUnit.Point);
            button.Image = image;
            button.ImageAlign = ContentAlignment.TopCenter;
            button.Location = new Point(0, 0);
            button.Margin = new Padding(0);
            button.Name = name;
            button.Padding = new Padding(0, 4, 0, 0);
            button.Size = new Size(60, 52);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.TextAlign = ContentAlignment.BottomCenter;
            button.UseVisualStyleBackColor = false;
            button.MouseEnter += new EventHandler(Toolbar_MouseEnter);
            button.MouseLeave += new EventHandler(Toolbar_MouseLeave);
        }

        /// <summary>
        /// A 12-px toggle docked to the right of its 60-px panel, leaving 48 px for the button
        /// beside it. Checking it shows the matching volume slider.
        /// </summary>
        private void InitializeVolumeToggle(CheckBox checkBox, string name, int tabIndex)
        {
            checkBox.Appearance = Appearance.Button;
            checkBox.BackColor = Color.White;
            checkBox.Dock = DockStyle.Right;
            checkBox.FlatAppearance.BorderSize = 0;
            checkBox.FlatAppearance.CheckedBackColor = Color.SteelBlue;
            checkBox.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            checkBox.FlatStyle = FlatStyle.Flat;
            checkBox.Image = Properties.Resources.volume;
            checkBox.Location = new Point(48, 0);
            checkBox.Margin = new Padding(0);
            checkBox.Name = name;
            checkBox.Size = new Size(12, 52);
            checkBox.TabIndex = tabIndex;
            checkBox.UseVisualStyleBackColor = false;
            checkBox.MouseEnter += new EventHandler(Toolbar_MouseEnter);
            checkBox.MouseLeave += new EventHandler(Toolbar_MouseLeave);
        }

        /// <summary>
        /// A vertical 30 x 120 slider from 0 to 100, starting at 50 and hidden until its toggle is
        /// checked.
        /// </summary>
        private void InitializeVolumeTrackBar(TrackBar trackBar, string name, int tabIndex)
        {
            trackBar.BackColor = ThemeManager.Current.ControlBackColor;
            trackBar.AutoSize = false;
            trackBar.Location = new Point(0, 0);
            trackBar.LargeChange = 10;
            trackBar.Maximum = 100;
            trackBar.Name = name;
            trackBar.Orientation = Orientation.Vertical;
            trackBar.Size = new Size(30, 120);
            trackBar.SmallChange = 5;
            trackBar.TabIndex = tabIndex;
            trackBar.TickFrequency = 10;
            trackBar.TickStyle = TickStyle.None;
            trackBar.Value = 50;
            trackBar.Visible = false;
        }

        /// <summary>
        /// Builds the control tree. The form holds pnlMain, which holds pnlContent with the video
        /// area and the right-docked chat, and the toolbar docked at the bottom. It places the
        /// buttons in the 25-column toolbar, creates the share, layout and more menus, and hooks
        /// every handler, including FormClosing, Shown, Move, VisibleChanged and Resize.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlMain = new Panel();
            pnlContent = new Panel();
            pnlVideoArea = new Panel();
            tlpLoading = new TableLayoutPanel();
            picLogo = new PictureBox();
            label1 = new Label();
            progressBar = new ProgressBar();
            MicrophoneVolume = new TrackBar();
            speakerVolume = new TrackBar();
            tlpTimeBar = new TableLayoutPanel();
            lblConferenceTime = new Label();
            picFloating = new PictureBox();
            pnlChat = new Panel();
            pnlMessages = new Panel();
            rtxMessages = new RichTextBox();
            pnlChatLeftBorder = new Panel();
            pnlChatRightBorder = new Panel();
            pnlChatHeader = new Panel();
            lblChatTitle = new Label();
            pnlSend = new Panel();
            pnlSendText = new Panel();
            rtxSend = new RichTextBox();
            lblMessage = new Label();
            lblLanguage = new Label();
            cmbRecipients = new ComboBox();
            btnSend = new GreenButton();
            btnChat = new Button();
            chkSpeakerVolume = new CheckBox();
            chkMicrophoneVolume = new CheckBox();
            btnFullScreen = new Button();
            btnShare = new Button();
            btnViewShares = new Button();
            cameraButton = new Button();
            btnSpeaker = new Button();
            micButton = new Button();
            btnParticipantsLimit = new Button();
            btnPreview = new Button();
            btnEndCall = new Button();
            limitParticipantsMenu = new ContextMenuStrip(components);
            TogglesMenu = new ContextMenuStrip(components);
            shareMenu = new ContextMenuStrip(components);
            timer1 = new Timer(components);
            tlpToolbar = new TableLayoutPanel();
            pnlSpeaker = new Panel();
            pnlMicrophone = new Panel();
            btnRecord = new Button();
            pnlToolbarLeft = new Panel();
            pnlToolbarRight = new Panel();
            saveRecordDialog = new SaveFileDialog();
            moreMenu = new ContextMenuStrip(components);
            recordToolStripMenuItem = new ToolStripMenuItem();
            viewSharesToolStripMenuItem = new ToolStripMenuItem();
            participantsLimitToolStripMenuItem = new ToolStripMenuItem();
            previewToolStripMenuItem = new ToolStripMenuItem();
            endCallToolStripMenuItem = new ToolStripMenuItem();
            pnlMain.SuspendLayout();
            pnlContent.SuspendLayout();
            pnlVideoArea.SuspendLayout();
            tlpLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MicrophoneVolume).BeginInit();
            ((System.ComponentModel.ISupportInitialize)speakerVolume).BeginInit();
            tlpTimeBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picFloating).BeginInit();
            pnlChat.SuspendLayout();
            pnlMessages.SuspendLayout();
            pnlChatHeader.SuspendLayout();
            pnlSend.SuspendLayout();
            pnlSendText.SuspendLayout();
            tlpToolbar.SuspendLayout();
            pnlSpeaker.SuspendLayout();
            pnlMicrophone.SuspendLayout();
            moreMenu.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.Black;
            pnlMain.BackgroundImageLayout = ImageLayout.None;
            pnlMain.Controls.Add(pnlContent);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(800, 548);
            pnlMain.TabIndex = 0;
            // 
            // pnlContent
            // 
            pnlContent.Controls.Add(pnlVideoArea);
            pnlContent.Controls.Add(pnlChat);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(0, 0);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new Size(800, 548);
            pnlContent.TabIndex = 0;
            // 
            // pnlVideoArea
            // 
            pnlVideoArea.BackColor = Color.Black;
            pnlVideoArea.Controls.Add(tlpLoading);
            pnlVideoArea.Dock = DockStyle.Fill;
            pnlVideoArea.Location = new Point(0, 0);
            pnlVideoArea.Name = "pnlVideoArea";
            pnlVideoArea.Size = new Size(550, 548);
            pnlVideoArea.TabIndex = 0;
            pnlVideoArea.MouseDown += new MouseEventHandler(pnlVideoArea_MouseDown);
            // 
            // tlpLoading
            // 
            tlpLoading.BackColor = ThemeManager.Current.MainColor;
            tlpLoading.ColumnCount = 3;
            tlpLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlpLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));
            tlpLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlpLoading.Controls.Add(picLogo, 1, 1);
            tlpLoading.Controls.Add(label1, 1, 2);
            tlpLoading.Controls.Add(progressBar, 1, 3);
            tlpLoading.Controls.Add(MicrophoneVolume, 0, 0);
            tlpLoading.Controls.Add(speakerVolume, 2, 0);
            tlpLoading.Controls.Add(tlpTimeBar, 0, 4);
            tlpLoading.Dock = DockStyle.Fill;
            tlpLoading.Location = new Point(0, 0);
            tlpLoading.Name = "tlpLoading";
            tlpLoading.RowCount = 5;
            tlpLoading.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tlpLoading.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
            tlpLoading.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            tlpLoading.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tlpLoading.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tlpLoading.Size = new Size(550, 548);
            tlpLoading.TabIndex = 0;
            // 
            // picLogo
            // 
            picLogo.Dock = DockStyle.Fill;
            picLogo.Image = Properties.Resources.logo;
            picLogo.Location = new Point(125, 194);
            picLogo.Margin = new Padding(0);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(300, 100);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label1.ForeColor = Color.White;
            label1.Location = new Point(125, 294);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(300, 40);
            label1.TabIndex = 1;
            label1.Text = "Starting the meeting...";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            progressBar.Dock = DockStyle.Fill;
            progressBar.Location = new Point(128, 337);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(294, 14);
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.TabIndex = 2;
            // 
            // MicrophoneVolume
            // 
            InitializeVolumeTrackBar(MicrophoneVolume, "MicrophoneVolume", 3);
            MicrophoneVolume.Scroll += new EventHandler(MicrophoneVolume_Scroll);
            // 
            // speakerVolume
            // 
            InitializeVolumeTrackBar(speakerVolume, "speakerVolume", 4);
            speakerVolume.Scroll += new EventHandler(speakerVolume_Scroll);
            // 
            // tlpTimeBar
            // 
            tlpTimeBar.ColumnCount = 2;
            tlpTimeBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            tlpTimeBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            tlpTimeBar.Controls.Add(lblConferenceTime, 0, 0);
            tlpTimeBar.Controls.Add(picFloating, 1, 0);
            tlpTimeBar.Dock = DockStyle.Fill;
            tlpTimeBar.Location = new Point(3, 357);
            tlpTimeBar.Name = "tlpTimeBar";
            tlpTimeBar.RowCount = 1;
            tlpTimeBar.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpTimeBar.Size = new Size(119, 188);
            tlpTimeBar.TabIndex = 5;
            // 
            // lblConferenceTime
            // 
            lblConferenceTime.BackColor = Color.Transparent;
            lblConferenceTime.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblConferenceTime.ForeColor = Color.White;
            lblConferenceTime.Location = new Point(3, 0);
            lblConferenceTime.Name = "lblConferenceTime";
            lblConferenceTime.Size = new Size(194, 30);
            lblConferenceTime.TabIndex = 0;
            lblConferenceTime.Text = "00:00:00";
            lblConferenceTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picFloating
            // 
            picFloating.BackColor = Color.Black;
            picFloating.BackgroundImage = Properties.Resources.floating;
            picFloating.BackgroundImageLayout = ImageLayout.Zoom;
            picFloating.Location = new Point(203, 3);
            picFloating.Name = "picFloating";
            picFloating.Size = new Size(30, 30);
            picFloating.TabIndex = 1;
            picFloating.TabStop = false;
            picFloating.Visible = true;
            picFloating.Click += new EventHandler(picFloating_Click);
            // 
            // pnlChat
            // 
            pnlChat.Controls.Add(pnlMessages);
            pnlChat.Controls.Add(pnlChatLeftBorder);
            pnlChat.Controls.Add(pnlChatRightBorder);
            pnlChat.Controls.Add(pnlChatHeader);
            pnlChat.Controls.Add(pnlSend);
            pnlChat.Dock = DockStyle.Right;
            pnlChat.Location = new Point(550, 0);
            pnlChat.Name = "pnlChat";
            pnlChat.Size = new Size(250, 548);
            pnlChat.TabIndex = 1;
            pnlChat.Visible = false;
            // 
            // pnlMessages
            // 
            pnlMessages.BackColor = ThemeManager.Current.PanelBackColor;
            pnlMessages.Controls.Add(rtxMessages);
            pnlMessages.Dock = DockStyle.Fill;
            pnlMessages.ForeColor = Color.Black;
            pnlMessages.Location = new Point(1, 30);
            pnlMessages.Name = "pnlMessages";
            pnlMessages.Padding = new Padding(5);
            pnlMessages.Size = new Size(248, 398);
            pnlMessages.TabIndex = 0;
            // 
            // rtxMessages
            // 
            rtxMessages.DetectUrls = true;
            rtxMessages.BackColor = Color.White;
            rtxMessages.BorderStyle = BorderStyle.None;
            rtxMessages.Dock = DockStyle.Fill;
            rtxMessages.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rtxMessages.Location = new Point(5, 5);
            rtxMessages.Name = "rtxMessages";
            rtxMessages.ReadOnly = true;
            rtxMessages.Size = new Size(238, 388);
            rtxMessages.TabIndex = 0;
            rtxMessages.Text = "";
            rtxMessages.LinkClicked += new LinkClickedEventHandler(rtxMessages_LinkClicked);
            // 
            // pnlChatLeftBorder
            // 
            pnlChatLeftBorder.BackColor = Color.White;
            pnlChatLeftBorder.Dock = DockStyle.Left;
            pnlChatLeftBorder.Location = new Point(0, 30);
            pnlChatLeftBorder.Name = "pnlChatLeftBorder";
            pnlChatLeftBorder.Size = new Size(1, 398);
            pnlChatLeftBorder.TabIndex = 1;
            // 
            // pnlChatRightBorder
            // 
            pnlChatRightBorder.BackColor = Color.White;
            pnlChatRightBorder.Dock = DockStyle.Right;
            pnlChatRightBorder.Location = new Point(249, 30);
            pnlChatRightBorder.Name = "pnlChatRightBorder";
            pnlChatRightBorder.Size = new Size(1, 398);
            pnlChatRightBorder.TabIndex = 2;
            // 
            // pnlChatHeader
            // 
            pnlChatHeader.BackColor = Color.White;
            pnlChatHeader.Controls.Add(lblChatTitle);
            pnlChatHeader.Dock = DockStyle.Top;
            pnlChatHeader.Location = new Point(0, 0);
            pnlChatHeader.Name = "pnlChatHeader";
            pnlChatHeader.Size = new Size(250, 30);
            pnlChatHeader.TabIndex = 3;
            // 
            // lblChatTitle
            // 
            lblChatTitle.Location = new Point(5, 5);
            lblChatTitle.Name = "lblChatTitle";
            lblChatTitle.Size = new Size(240, 20);
            lblChatTitle.TabIndex = 0;
            lblChatTitle.Text = "Messages:";
            lblChatTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlSend
            // 
            pnlSend.BackColor = Color.White;
            pnlSend.Controls.Add(pnlSendText);
            pnlSend.Controls.Add(lblMessage);
            pnlSend.Controls.Add(lblLanguage);
            pnlSend.Controls.Add(cmbRecipients);
            pnlSend.Controls.Add(btnSend);
            pnlSend.Dock = DockStyle.Bottom;
            pnlSend.Location = new Point(0, 428);
            pnlSend.Name = "pnlSend";
            pnlSend.Size = new Size(250, 120);
            pnlSend.TabIndex = 4;
            // 
            // pnlSendText
            // 
            pnlSendText.BackColor = ThemeManager.Current.PanelBackColor;
            pnlSendText.Controls.Add(rtxSend);
            pnlSendText.Location = new Point(5, 55);
            pnlSendText.Name = "pnlSendText";
            pnlSendText.Padding = new Padding(2);
            pnlSendText.Size = new Size(170, 60);
            pnlSendText.TabIndex = 0;
            // 
            // rtxSend
            // 
            rtxSend.BackColor = Color.White;
            rtxSend.BorderStyle = BorderStyle.None;
            rtxSend.Dock = DockStyle.Fill;
            rtxSend.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rtxSend.Location = new Point(2, 2);
            rtxSend.Name = "rtxSend";
            rtxSend.Size = new Size(166, 56);
            rtxSend.TabIndex = 0;
            rtxSend.Text = "";
            rtxSend.TextChanged += new EventHandler(rtxSend_TextChanged);
            rtxSend.KeyPress += new KeyPressEventHandler(rtxSend_KeyPress);
            // 
            // lblMessage
            // 
            lblMessage.Location = new Point(5, 35);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(100, 18);
            lblMessage.TabIndex = 1;
            lblMessage.Text = "Message:";
            lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLanguage
            // 
            lblLanguage.Location = new Point(5, 8);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new Size(60, 18);
            lblLanguage.TabIndex = 2;
            lblLanguage.Text = "To:";
            lblLanguage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbRecipients
            // 
            cmbRecipients.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRecipients.FormattingEnabled = true;
            cmbRecipients.Items.AddRange(new object[] { "All" });
            cmbRecipients.Location = new Point(70, 6);
            cmbRecipients.Name = "cmbRecipients";
            cmbRecipients.Size = new Size(175, 21);
            cmbRecipients.TabIndex = 3;
            // 
            // btnSend
            // 
            btnSend.BackColor = ThemeManager.Current.ButtonBackColor;
            btnSend.BackgroundImageLayout = ImageLayout.None;
            btnSend.Radius = 5;
            btnSend.ShadowDepth = 0u;
            btnSend.Enabled = false;
            btnSend.FlatAppearance.BorderSize = 0;
            btnSend.FlatAppearance.CheckedBackColor = Color.FromArgb(0, 120, 60);
            btnSend.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 150, 80);
            btnSend.FlatStyle = FlatStyle.Flat;
            btnSend.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            btnSend.ForeColor = Color.White;
            btnSend.Location = new Point(180, 55);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(65, 60);
            btnSend.TabIndex = 4;
            btnSend.Text = "Send";
            btnSend.UseVisualStyleBackColor = false;
            btnSend.Click += new EventHandler(btnSend_Click);
            // 
            // btnChat
            // 
            InitializeToolbarButton(btnChat, "btnChat", Properties.Resources.chat, "Chat", 9);
            btnChat.Click += new EventHandler(btnChat_Click);
            // 
            // chkSpeakerVolume
            // 
            InitializeVolumeToggle(chkSpeakerVolume, "chkSpeakerVolume", 1);
            chkSpeakerVolume.TextAlign = ContentAlignment.MiddleCenter;
            chkSpeakerVolume.CheckedChanged += new EventHandler(chkSpeakerVolume_CheckedChanged);
            // 
            // chkMicrophoneVolume
            // 
            InitializeVolumeToggle(chkMicrophoneVolume, "chkMicrophoneVolume", 1);
            chkMicrophoneVolume.CheckedChanged += new EventHandler(chkMicrophoneVolume_CheckedChanged);
            // 
            // btnFullScreen
            // 
            InitializeToolbarButton(btnFullScreen, "btnFullScreen", Properties.Resources.fullScreen, "Full screen", 0);
            btnFullScreen.Click += new EventHandler(btnFullScreen_Click);
            // 
            // btnShare
            // 
            InitializeToolbarButton(btnShare, "btnShare", Properties.Resources.share, "Share", 6);
            btnShare.Enabled = false;
            btnShare.Click += new EventHandler(btnShare_Click);
            // 
            // btnViewShares
            // 
            InitializeToolbarButton(btnViewShares, "btnViewShares", Properties.Resources.viewShares, "View shares", 2);
            btnViewShares.Click += new EventHandler(btnViewShares_Click);
            // 
            // cameraButton
            // 
            InitializeToolbarButton(cameraButton, "cameraButton", Properties.Resources.camera, "Camera", 1);
            cameraButton.Click += new EventHandler(cameraButton_Click);
            // 
            // btnSpeaker
            // 
            InitializeToolbarButton(btnSpeaker, "btnSpeaker", Properties.Resources.speaker, "Speaker", 0);
            btnSpeaker.Dock = DockStyle.Fill;
            btnSpeaker.Click += new EventHandler(btnSpeaker_Click);
            // 
            // micButton
            // 
            InitializeToolbarButton(micButton, "micButton", Properties.Resources.microphone, "Microphone", 0);
            micButton.Enabled = true;
            micButton.EnabledChanged += new EventHandler(micButton_EnabledChanged);
            micButton.Click += new EventHandler(micButton_Click);
            // 
            // btnParticipantsLimit
            // 
            InitializeToolbarButton(btnParticipantsLimit, "btnParticipantsLimit", Properties.Resources.participantsLimit, "Participants", 5);
            btnParticipantsLimit.Click += new EventHandler(btnParticipantsLimit_Click);
            // 
            // btnPreview
            // 
            InitializeToolbarButton(btnPreview, "btnPreview", Properties.Resources.manual1, "Preview", 4);
            btnPreview.Click += new EventHandler(btnPreview_Click);
            // 
            // btnEndCall
            // 
            InitializeToolbarButton(btnEndCall, "btnEndCall", Properties.Resources.endCall, "End call", 3);
            btnEndCall.Click += new EventHandler(btnEndCall_Click);
            // 
            // limitParticipantsMenu
            // 
            limitParticipantsMenu.BackColor = ThemeManager.Current.ControlBackColor;
            limitParticipantsMenu.ImageScalingSize = new Size(20, 20);
            limitParticipantsMenu.Name = "contextMenuStrip";
            limitParticipantsMenu.RenderMode = ToolStripRenderMode.System;
            limitParticipantsMenu.RightToLeft = RightToLeft.No;
            limitParticipantsMenu.ShowCheckMargin = true;
            limitParticipantsMenu.ShowImageMargin = false;
            limitParticipantsMenu.Size = new Size(61, 4);
            limitParticipantsMenu.ItemClicked += new ToolStripItemClickedEventHandler(limitParticipantsMenu_ItemClicked);
            // 
            // TogglesMenu
            // 
            TogglesMenu.BackColor = ThemeManager.Current.ControlBackColor;
            TogglesMenu.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            TogglesMenu.ImageScalingSize = new Size(20, 20);
            TogglesMenu.Name = "contextMenuStrip";
            TogglesMenu.RenderMode = ToolStripRenderMode.System;
            TogglesMenu.ShowImageMargin = false;
            TogglesMenu.Size = new Size(61, 4);
            TogglesMenu.ItemClicked += new ToolStripItemClickedEventHandler(TogglesMenu_ItemClicked);
            // 
            // shareMenu
            // 
            shareMenu.BackColor = ThemeManager.Current.ControlBackColor;
            shareMenu.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            shareMenu.ImageScalingSize = new Size(20, 20);
            shareMenu.Name = "contextMenuStrip";
            shareMenu.RenderMode = ToolStripRenderMode.System;
            shareMenu.RightToLeft = RightToLeft.No;
            shareMenu.Size = new Size(61, 4);
            shareMenu.ItemClicked += new ToolStripItemClickedEventHandler(shareMenu_ItemClicked);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // tlpToolbar
            // 
            tlpToolbar.BackColor = ThemeManager.Current.PanelBackColor;
            tlpToolbar.ColumnCount = 25;
            for (int column = 0; column < 25; column++)
            {
                if (column == 0 || column == 24)
                {
                    tlpToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                }
                else if (column % 2 == 1)
                {
                    tlpToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2f));
                }
                else
                {
                    tlpToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
                }
            }
            tlpToolbar.Controls.Add(btnFullScreen, 22, 0);
            tlpToolbar.Controls.Add(cameraButton, 4, 0);
            tlpToolbar.Controls.Add(btnViewShares, 12, 0);
            tlpToolbar.Controls.Add(btnEndCall, 2, 0);
            tlpToolbar.Controls.Add(btnPreview, 14, 0);
            tlpToolbar.Controls.Add(btnParticipantsLimit, 16, 0);
            tlpToolbar.Controls.Add(btnShare, 10, 0);
            tlpToolbar.Controls.Add(pnlSpeaker, 8, 0);
            tlpToolbar.Controls.Add(pnlMicrophone, 6, 0);
            tlpToolbar.Controls.Add(btnChat, 20, 0);
            tlpToolbar.Controls.Add(btnRecord, 18, 0);
            tlpToolbar.Controls.Add(pnlToolbarLeft, 0, 0);
            tlpToolbar.Controls.Add(pnlToolbarRight, 24, 0);
            tlpToolbar.Dock = DockStyle.Bottom;
            tlpToolbar.Location = new Point(0, 548);
            tlpToolbar.Margin = new Padding(0);
            tlpToolbar.Name = "tlpToolbar";
            tlpToolbar.RightToLeft = RightToLeft.Yes;
            tlpToolbar.RowCount = 1;
            tlpToolbar.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpToolbar.Size = new Size(800, 52);
            tlpToolbar.TabIndex = 1;
            tlpToolbar.MouseEnter += new EventHandler(Toolbar_MouseEnter);
            tlpToolbar.MouseLeave += new EventHandler(Toolbar_MouseLeave);
            // 
            // pnlSpeaker
            // 
            pnlSpeaker.Controls.Add(chkSpeakerVolume);
            pnlSpeaker.Controls.Add(btnSpeaker);
            pnlSpeaker.Dock = DockStyle.Fill;
            pnlSpeaker.Location = new Point(0, 0);
            pnlSpeaker.Margin = new Padding(0);
            pnlSpeaker.Name = "pnlSpeaker";
            pnlSpeaker.Size = new Size(60, 52);
            pnlSpeaker.TabIndex = 7;
            // 
            // pnlMicrophone
            // 
            pnlMicrophone.Controls.Add(chkMicrophoneVolume);
            pnlMicrophone.Controls.Add(micButton);
            pnlMicrophone.Dock = DockStyle.Fill;
            pnlMicrophone.Location = new Point(0, 0);
            pnlMicrophone.Margin = new Padding(0);
            pnlMicrophone.Name = "pnlMicrophone";
            pnlMicrophone.Size = new Size(60, 52);
            pnlMicrophone.TabIndex = 8;
            // 
            // btnRecord
            // 
            InitializeToolbarButton(btnRecord, "btnRecord", Properties.Resources.record, "Record", 10);
            btnRecord.Enabled = false;
            btnRecord.Click += new EventHandler(btnRecord_Click);
            // 
            // pnlToolbarLeft
            // 
            pnlToolbarLeft.BackColor = Color.Black;
            pnlToolbarLeft.Dock = DockStyle.Fill;
            pnlToolbarLeft.Location = new Point(0, 0);
            pnlToolbarLeft.Margin = new Padding(0);
            pnlToolbarLeft.Name = "pnlToolbarLeft";
            pnlToolbarLeft.Size = new Size(46, 52);
            pnlToolbarLeft.TabIndex = 11;
            // 
            // pnlToolbarRight
            // 
            pnlToolbarRight.BackColor = Color.Black;
            pnlToolbarRight.Dock = DockStyle.Fill;
            pnlToolbarRight.Location = new Point(754, 0);
            pnlToolbarRight.Margin = new Padding(0);
            pnlToolbarRight.Name = "pnlToolbarRight";
            pnlToolbarRight.Size = new Size(46, 52);
            pnlToolbarRight.TabIndex = 12;
            // 
            // saveRecordDialog
            // 
            saveRecordDialog.DefaultExt = "wmv";
            saveRecordDialog.Filter = "WMV|*.wmv";
            // 
            // moreMenu
            // 
            moreMenu.Items.AddRange(new ToolStripItem[] { recordToolStripMenuItem, viewSharesToolStripMenuItem, participantsLimitToolStripMenuItem, previewToolStripMenuItem, endCallToolStripMenuItem });
            moreMenu.Name = "moreMenu";
            moreMenu.RightToLeft = RightToLeft.No;
            moreMenu.Size = new Size(180, 114);
            // 
            // recordToolStripMenuItem
            // 
            recordToolStripMenuItem.BackgroundImageLayout = ImageLayout.None;
            recordToolStripMenuItem.Image = Properties.Resources.record;
            recordToolStripMenuItem.Name = "recordToolStripMenuItem";
            recordToolStripMenuItem.Size = new Size(179, 22);
            recordToolStripMenuItem.Text = "Record";
            recordToolStripMenuItem.Click += new EventHandler(btnRecord_Click);
            // 
            // viewSharesToolStripMenuItem
            // 
            viewSharesToolStripMenuItem.Image = Properties.Resources.viewShares;
            viewSharesToolStripMenuItem.Name = "viewSharesToolStripMenuItem";
            viewSharesToolStripMenuItem.Size = new Size(179, 22);
            viewSharesToolStripMenuItem.Text = "View shares";
            viewSharesToolStripMenuItem.AutoToolTip = false;
            viewSharesToolStripMenuItem.MouseDown += new MouseEventHandler(viewSharesToolStripMenuItem_MouseDown);
            // 
            // participantsLimitToolStripMenuItem
            // 
            participantsLimitToolStripMenuItem.Image = Properties.Resources.participantsLimit;
            participantsLimitToolStripMenuItem.Name = "participantsLimitToolStripMenuItem";
            participantsLimitToolStripMenuItem.Size = new Size(179, 22);
            participantsLimitToolStripMenuItem.Text = "Participants";
            participantsLimitToolStripMenuItem.AutoToolTip = false;
            participantsLimitToolStripMenuItem.MouseDown += new MouseEventHandler(participantsLimitToolStripMenuItem_MouseDown);
            // 
            // previewToolStripMenuItem
            // 
            previewToolStripMenuItem.Image = Properties.Resources.manual1;
            previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            previewToolStripMenuItem.Size = new Size(179, 22);
            previewToolStripMenuItem.Text = "Preview";
            previewToolStripMenuItem.AutoToolTip = false;
            previewToolStripMenuItem.Click += new EventHandler(btnPreview_Click);
            // 
            // endCallToolStripMenuItem
            // 
            endCallToolStripMenuItem.Image = Properties.Resources.endCall;
            endCallToolStripMenuItem.Name = "endCallToolStripMenuItem";
            endCallToolStripMenuItem.Size = new Size(179, 22);
            endCallToolStripMenuItem.Text = "End call";
            endCallToolStripMenuItem.Click += new EventHandler(btnEndCall_Click);
            // 
            // ConferenceForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(800, 600);
            DoubleBuffered = true;
            Controls.Add(pnlMain);
            Controls.Add(tlpToolbar);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Name = "ConferenceForm";
            RightToLeft = RightToLeft.No;
            StartPosition = FormStartPosition.Manual;
            ShowIcon = false;
            FormClosing += new FormClosingEventHandler(ConferenceForm_FormClosing);
            Shown += new EventHandler(ConferenceForm_Shown);
            FormClosed += new FormClosedEventHandler(ConferenceForm_FormClosed);
            Move += new EventHandler(ConferenceForm_Move);
            VisibleChanged += new EventHandler(ConferenceForm_VisibleChanged);
            Resize += new EventHandler(ConferenceForm_Resize);
            Controls.SetChildIndex(tlpToolbar, 0);
            Controls.SetChildIndex(pnlMain, 1);
            pnlMain.ResumeLayout(false);
            pnlContent.ResumeLayout(false);
            pnlVideoArea.ResumeLayout(false);
            tlpLoading.ResumeLayout(false);
            tlpLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)MicrophoneVolume).EndInit();
            ((System.ComponentModel.ISupportInitialize)speakerVolume).EndInit();
            tlpTimeBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picFloating).EndInit();
            pnlChat.ResumeLayout(false);
            pnlMessages.ResumeLayout(false);
            pnlChatHeader.ResumeLayout(false);
            pnlSend.ResumeLayout(false);
            pnlSendText.ResumeLayout(false);
            tlpToolbar.ResumeLayout(false);
            pnlSpeaker.ResumeLayout(false);
            pnlMicrophone.ResumeLayout(false);
            moreMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        // Declare the COM IViewObject interface to invoke Draw, which provides transparent behavior to the control
        [ComImport, Guid("0000010d-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        ComVisible(true)]
        public interface IViewObject
        {
            /// <summary>
            /// PreserveSig makes the call return the HRESULT as an int instead of raising an
            /// exception. The two bounds rectangles are passed by reference as structs.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int Draw(
            [MarshalAs(UnmanagedType.U4)] UInt32 dwDrawAspect,
            int lindex,
            IntPtr pvAspect,
            [In] IntPtr ptd,
            IntPtr hdcTargetDev,
            IntPtr hdcDraw,
            [MarshalAs(UnmanagedType.Struct)] ref Rectangle lprcBounds,
            [MarshalAs(UnmanagedType.Struct)] ref Rectangle lprcWBounds,
            IntPtr pfnContinue,
            [MarshalAs(UnmanagedType.U4)] UInt32 dwContinue);
            /// <summary>
            /// Returns its HRESULT as an int; the colour set comes back through the ppColorSet
            /// pointer.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetColorSet(
            [In] [MarshalAs(UnmanagedType.U4)] Int32 dwDrawAspect,
            int lindex,
            IntPtr pvAspect,
            [In] IntPtr ptd,
            IntPtr hicTargetDev,
            [Out] IntPtr ppColorSet);
            /// <summary>
            /// Returns its HRESULT as an int; the freeze key is written through pdwFreeze and is
            /// later passed to Unfreeze.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Freeze(
            [In] [MarshalAs(UnmanagedType.U4)] int dwDrawAspect,
            int lindex,
            IntPtr pvAspect,
            [Out] IntPtr pdwFreeze);
            /// <summary>
            /// Takes the key produced by Freeze and returns its HRESULT as an int.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Unfreeze([In] [MarshalAs(UnmanagedType.U4)] int dwFreeze);
            /// <summary>
            /// Without PreserveSig, a failing HRESULT here surfaces as a COMException.
            /// </summary>
            void SetAdvise(
            [In] [MarshalAs(UnmanagedType.U4)] int aspects,
            [In] [MarshalAs(UnmanagedType.U4)] int advf,
            [In] [MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IAdviseSink pAdvSink);
            /// <summary>
            /// The three arrays are marshalled in both directions so the callee can fill them;
            /// failures surface as exceptions.
            /// </summary>
            void GetAdvise(
            [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] paspects,
            [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] advf,
            [In, Out, MarshalAs(UnmanagedType.LPArray)] System.Runtime.InteropServices.ComTypes.IAdviseSink[] pAdvSink);
        }
    }
}
