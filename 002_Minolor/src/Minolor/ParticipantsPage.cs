/*
 * Shows the conference participant list in a grid and handles the local user's hand-raise state,
 * sort choice and permission pop-ups. Participant name arrays arrive through the conference
 * observer callbacks and go to ConferenceParticipantManager. Rebuilt lists come back through the
 * manager's RebuildListEventHandler to LN, which queues the grid updates on the UI thread with
 * BeginInvoke. If the control's handle does not exist yet, LN stores the list under _lock and
 * replays it from HandleCreated. The first non-empty owner name sends a one-time STATUS private
 * message that holds the local mic, camera, share, mute-all and hand flags.
 */
using Minolor.Infrastructure.Controls;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Properties;
using MinolorClient.Participant;
using MinolorClient.VidyoPortalUserService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VidyoClientAPI.VidyoObserver;


namespace Minolor
{
    public class ParticipantsPage : UserControl, IVidyoConferenceObserver
    {
        /// <summary>
        /// Six names but only two values: Mute and Muted equal mute, while UnMute and Unmuted equal
        /// unmute. Code may use any spelling, and the switch in NotifyMessage still matches it.
        /// </summary>
        public enum AudioStatus
        {
            mute,unmute, Mute = mute, UnMute = unmute, Muted = mute, Unmuted = unmute
        }
        /// <summary>
        /// Local hand state. It is read by the ownerName setter, HandRiseButtonClick and
        /// RefreshHandRiseStatus. SlideIn resets it to DEFAULT.
        /// </summary>
        private HandStatus handStatus;
        public HandStatus GetMyHandStatus()
        {
            return handStatus;
        }
        public void SetMyHandStaus(HandStatus handStatus)
        {
            this.handStatus = handStatus;
        }

        /// <summary>
        /// Set only through ownerName. Grid rows whose name equals this value get the MyDetails
        /// status image.
        /// </summary>
        private string display_Name;

        private RoomList parentObject;
        /// <summary>
        /// The last non-null array passed to RefreshParticipants. ReLoadDataSource replays it.
        /// </summary>
        private string[] savedParticipants;
        private string handNotifier;
        private readonly ConferenceParticipantManager _manager;
        private readonly CheckBox displayNameCheckBox;
        private readonly CheckBox hadsriseCheckBox;
        private SortParticipant sortParticipant;
        /// <summary>
        /// Initial and maximum count of 1, so only one LN call fills the grid at a time. The
        /// finally block in LN releases it on every path after WaitOne.
        /// </summary>
        private readonly Semaphore semaphoreBatchList;
        /// <summary>
        /// Static, so every instance shares this one lock around _participants.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Holds the list that LN got before the handle existed, so DelayedUpdateList can replay it
        /// once the handle is created.
        /// </summary>
        private List<ConferenceParticipant> _participants;
        private AudioStatus audioStatus;

        private IContainer components;
        private DataGridView participantsDataGridView;
        private DataGridViewImageColumn imageDataGridViewImageColumn;
        private DataGridViewTextBoxColumn displayNameTextBoxColumn;
        private DataGridViewImageColumn statusDataGridViewImageColumn2;
        private GreenButton handRiseButton;
        public Label HandRiselbl;
        private TableLayoutPanel GobackTableLayoutPanel;
        private Panel LABELPanel;
        private Panel firstListLabelPanel;
        /// <summary>
        /// Hides the inherited ContextMenuStrip property. Assigning this field does not attach the
        /// menu to the control, so the menu opens only where ContextMenuStripOpening calls Show.
        /// </summary>
        private new ContextMenuStrip ContextMenuStrip;
        private TableLayoutPanel titlePanel;
        private PictureBox videoPanel;
        private CustomLabel HeaderLabel;
        private Panel HeadePanel;
        private CustomLabel numberOfParticipantsLabel;
        private ToolTip toolTip;

        /// <summary>
        /// Builds the UI and registers this instance in Program.vidyoClientAPI, in
        /// Program.conferenceForm and as a VidyoManager observer. Callbacks can therefore arrive as
        /// soon as AddObserver returns. Dispose undoes only the observer registration.
        /// </summary>
        public ParticipantsPage(RoomList parent)
        {
            semaphoreBatchList = new Semaphore(1, 1);
            try
            {
                InitializeComponent();
                numberOfParticipantsLabel.Text = " ";
                HandRiselbl.Text = Program.Lang("WAITING_LIST") + " : 0";
                handRiseButton.Text = "  " + Program.Lang("RAISE_HAND");
                HeaderLabel.Text = Program.Lang("SORT_PARTICIPANTS");
                RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                Program.vidyoClientAPI.participantPage = this;
                Program.conferenceForm.participantsPage = this;
                global::VidyoClientAPI.VidyoManager.GetInstance().AddObserver(this);
                parentObject = parent;
                // A transparent skin color (alpha 0) keeps the selection colors from the designer.
                if (Skin.GridSelectionColor.A > 0)
                {
                    participantsDataGridView.DefaultCellStyle.SelectionBackColor = Skin.GridSelectionColor;
                    participantsDataGridView.DefaultCellStyle.SelectionForeColor = Color.Black;
                }
                _manager = new ConferenceParticipantManager(Program.vidyoClientAPI, string.Empty);
                // LN is subscribed before any list is requested, so no rebuilt list is missed.
                _manager.RebuildListEventHandler += LN;

                displayNameCheckBox = new CheckBox
                {
                    Text = Program.Lang("SORT_BY_NAME"),
                    Name = "displayNameCheckBox",
                    TextAlign = ContentAlignment.MiddleRight
                };
                displayNameCheckBox.CheckedChanged += CheckBoxCheckedChanged;
                hadsriseCheckBox = new CheckBox
                {
                    Text = Program.Lang("SORT_BY_HAND_RISE"),
                    Name = "hadsriseCheckBox",
                    TextAlign = ContentAlignment.MiddleRight
                };
                hadsriseCheckBox.CheckedChanged += CheckBoxCheckedChanged;

                var displayNameHost = new ToolStripControlHost(displayNameCheckBox);
                displayNameHost.BackColor = Theme.Current.PrimaryColor;
                var handRiseHost = new ToolStripControlHost(hadsriseCheckBox);
                handRiseHost.BackColor = Theme.Current.PrimaryColor;

                // The menu gets three items: the label and two check-box hosts.
                // ContextMenuStripOpening sizes the menu as three check-box heights to match.
                var items = ContextMenuStrip.Items;
                var sortLabel = new ToolStripLabel();
                sortLabel.Text = Program.Lang("SORT_BY");
                sortLabel.Dock = DockStyle.Top;
                sortLabel.BackColor = Theme.Current.SecondaryColor;
                items.Add(sortLabel);
                ContextMenuStrip.Items.Add(displayNameHost);
                ContextMenuStrip.Items.Add(handRiseHost);

                // The roll call of the conference opens from the row under the list.
                var rollCallButton = new Button
                {
                    Text = Program.Lang("ROLL_CALL"),
                    Name = "rollCallButton",
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0)
                };
                rollCallButton.Click += delegate { Program.rollCallForm.Show(); };
                GobackTableLayoutPanel.Controls.Add(rollCallButton, 0, 5);
                GobackTableLayoutPanel.SetColumnSpan(rollCallButton, 2);
                // Two of the 20 px rows, so the button is tall enough to draw its text.
                GobackTableLayoutPanel.SetRowSpan(rollCallButton, 2);

                // Setting Checked raises CheckBoxCheckedChanged. That handler returns at once
                // while no handle exists, which is why the next line sets the sort field directly.
                displayNameCheckBox.Checked = true;
                sortParticipant = SortParticipant.DisplayName;
                _participants = new List<ConferenceParticipant>();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Reads and writes display_Name. Setting a non-empty value for the first time also
        /// announces the local status, and every set re-marks the own row.
        /// </summary>
        public string ownerName
        {
            get { return display_Name; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // Only the first assignment while display_Name is still null or empty sends the
                    // status message and sets the global display name and entity. Later names only
                    // update the field and the row marker.
                    if (string.IsNullOrEmpty(display_Name))
                    {
                        LogManager.Log(LogSender.MEDIAEVENT, "OwnerName: " + value, LogType.INFO,
                            LoggedFor.CONFERENCE);
                        // The private message goes to the identity built from the tenant and the
                        // new name.
                        string identity = MainForm.Identity(GlobalConstants.Tenant, value);
                        // Each capability becomes the digit 1 or 0 so it can be written into the
                        // message.
                        int mic = (Program.conferenceForm.micButton.Enabled) ? 1 : 0;
                        int camera = (Program.conferenceForm.cameraButton.Enabled) ? 1 : 0;
                        int screenShare = (Program.conferenceForm.IsShareEnabled()) ? 1 : 0;
                        int muteAll = (Program.conferenceForm.CanMuteOtherParticipants()) ? 1 : 0;
                        int thisHandStatus = 0;
                        // The hand state is encoded as DEFAULT 0, Raised 1 and Lowered 2. Any
                        // other value stays 0.
                        switch (handStatus)
                        {
                            case HandStatus.DEFAULT:
                                thisHandStatus = 0;
                                break;
                            case HandStatus.Raised:
                                thisHandStatus = 1;
                                break;
                            case HandStatus.Lowered:
                                thisHandStatus = 2;
                                break;
                        }
                        LogManager.Log(LogSender.MEDIAEVENT,
                            mic + camera + screenShare + muteAll + thisHandStatus.ToString(), LogType.INFO, LoggedFor.CONFERENCE);
                        // The string is built by concatenation, so each flag adds one digit. For
                        // example, mic 1, camera 1, share 0, mute-all 1, hand Lowered and video
                        // preference 2 give "STATUS:11012 4|".
                        Program.vidyoClientAPI.SendPrivateMessage(identity,
                            "STATUS:" + mic + camera + screenShare + muteAll + thisHandStatus + " " + Childrens() + "|");

                        Program.myFirstDisplayName = value;
                    }
                }
                // This runs for every value, including null or empty, so the field always holds
                // the latest assignment.
                display_Name = value;
                SetMyName();
            }
        }

        /// <summary>
        /// Maps the configured video preference to a power of two for the STATUS message. Values 0
        /// to 3 give 1, 2, 4 and 8, and values 10 to 12 give 1024, 2048 and 4096. Every other value
        /// gives 0. For example, preference 11 returns 2048.
        /// </summary>
        private int Childrens()
        {
            var client = Program.vidyoClientAPI.GetConfiguration();
            switch ((int) client.videoPreferences)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 8;
                case 10:
                    return 1024;
                case 11:
                    return 2048;
                case 12:
                    return 4096;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Subscribed to HandleCreated by LN when a list came in too early. It replays the stored
        /// list through LN and then marks the own row. Exceptions from the replay are discarded.
        /// </summary>
        private void DelayedUpdateList(object sender, EventArgs e)
        {
            try
            {
                List<ConferenceParticipant> list;
                lock (_lock)
                {
                    list = _participants;
                }
                var args = new ParticipantListChangedEventArgs();
                args.Participants = list;
                LN(null, args);
            }
            catch (Exception)
            {
            }
            SetMyName();
        }

        /// <summary>
        /// Fills the grid from a rebuilt participant list. The work is queued on the grid's UI
        /// thread with BeginInvoke, and the queued delegates run in order: clear, one add per
        /// participant, clear selection, then update the count label. The count therefore reflects
        /// the rows just added.
        /// </summary>
        private void LN(object sender, ParticipantListChangedEventArgs e)
        {
            // When MeetingType returns 5, the list is ignored. This return happens before WaitOne,
            // so no Release is needed.
            if ((int) XmlParameters.MeetingType() == 5) return;
                
            try
            {
                semaphoreBatchList.WaitOne();
                
                // BeginInvoke needs a handle, so without one the list is stored and replayed from
                // HandleCreated.
                if (!IsHandleCreated)
                {
                    try
                    {
                        lock (_lock)
                        {
                            _participants = e.Participants;
                        }
                    }
                    catch (Exception) { }
                    HandleCreated += DelayedUpdateList;
                    return;
                }
                // Stops a later HandleCreated from replaying an old list once the handle exists.
                HandleCreated -= DelayedUpdateList;
                // The clear is queued even for an empty or null list, so such a list leaves the
                // grid empty.
                participantsDataGridView.BeginInvoke(new MethodInvoker(delegate { participantsDataGridView.Rows.Clear(); }));
                var participants = e.Participants;
                if (participants == null || participants.Count == 0) return;
                foreach (var participant in participants)
                {
                    Image userImage = Resources.User;
                    Image image;
                    // The status image is MyDetails for the local user's row, and also for the
                    // presenter's row when MeetingType returns 3. Every other row shows the skin's
                    // hand image, or Resources.Hand when the skin has none.
                    if (string.Equals(participant.DisplayName, display_Name) ||
                        ((int) XmlParameters.MeetingType() == 3 && XmlParameters.getInstance().Presenter().Equals(participant.DisplayName)))
                        image = Resources.MyDetails;
                    else if (Skin.HandStatusImage == null)
                        image = Resources.Hand;
                    else
                        image = Skin.HandStatusImage;
                    // From C# 5 on, each foreach iteration has its own participant variable, so
                    // each queued delegate adds the right name.
                    participantsDataGridView.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            participantsDataGridView.Rows.Add(userImage, participant.DisplayName, image);
                            // Sets the height of the row just added, which is the last row because
                            // Rows.Add appends.
                            participantsDataGridView.Rows[participantsDataGridView.RowCount - 1].Height = 30;
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception exception)
                        {
                            Program.HandleException(exception);
                        }
                    }));
                }

                participantsDataGridView.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        participantsDataGridView.ClearSelection();
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception exception)
                    {
                        Program.HandleException(exception);
                    }
                }));
                numberOfParticipantsLabel.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        numberOfParticipantsLabel.Text = participantsDataGridView.RowCount.ToString();
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception exception)
                    {
                        Program.HandleException(exception);
                    }
                }));
                return;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
            finally
            {
                semaphoreBatchList.Release();
            }
           
        }


        /// <summary>
        /// Keeps the two sort boxes mutually exclusive and queues one sort per change. Unchecking
        /// the name box checks the hand box. The nested call for the hand box then sets HandRise,
        /// closes the menu and queues the sort, and the outer call returns without queuing a second
        /// one. Checking a box works the other way round.
        /// </summary>
        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no handle the change only updates the check mark. The sort field and the
                // list stay as they are.
                if (!IsHandleCreated) return;
                var senderCheckBox = (CheckBox) sender;
                if (senderCheckBox.Name == "displayNameCheckBox")
                {
                    if (senderCheckBox.Checked)
                    {
                        sortParticipant = SortParticipant.DisplayName;
                        hadsriseCheckBox.Checked = false;
                        ContextMenuStrip.Close();
                    }
                    else
                    {
                        hadsriseCheckBox.Checked = true;
                        sortParticipant = SortParticipant.HandRise;
                        return;
                    }
                }
                else if (senderCheckBox.Name == "hadsriseCheckBox")
                {
                    if (senderCheckBox.Checked)
                    {
                        sortParticipant = SortParticipant.HandRise;
                        displayNameCheckBox.Checked = false;
                        ContextMenuStrip.Close();
                    }
                    else
                    {
                        sortParticipant = SortParticipant.DisplayName;
                        displayNameCheckBox.Checked = true;
                        return;
                    }
                }

                // Sorting runs on a thread-pool thread so the menu click returns at once. Results
                // come back to the grid through LN.
                ThreadPool.QueueUserWorkItem(delegate { SortParticipants(); });
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Asks the manager to rebuild with the current single sort key. Because it runs on a pool
        /// thread, sortParticipant may already have changed by the time it is read.
        /// </summary>
        private void SortParticipants()
        {
            try
            {
                LogManager.Log(LogSender.MEDIAEVENT, "Sorting participants", LogType.INFO, LoggedFor.CONFERENCE);
                _manager.RebuildAndSortList(new List<SortParticipant>
                {
                    sortParticipant
                });
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }


        /// <summary>
        /// Converts the names to a list and has the manager rebuild it with the current sort. A
        /// null array returns without replacing savedParticipants.
        /// </summary>
        public void RefreshParticipants(string[] participants)
        {
            try
            {
                if (participants == null) return;
                savedParticipants = participants;
                var participantList = new List<string>();
                participantList.AddRange(participants);
                _manager.RebuildParticipantList(participantList,
                    new List<SortParticipant>
                    {
                        sortParticipant
                    });
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }


        /// <summary>
        /// Resets the local hand state to DEFAULT without changing the button text, then shows this
        /// page above the RoomList parent.
        /// </summary>
        public void SlideIn()
        {
            try
            {
                SetMyHandStaus(HandStatus.DEFAULT);
                BringToFront();
                parentObject.SendToBack();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// A negative row index comes from the header, so it is ignored. Cell 1 is the display-name
        /// column, and the card is positioned against the grid after it is shown.
        /// </summary>
        private void ParticipantsDataGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The participant's card opens beside the list.
            if (e.RowIndex < 0) return;
            var card = new FloatingForm(Convert.ToString(participantsDataGridView.Rows[e.RowIndex].Cells[1].Value), Program.vidyoClientAPI.ownRoom, this);
            card.Show();
            card.SetPosition(participantsDataGridView);
        }

        /// <summary>
        /// Marshals itself to the UI thread when needed. It then puts MyDetails in the status cell
        /// of the first row whose name equals display_Name and stops there.
        /// </summary>
        private void SetMyName()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(SetMyName));
                    return;
                }
                var index = 0;
                while (index < participantsDataGridView.Rows.Count)
                {
                    if (participantsDataGridView.Rows[index].Cells[this.displayNameTextBoxColumn.Index].Value
                        .ToString() == display_Name)
                    {
                        participantsDataGridView.Rows[index].Cells[statusDataGridViewImageColumn2.Index].Value =
                            Resources.MyDetails;
                        return;
                    }
                    index += 1;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Logs the count and queues the label text on the UI thread. The count is shown exactly as
        /// received.
        /// </summary>
        public void WaitingList(string count)
        {
            try
            {
                LogManager.Log(LogSender.MEDIAEVENT,
                    "HandCountCallBackFromXmlParser called with count:" + count, LogType.INFO,
                    LoggedFor.CONFERENCE);
                BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        HandRiselbl.Text = Program.Lang("WAITING_LIST") + " : " + count;
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception exception)
                    {
                        Program.HandleException(exception);
                    }
                }));
                LogManager.Log(LogSender.MEDIAEVENT,
                    "HandCountCallBackFromXmlParser Occured", LogType.INFO, LoggedFor.CONFERENCE);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Sets the button text from the hand state. DEFAULT and Lowered show the raise text,
        /// Raised shows the lower text, and any other value leaves the text unchanged. The control
        /// is touched directly, so callers must be on the UI thread.
        /// </summary>
        public void RefreshHandRiseStatus()
        {
            switch (handStatus)
            {
                case HandStatus.DEFAULT:
                    handRiseButton.Text = "  " + Program.Lang("RAISE_HAND");
                    break;
                case HandStatus.Lowered:
                    handRiseButton.Text = "  " + Program.Lang("RAISE_HAND");
                    break;
                case HandStatus.Raised:
                    handRiseButton.Text = "  " + Program.Lang("LOWER_HAND");
                    break;
            }
            // The button is enabled only while the conference form's mic button is disabled.
            SetHandRiseButtonAbility(!Program.conferenceForm.micButton.Enabled);
        }

        /// <summary>
        /// Shows a 3000 ms pop-up for the stored audio state, reduced to a quarter of its height.
        /// </summary>
        public void NotifyMessage()
        {
            switch (audioStatus)
            {
                case AudioStatus.mute:
                    var notifyForm = MessageForm.PopUp(Program.Lang("MIC_DISABLE"), 3000);
                    notifyForm.Height = notifyForm.Height / 4;
                    notifyForm.Show();
                    return;
                case AudioStatus.unmute:
                    var notifyForm1 = MessageForm.PopUp(Program.Lang("MIC_ENABLE"), 3000);
                    notifyForm1.Height = notifyForm1.Height / 4;
                    notifyForm1.Show();
                    break;
            }
        }

        /// <summary>
        /// Picks a localized message from the permission and the flag, then shows it for 2000 ms at
        /// a quarter of its height. For example, MuteAll with true shows PERMISSION_MUTE_ALL.
        /// </summary>
        public void ShowPermissionMessage(ParticipantPermission participantPermission, bool value)
        {
            try
            {
                var message = string.Empty;
                switch (participantPermission)
                {
                    case ParticipantPermission.Unmute:
                        message = value
                            ? Program.Lang("MIC_ENABLE")
                            : Program.Lang("MIC_DISABLE");
                        break;
                    case ParticipantPermission.MuteAll:
                        message = Program.Lang(value
                            ? "PERMISSION_MUTE_ALL"
                            : "PERMISSION_UNMUTE_ALL");
                        break;
                    case ParticipantPermission.ScreenSharing:
                        message =
                            Program.Lang(value
                                ? "PERMISSION_SCREEN_SHARING"
                                : "PERMISSION_SCREEN_SHARING_DISABLE");
                        break;
                    case ParticipantPermission.WhiteBoard:
                        message =
                            Program.Lang(value
                                ? "PERMISSION_WHITE_BOARD"
                                : "PERMISSION_WHITE_BOARD_DISABLE");
                        break;
                }
                // Permissions not handled by the switch leave the message empty, so no pop-up
                // appears.
                if (message.Equals(string.Empty)) return;
                var notifyForm1 = MessageForm.PopUp(message, 2000);
                notifyForm1.Height = notifyForm1.Height / 4;
                notifyForm1.Show();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Toggles the hand by sending HAND_RAISE or HAND_LOWER as a private message to the owner's
        /// identity, then updates the button text and the state. If ownerName or that identity is
        /// empty, it shows HAND_RISE_ERROR instead.
        /// </summary>
        private void HandRiseButtonClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ownerName))
            {
                handNotifier = MainForm.Identity(GlobalConstants.Tenant, ownerName);
                if (!string.IsNullOrEmpty(handNotifier))
                {
                    // DEFAULT and Lowered both raise the hand, and Raised lowers it. Any other
                    // state does nothing and returns.
                    switch (handStatus)
                    {
                        case HandStatus.DEFAULT:
                        case HandStatus.Lowered:
                            LogManager.Log(LogSender.MEDIAEVENT,
                                CacheManager.GetMyVidyoUserName() + " raised hand",
                                LogType.INFO, LoggedFor.CONFERENCE);
                            handRiseButton.Text = "  " + Program.Lang("LOWER_HAND");
                            Program.vidyoClientAPI.SendPrivateMessage(handNotifier, "HAND_RAISE");
                            SetMyHandStaus(HandStatus.Raised);
                            break;
                        case HandStatus.Raised:
                            LogManager.Log(LogSender.MEDIAEVENT,
                                CacheManager.GetMyVidyoUserName() + " lowered hand", LogType.INFO, LoggedFor.CONFERENCE);
                            handRiseButton.Text = "  " + Program.Lang("RAISE_HAND");
                            Program.vidyoClientAPI.SendPrivateMessage(handNotifier, "HAND_LOWER");
                            SetMyHandStaus(HandStatus.Lowered);
                            break;
                    }
                    return;
                }
                MessageBox.Show(Program.Lang("HAND_RISE_ERROR"));
                return;
            }
            MessageBox.Show(Program.Lang("HAND_RISE_ERROR"));
        }

        public void SetAudioState(AudioStatus audioStatus)
        {
            this.audioStatus = audioStatus;
        }

        /// <summary>
        /// Exceptions from setting Enabled, such as a cross-thread call, go to Program's handlers
        /// instead of reaching the caller.
        /// </summary>
        public void SetHandRiseButtonAbility(bool enabled)
        {
            try
            {
                handRiseButton.Enabled = enabled;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Handles clicks on both the sort icon and the header label. It widens the menu to span
        /// the icon, the header and 2 px, makes it three check boxes tall, and shows it 2 px below
        /// the icon, opening down and to the left.
        /// </summary>
        private void ContextMenuStripOpening(object sender, EventArgs e)
        {
            Point p = Point.Empty;
            try
            {
                p = new Point(0, videoPanel.Height + 2);
                ContextMenuStrip.Width = videoPanel.Width + HeaderLabel.Width + 2;
                ContextMenuStrip.Height = displayNameCheckBox.Height * 3;
                ContextMenuStrip.Show(videoPanel, p, ToolStripDropDownDirection.BelowLeft);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Recolors every cell of the first row whose name cell equals displayName. White with the
        /// theme selection color means the participant has a stream; grey means no stream. The cell
        /// mouse-enter handler compares against the same grey, so both places must change together.
        /// </summary>
        public void SetAsNoStream(string displayName, bool hasStream)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                try
                {
                    var index = 0;
                    while (index < participantsDataGridView.Rows.Count)
                    {
                        // string.Equals(object) is true only when the cell value is a string with
                        // the same characters.
                        if (displayName.Equals(participantsDataGridView.Rows[index].Cells[1].Value))
                        {
                            var cellIndex = 0;
                            while (cellIndex < participantsDataGridView.Rows[index].Cells.Count)
                            {
                                var style = participantsDataGridView.Rows[index].Cells[cellIndex].Style;
                                if (hasStream)
                                {
                                    style.BackColor = Color.White;
                                    style.SelectionBackColor = Theme.Current.PrimaryColor;
                                }
                                else
                                {
                                    style.BackColor = Color.FromArgb(232, 234, 232);
                                    style.SelectionBackColor = Color.FromArgb(200, 202, 200);
                                }
                                // The style object is assigned back so the grid applies it to that
                                // cell.
                                participantsDataGridView.Rows[index].Cells[cellIndex].Style = style;
                                cellIndex += 1;
                            }
                            return;
                        }
                        index += 1;
                    }
                }
                catch (ThreadAbortException)
                {
                    Program.HandleThreadException(false);
                }
                catch (Exception exception)
                {
                    Program.HandleException(exception);
                }
            }));
        }

        /// <summary>
        /// Column 0, the user icon, gets no tooltip. Other cells show "No stream" on grey rows and
        /// the participant's name otherwise.
        /// </summary>
        private void ParticipantsDataGridViewCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (participantsDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor ==
                            Color.FromArgb(232, 234, 232))
                        {
                            toolTip.SetToolTip(participantsDataGridView, "No stream");
                        }
                        else
                        {
                            toolTip.SetToolTip(participantsDataGridView,
                                Convert.ToString(
                                    participantsDataGridView.Rows[e.RowIndex].Cells[1].Value));
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        private void ParticipantsDataGridViewCellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clears every tooltip when the pointer leaves any data cell.
                if (e.ColumnIndex >= 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        toolTip.RemoveAll();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        public void OnConferenceStarted()
        {
        }

        /// <summary>
        /// Resets the sort to display name for the next conference and stops the manager's virtual
        /// participant requests. It does nothing when MeetingType returns 5 or no handle exists.
        /// </summary>
        public void OnConferenceEnded()
        {
            if (!IsHandleCreated) return;
            if ((int) XmlParameters.MeetingType() == 5) return;

            // The check boxes and label are reset on the UI thread later, while the sort field is
            // reset at once on the calling thread.
            BeginInvoke(new MethodInvoker(delegate
            {
                // When hand-raise sorting was active, this goes through CheckBoxCheckedChanged and
                // queues one more sort.
                displayNameCheckBox.Checked = true;
                hadsriseCheckBox.Checked = false;
                HandRiselbl.Text = Program.Lang("WAITING_LIST") + " : 0";
            }));
            sortParticipant = SortParticipant.DisplayName;
            _manager.StopRequestingVirtualParticipants();
        }

        public void OnConferenceEnding()
        {
        }

        public void OnParticipantsChanged(string[] participants)
        {
            RefreshParticipants(participants);
        }

        public string GetName()
        {
            return Name;
        }

        /// <summary>
        /// Observer callback. The waiting count is shown first, then the name is assigned. The
        /// first non-empty name triggers the STATUS message in the ownerName setter.
        /// </summary>
        public void OnHandCount(string count, string displayName)
        {
            try
            {
                WaitingList(count);
                ownerName = displayName;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// The engine's id for the local participant, set when a conference becomes active.
        /// </summary>
        public static string ParticipantID { get; set; }

        /// <summary>
        /// Empty until SetArrivalOrderInSingleScreen stores a name.
        /// </summary>
        private string arrivalOrderInSingleScreen = string.Empty;

        /// <summary>
        /// The participant shown alone in the single-screen layout; empty when none is.
        /// </summary>
        public string GetArrivalOrderInSingleScreen()
        {
            return arrivalOrderInSingleScreen;
        }

        public void SetArrivalOrderInSingleScreen(string displayName)
        {
            arrivalOrderInSingleScreen = displayName;
        }

        /// <summary>
        /// The id of the room of the current conference.
        /// </summary>
        public string RoomKey
        {
            // Read from the cache on every access, so it follows the currently joined room.
            get { return CacheManager.GetJoinedRoomId(); }
        }

        public HandStatus GetHandStatus()
        {
            return handStatus;
        }

        /// <summary>
        /// Same effect as SetAudioStatus; both only store the value.
        /// </summary>
        public void SetMyAudioStatus(AudioStatus status)
        {
            SetAudioState(status);
        }

        public void SetAudioStatus(AudioStatus status)
        {
            SetAudioState(status);
        }

        /// <summary>
        /// The server muted the local microphone: the state is kept and the user is told.
        /// </summary>
        public void SetServerMuted()
        {
            // The state is stored first because NotifyMessage picks its text from audioStatus.
            SetAudioState(AudioStatus.mute);
            NotifyMessage();
        }

        public void RefreshControls()
        {
            RefreshHandRiseStatus();
        }

        public void ReLoadDataSource()
        {
            // If no list has arrived yet, savedParticipants is null and RefreshParticipants
            // returns without doing anything.
            RefreshParticipants(savedParticipants);
        }

        /// <summary>
        /// A hand can be raised only while the own microphone is disabled.
        /// </summary>
        public void SetMicrophoneButtonEnabled(bool enabled)
        {
            SetHandRiseButtonAbility(!enabled);
        }

        public void SetSpeakRequestEnabled(bool enabled)
        {
            // Unlike SetMicrophoneButtonEnabled, this passes the flag through unchanged. Whichever
            // of the two is called last decides the button's state.
            SetHandRiseButtonAbility(enabled);
        }

        public void SetPermission(ParticipantPermission participantPermission, bool value)
        {
            ShowPermissionMessage(participantPermission, value);
        }

        /// <summary>
        /// The host raised (HandsOn) or lowered (HandsOff) the local user's hand.
        /// </summary>
        public void StatusButtonClick(HandStatus status)
        {
            // Only HandsOn maps to Raised; every other status becomes Lowered.
            // RefreshHandRiseStatus then updates the button text and whether it is enabled.
            SetMyHandStaus(status == HandStatus.HandsOn ? HandStatus.Raised : HandStatus.Lowered);
            RefreshHandRiseStatus();
        }

        /// <summary>
        /// Shows the result of a vote that the participant displayName sent.
        /// </summary>
        public void SetVoteResult(string result, string displayName)
        {
            // Shown for 5000 ms at full height, unlike the quarter-height pop-ups above.
            var notifyForm = MessageForm.PopUp(displayName + ": " + result, 5000);
            notifyForm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whether or not disposing is true, so the manager stops calling into this
            // control.
            global::VidyoClientAPI.VidyoManager.GetInstance().RemoveObserver(this);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table has ten rows: 40 px for the button and waiting label, two 1 px lines
        /// around the 30 px sort header, the grid in the 100 percent row, and five 20 px rows below
        /// it. The roll-call button occupies rows 5 and 6. The grid's three columns are the icon,
        /// the name that fills the width, and a 30 px status image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.participantsDataGridView = new System.Windows.Forms.DataGridView();
            this.imageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.displayNameTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.HandRiselbl = new System.Windows.Forms.Label();
            this.GobackTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.LABELPanel = new System.Windows.Forms.Panel();
            this.handRiseButton = new GreenButton();
            this.firstListLabelPanel = new System.Windows.Forms.Panel();
            this.titlePanel = new System.Windows.Forms.TableLayoutPanel();
            this.videoPanel = new System.Windows.Forms.PictureBox();
            this.HeaderLabel = new CustomLabel();
            this.HeadePanel = new System.Windows.Forms.Panel();
            this.numberOfParticipantsLabel = new CustomLabel();
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.participantsDataGridView)).BeginInit();
            this.GobackTableLayoutPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // participantsDataGridView
            // 
            this.participantsDataGridView.AllowUserToAddRows = false;
            this.participantsDataGridView.AllowUserToDeleteRows = false;
            this.participantsDataGridView.AllowUserToResizeColumns = false;
            this.participantsDataGridView.AllowUserToResizeRows = false;
            this.participantsDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.participantsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.participantsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.participantsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.participantsDataGridView.ColumnHeadersVisible = false;
            this.participantsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imageDataGridViewImageColumn,
            this.displayNameTextBoxColumn,
            this.statusDataGridViewImageColumn2});
            this.GobackTableLayoutPanel.SetColumnSpan(this.participantsDataGridView, 2);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.participantsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.participantsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.participantsDataGridView.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.participantsDataGridView.Location = new System.Drawing.Point(0, 73);
            this.participantsDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.participantsDataGridView.MultiSelect = false;
            this.participantsDataGridView.Name = "participantsDataGridView";
            this.participantsDataGridView.ReadOnly = true;
            this.participantsDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.participantsDataGridView.RowHeadersVisible = false;
            this.participantsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.participantsDataGridView.Size = new System.Drawing.Size(355, 491);
            this.participantsDataGridView.TabIndex = 1;
            this.participantsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParticipantsDataGridViewCellDoubleClick);
            this.participantsDataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParticipantsDataGridViewCellMouseEnter);
            this.participantsDataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParticipantsDataGridViewCellMouseLeave);
            // 
            // imageDataGridViewImageColumn
            // 
            this.imageDataGridViewImageColumn.HeaderText = "imageDataGridViewImageColumn";
            this.imageDataGridViewImageColumn.Name = "imageDataGridViewImageColumn";
            this.imageDataGridViewImageColumn.ReadOnly = true;
            this.imageDataGridViewImageColumn.Width = 40;
            // 
            // displayNameTextBoxColumn
            // 
            this.displayNameTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.displayNameTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.displayNameTextBoxColumn.HeaderText = "DisplayName";
            this.displayNameTextBoxColumn.Name = "DisplayName";
            this.displayNameTextBoxColumn.ReadOnly = true;
            // 
            // statusDataGridViewImageColumn2
            // 
            this.statusDataGridViewImageColumn2.HeaderText = "Status";
            this.statusDataGridViewImageColumn2.MinimumWidth = 30;
            this.statusDataGridViewImageColumn2.Name = "Status";
            this.statusDataGridViewImageColumn2.ReadOnly = true;
            this.statusDataGridViewImageColumn2.Width = 30;
            // 
            // HandRiselbl
            // 
            this.HandRiselbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HandRiselbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HandRiselbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HandRiselbl.Location = new System.Drawing.Point(177, 0);
            this.HandRiselbl.Margin = new System.Windows.Forms.Padding(0);
            this.HandRiselbl.Name = "HandRiselbl";
            this.HandRiselbl.Size = new System.Drawing.Size(178, 40);
            this.HandRiselbl.TabIndex = 2;
            this.HandRiselbl.Text = "0";
            this.HandRiselbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GobackTableLayoutPanel
            // 
            this.GobackTableLayoutPanel.ColumnCount = 2;
            this.GobackTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.GobackTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.GobackTableLayoutPanel.Controls.Add(this.LABELPanel, 0, 1);
            this.GobackTableLayoutPanel.Controls.Add(this.HandRiselbl, 0, 0);
            this.GobackTableLayoutPanel.Controls.Add(this.participantsDataGridView, 0, 4);
            this.GobackTableLayoutPanel.Controls.Add(this.handRiseButton, 1, 0);
            this.GobackTableLayoutPanel.Controls.Add(this.firstListLabelPanel, 0, 3);
            this.GobackTableLayoutPanel.Controls.Add(this.titlePanel, 0, 2);
            this.GobackTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GobackTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.GobackTableLayoutPanel.Name = "GobackTableLayoutPanel";
            this.GobackTableLayoutPanel.RowCount = 10;
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.GobackTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.GobackTableLayoutPanel.Size = new System.Drawing.Size(355, 664);
            this.GobackTableLayoutPanel.TabIndex = 0;
            // 
            // LABELPanel
            // 
            this.LABELPanel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.GobackTableLayoutPanel.SetColumnSpan(this.LABELPanel, 2);
            this.LABELPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LABELPanel.Location = new System.Drawing.Point(0, 40);
            this.LABELPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LABELPanel.Name = "LABELPanel";
            this.LABELPanel.Size = new System.Drawing.Size(355, 1);
            this.LABELPanel.TabIndex = 5;
            // 
            // handRiseButton
            // 
            this.handRiseButton.BackColor = System.Drawing.Color.FromArgb(76, 175, 80);
            this.handRiseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.handRiseButton.BorderRadius = 4;
            this.handRiseButton.Corners = ((uint)(15));
            this.handRiseButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.handRiseButton.Enabled = true;
            this.handRiseButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.handRiseButton.FlatAppearance.BorderSize = 0;
            this.handRiseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.handRiseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.handRiseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.handRiseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.handRiseButton.ForeColor = System.Drawing.Color.White;
            this.handRiseButton.Image = global::Minolor.Properties.Resources.RaiseHand;
            this.handRiseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.handRiseButton.Location = new System.Drawing.Point(5, 5);
            this.handRiseButton.Margin = new System.Windows.Forms.Padding(5);
            this.handRiseButton.Name = "handRiseButton";
            this.handRiseButton.Size = new System.Drawing.Size(167, 30);
            this.handRiseButton.TabIndex = 0;
            this.handRiseButton.Text = "handRiseButton";
            this.handRiseButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.handRiseButton.UseVisualStyleBackColor = false;
            this.handRiseButton.Click += new System.EventHandler(this.HandRiseButtonClick);
            // 
            // firstListLabelPanel
            // 
            this.firstListLabelPanel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.GobackTableLayoutPanel.SetColumnSpan(this.firstListLabelPanel, 2);
            this.firstListLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstListLabelPanel.Location = new System.Drawing.Point(0, 71);
            this.firstListLabelPanel.Margin = new System.Windows.Forms.Padding(0);
            this.firstListLabelPanel.Name = "firstListLabelPanel";
            this.firstListLabelPanel.Size = new System.Drawing.Size(355, 1);
            this.firstListLabelPanel.TabIndex = 4;
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = Theme.Current.SecondaryColor;
            this.titlePanel.ColumnCount = 4;
            this.GobackTableLayoutPanel.SetColumnSpan(this.titlePanel, 2);
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.titlePanel.Controls.Add(this.videoPanel, 0, 0);
            this.titlePanel.Controls.Add(this.HeaderLabel, 1, 0);
            this.titlePanel.Controls.Add(this.HeadePanel, 2, 0);
            this.titlePanel.Controls.Add(this.numberOfParticipantsLabel, 3, 0);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanel.Location = new System.Drawing.Point(0, 41);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.titlePanel.RowCount = 1;
            this.titlePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titlePanel.Size = new System.Drawing.Size(355, 30);
            this.titlePanel.TabIndex = 6;
            // 
            // videoPanel
            // 
            this.videoPanel.BackgroundImage = global::Minolor.Properties.Resources.Sort;
            this.videoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.videoPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.videoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoPanel.Location = new System.Drawing.Point(325, 3);
            this.videoPanel.Name = "videoPanel";
            this.videoPanel.Size = new System.Drawing.Size(27, 24);
            this.videoPanel.TabIndex = 3;
            this.videoPanel.TabStop = false;
            this.videoPanel.Click += new System.EventHandler(this.ContextMenuStripOpening);
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.BackColor = Theme.Current.SecondaryColor;
            this.HeaderLabel.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.HeaderLabel.BottomLineColor = Theme.Current.PrimaryColor;
            this.HeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderLabel.ForeColor = Theme.Current.TextColor;
            this.HeaderLabel.HoverBackColor = System.Drawing.Color.Empty;
            this.HeaderLabel.HoverForeColor = System.Drawing.Color.Empty;
            this.HeaderLabel.Location = new System.Drawing.Point(128, 0);
            this.HeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(194, 30);
            this.HeaderLabel.TabIndex = 4;
            this.HeaderLabel.Text = "HeaderLabel";
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HeaderLabel.Click += new System.EventHandler(this.ContextMenuStripOpening);
            // 
            // HeadePanel
            // 
            this.HeadePanel.BackColor = System.Drawing.Color.Transparent;
            this.HeadePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeadePanel.Location = new System.Drawing.Point(127, 0);
            this.HeadePanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeadePanel.Name = "HeadePanel";
            this.HeadePanel.Size = new System.Drawing.Size(1, 30);
            this.HeadePanel.TabIndex = 5;
            // 
            // numberOfParticipantsLabel
            // 
            this.numberOfParticipantsLabel.BackColor = Theme.Current.SecondaryColor;
            this.numberOfParticipantsLabel.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.numberOfParticipantsLabel.BottomLineColor = Theme.Current.PrimaryColor;
            this.numberOfParticipantsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfParticipantsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfParticipantsLabel.HoverBackColor = System.Drawing.Color.Empty;
            this.numberOfParticipantsLabel.HoverForeColor = System.Drawing.Color.Empty;
            this.numberOfParticipantsLabel.Location = new System.Drawing.Point(0, 0);
            this.numberOfParticipantsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.numberOfParticipantsLabel.Name = "numberOfParticipantsLabel";
            this.numberOfParticipantsLabel.Size = new System.Drawing.Size(127, 30);
            this.numberOfParticipantsLabel.TabIndex = 6;
            this.numberOfParticipantsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.AutoSize = false;
            this.ContextMenuStrip.BackColor = Theme.Current.PrimaryColor;
            this.ContextMenuStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStrip.ForeColor = Theme.Current.TextColor;
            this.ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ContextMenuStrip.Name = "ContextMenuStrip";
            this.ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ContextMenuStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ContextMenuStrip.ShowImageMargin = false;
            this.ContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // ParticipantsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GobackTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "ParticipantsPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(355, 664);
            ((System.ComponentModel.ISupportInitialize)(this.participantsDataGridView)).EndInit();
            this.GobackTableLayoutPanel.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.videoPanel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
