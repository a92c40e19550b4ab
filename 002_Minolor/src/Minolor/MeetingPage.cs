/*
 * Shows a meeting screen with two tabs: the current room, shown by OwnRoom, and the room list,
 * shown by RoomList. Two radio buttons drawn as flat buttons choose between them, and only those
 * buttons and code ever change the tab. PageManager's static events, the ConferenceFormSizeManager
 * singleton and VidyoManager's observer calls drive the page from outside, and any of them may
 * arrive off the UI thread, so handlers marshal onto it first. Each switch starts the UI update
 * timer of the child being shown and stops the other. The lock button stays hidden until
 * VidyoManager reports a started conference.
 */
using Minolor.Business.FormSizeManagers;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Pages.MeetingSubpages;
using MinolorClient;
using MinolorClient.Managers;
using MinolorClient.Page;
using MinolorClient.Page.PageEventArgs;
using static MinolorClient.Page.PageEnums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VidyoClientAPI;
using VidyoClientAPI.VidyoObserver;

namespace Minolor
{
    /// <summary>
    /// Implements IVidyoConferenceObserver so that, once registered with VidyoManager in the
    /// constructor, it receives the OnConference… and OnParticipantsChanged calls.
    /// </summary>
    public class MeetingPage : UserControl, IVidyoConferenceObserver
    {
        /// <summary>
        /// Built in the constructor and docked into TabPageRoomList; later handlers call it without
        /// checking for null first.
        /// </summary>
        public RoomList roomList;
        /// <summary>
        /// Built in the constructor, docked into TabPageCurrentRoom and registered with
        /// VidyoManager; Dispose unregisters it.
        /// </summary>
        public OwnRoom ownRoom;

        /// <summary>
        /// The MainPage given to the constructor, which is also passed to both child pages.
        /// </summary>
        MainPage parentPage;
        /// <summary>
        /// Set to PageManager's joining type when a conference becomes active and reset to None
        /// when it ends.
        /// </summary>
        JoinigConfrenceType JoinigConfrenceType;
        /// <summary>
        /// Singleton whose FormStateChangedEventHandler updates the lock button text; the lock
        /// button's click calls its ChangeFormState.
        /// </summary>
        ConferenceFormSizeManager conferenceFormSizeManager;

        private IContainer components;
        private RadioButton CurrentRoomButton;
        private TabPage TabPageRoomList;
        private TabPage TabPageCurrentRoom;
        public RadioButton RoomsListButton;
        /// <summary>
        /// Its tabs are selected only from code, in ChangeChildPageCallback and
        /// ExitFromParticipantPageCallback.
        /// </summary>
        internal MeetingTabControl TabControlMeetingPage;
        private TableLayoutPanel MainTableLayoutPanel;
        private GreenButton MeetingLockButton;

        /// <summary>
        /// InitializeComponent must run first, because every later line uses controls it creates.
        /// The catch blocks follow a pattern used in every method here: Thread.ResetAbort cancels
        /// an abort of the current thread, and any other exception goes to Program.HandleException.
        /// A failure part way through therefore leaves a partly wired page instead of throwing to
        /// the caller.
        /// </summary>
        public MeetingPage(MainPage mainPage)
        {
            try
            {
                InitializeComponent();

                this.parentPage = mainPage;

                // Replaces the designer's placeholder text with the string Program.Lang returns
                // for this key.
                CurrentRoomButton.Text = Program.Lang("CurrentRoomButton_Text");
                this.RoomsListButton.Text = Program.Lang("RoomsListButton_Text");

                this.Dock = DockStyle.Fill;

                // Both children get this page and the MainPage, so they can call back into either.
                this.roomList = new RoomList(this, mainPage);
                this.roomList.Dock = DockStyle.Fill;
                if (ownRoom != null) VidyoManager.GetInstance().RemoveObserver(ownRoom);
                this.ownRoom = new OwnRoom(this, mainPage);
                this.ownRoom.Dock = DockStyle.Fill;

                // OwnRoom and this page (for its lock button) receive conference notifications; RoomList is not registered as an
                // observer.
                VidyoManager.GetInstance().AddObserver(ownRoom);
                VidyoManager.GetInstance().AddObserver(this);

                // Current room goes in the first tab, which is the one the designer selects
                // (SelectedIndex 0), matching CurrentRoomButton starting checked.
                this.TabPageCurrentRoom.Controls.Add(ownRoom);
                this.TabPageRoomList.Controls.Add(roomList);


                // These static events can be raised from any thread, which is why each handler
                // below checks InvokeRequired.
                PageManager.ConferenceActiveEventHandler += new EventHandler(ConferenceActiveCallback);
                PageManager.ConferenceEndEventHandler += new EventHandler(ConferenceEndCallback);

                PageManager.ChangeChildPageEventHandler += new EventHandler<MinolorClient.Page.PageEventArgs.ChildPageEventArgs>(ChangeChildPageCallback);

                PageManager.LockMeetingPageEventHandler += new EventHandler(LockPageCallback);
                PageManager.UnLockMeetingPageEventHandler += new EventHandler(UnLockPageCallback);

                PageManager.ExitFromParticipantPagEventHandler += new EventHandler(ExitFromParticipantPageCallback);


                conferenceFormSizeManager = ConferenceFormSizeManager.GetInstance();
                // The singleton raises this for every page; OnlineFormStatechangedCallback filters
                // by page name.
                conferenceFormSizeManager.FormStateChangedEventHandler += new EventHandler<FormSizeEventArgs>(OnlineFormStatechangedCallback);

                // Hidden here even though the designer made it visible; only OnConferenceStarted
                // shows it again.
                MeetingLockButton.Visible = false;
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #region Disposement
        protected override void Dispose(bool disposing)
        {

            // Undoes the AddObserver call made in the constructor, so the shared VidyoManager
            // stops notifying this page and its OwnRoom. It runs before the disposing check, so it also
            // happens when Dispose is called with disposing false.
            if (ownRoom != null) VidyoManager.GetInstance().RemoveObserver(ownRoom);
            VidyoManager.GetInstance().RemoveObserver(this);

            // Only the managed container is disposed on the disposing path; base.Dispose then
            // releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Page Timer Setting

        /// <summary>
        /// Stops the timer of whichever child is showing, judged only by RoomsListButton: if it is
        /// not checked, OwnRoom is treated as visible. It is paired with AfterShow, which starts
        /// that same timer.
        /// </summary>
        public void BeforeHide()
        {
            try
            {
                if (RoomsListButton.Checked)
                {
                    this.roomList.StopUpdateUITimer();
                }
                else
                {
                    this.ownRoom.StopUpdateUITimer();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Mirror of BeforeHide: the same Checked test picks whose timer restarts, so the page
        /// resumes on the child it showed before.
        /// </summary>
        public void AfterShow()
        {
            try
            {
                if (RoomsListButton.Checked)
                {
                    this.roomList.StartUpdateUITimer();
                }
                else
                {
                    this.ownRoom.StartUpdateUITimer();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Hover highlight applies only to an unchecked button, so the checked one keeps the white
        /// text ChangeChildPageCallback gave it.
        /// </summary>
        private void CurrentRoomButton_MouseEnter(object sender, EventArgs e)
        {
            if (!CurrentRoomButton.Checked) CurrentRoomButton.ForeColor = Properties.Settings.Default.HighlightColor;
        }

        private void RoomsListButton_MouseEnter(object sender, EventArgs e)
        {
            if (!RoomsListButton.Checked) RoomsListButton.ForeColor = Properties.Settings.Default.HighlightColor;
        }

        /// <summary>
        /// Restores the normal text color on leave, again only for an unchecked button.
        /// </summary>
        private void CurrentRoomButton_MouseLeave(object sender, EventArgs e)
        {
            if (!CurrentRoomButton.Checked) CurrentRoomButton.ForeColor = Properties.Settings.Default.TextColor;
        }

        private void RoomsListButton_MouseLeave(object sender, EventArgs e)
        {
            if (!RoomsListButton.Checked) RoomsListButton.ForeColor = Properties.Settings.Default.TextColor;
        }

        #region Page Manager Callback

        /// <summary>
        /// Uses BeginInvoke rather than Invoke, so the thread raising the event does not wait for
        /// the UI update. It shows both buttons again and forgets the joining type.
        /// </summary>
        private void ConferenceEndCallback(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => ConferenceEndCallback(sender, e)));
            }
            else
            {
                try
                {
                    this.RoomsListButton.Visible = true;
                    this.CurrentRoomButton.Visible = true;

                    LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshRoomsListMessageLog, LogType.Info, LoggedFor.Programmer);
                    this.JoinigConfrenceType = JoinigConfrenceType.None;
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    Program.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Invoke blocks the raising thread until the UI thread has run this. The switch hides the
        /// room list button for OwnRoom, OthersRoom and InvitedToOthersRoomByDirectCall, and each
        /// case logs a different message. Any other value, such as DirectCall, leaves visibility
        /// unchanged.
        /// </summary>
        private void ConferenceActiveCallback(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => ConferenceActiveCallback(sender, e)));
                }
                else
                {
                    switch (PageManager.GetJoinigConfrenceType())
                    {
                        case JoinigConfrenceType.OwnRoom:
                            this.RoomsListButton.Visible = false;
                            this.CurrentRoomButton.Visible = true;

                            LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshCurrentRoomMessageLog, LogType.Info, LoggedFor.Programmer);
                            break;
                        case JoinigConfrenceType.OthersRoom:
                        case JoinigConfrenceType.InvitedToOthersRoomByDirectCall:
                            this.RoomsListButton.Visible = false;
                            this.CurrentRoomButton.Visible = true;

                            LogManager.Log(LogSender.GUI, MessageManager.GetInstance().ConnectToEventMessageLog, LogType.Info, LoggedFor.Programmer);
                            break;
                    }
                    // Stored for every joining type, including those the switch ignores, and read
                    // from PageManager again after the switch.
                    this.JoinigConfrenceType = PageManager.GetJoinigConfrenceType();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Same visibility rules as ConferenceActiveCallback, except that DirectCall also hides the
        /// room list button; it does not store the joining type.
        /// </summary>
        private void LockPageCallback(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => LockPageCallback(sender, e)));
                }
                else
                {
                    switch (PageManager.GetJoinigConfrenceType())
                    {
                        case JoinigConfrenceType.OwnRoom:
                            this.RoomsListButton.Visible = false;
                            this.CurrentRoomButton.Visible = true;

                            LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshCurrentRoomMessageLog, LogType.Info, LoggedFor.Programmer);
                            break;
                        case JoinigConfrenceType.OthersRoom:
                        case JoinigConfrenceType.InvitedToOthersRoomByDirectCall:
                        case JoinigConfrenceType.DirectCall:
                            this.RoomsListButton.Visible = false;
                            this.CurrentRoomButton.Visible = true;

                            LogManager.Log(LogSender.GUI, MessageManager.GetInstance().ConnectToEventMessageLog, LogType.Info, LoggedFor.Programmer);
                            break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows both buttons for any lock status, with no check of the joining type.
        /// </summary>
        private void UnLockPageCallback(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => UnLockPageCallback(sender, e)));
                }
                else
                {
                    this.RoomsListButton.Visible = true;
                    this.CurrentRoomButton.Visible = true;

                    LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshRoomsListMessageLog, LogType.Info, LoggedFor.Programmer);
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Calls ChangeChildPageCallback directly on the UI thread with a null sender, which
        /// already runs on the click's thread and needs no Invoke. It then records OwnRoom as the
        /// current child in PageManager, after the UI has switched.
        /// </summary>
        void CurrentRoomButton_SelectedCallback(object sender, EventArgs e)
        {
            try
            {
                MinolorClient.Page.PageEventArgs.ChildPageEventArgs eventArgs = new MinolorClient.Page.PageEventArgs.ChildPageEventArgs();
                eventArgs.setValue(MinolorClient.Page.PageEnums.ChildPage.OwnRoom);
                ChangeChildPageCallback(null, eventArgs);
                PageManager.SetCurrentChildPage(MinolorClient.Page.PageEnums.ChildPage.OwnRoom);

            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void RoomsListButton_SelectedCallback(object sender, EventArgs e)
        {
            try
            {
                // The switch happens only when the lock status is anything other than Unlocked;
                // with Unlocked this handler changes neither the tab nor PageManager's current
                // child.
                if (PageManager.GetLockEventStatus() != LockEventType.Unlocked)
                {
                    MinolorClient.Page.PageEventArgs.ChildPageEventArgs eventArgs = new MinolorClient.Page.PageEventArgs.ChildPageEventArgs();
                    eventArgs.setValue(MinolorClient.Page.PageEnums.ChildPage.RoomList);
                    ChangeChildPageCallback(null, eventArgs);

                    PageManager.SetCurrentChildPage(MinolorClient.Page.PageEnums.ChildPage.RoomList);

                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns to the room list: stops OwnRoom's timer, starts RoomList's, slides its
        /// participant page back and reloads the rooms. Button colors and Checked states are left
        /// as they were.
        /// </summary>
        private void ExitFromParticipantPageCallback(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => ExitFromParticipantPageCallback(sender, e)));
                }
                else
                {
                    LogManager.Log(LogSender.GUI, MessageManager.GetInstance().ExitFromExternalEventLog, LogType.Info, LoggedFor.Programmer);

                    this.ownRoom.StopUpdateUITimer();
                    this.roomList.StartUpdateUITimer();
                    this.roomList.SlideBackParticipantPage();

                    if ((roomList != null))
                    {
                        this.roomList.LoadRooms();
                    }

                    // Posted with BeginInvoke, so the tab changes on a later pass of the message
                    // loop, after this handler returns.
                    this.BeginInvoke(new MethodInvoker(delegate { TabControlMeetingPage.SelectedTab = TabPageRoomList; }));
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Switches the visible child for three page values, and any other value does nothing. Each
        /// case logs, moves the running timer to the child being shown, selects its tab and
        /// restyles both buttons. OwnRoom and CurrentRoom share one branch. RoomList selects its
        /// tab at once, before RefreshRooms; the other two branches post the tab change with
        /// BeginInvoke.
        /// </summary>
        private void ChangeChildPageCallback(object sender, MinolorClient.Page.PageEventArgs.ChildPageEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => ChangeChildPageCallback(sender, e)));
                }
                else
                {
                    // The event args carry the page as a value that is cast back to ChildPage
                    // here.
                    ChildPage pageName = (ChildPage)e.getValue();
                    switch (pageName)
                    {
                        case ChildPage.OwnRoom:
                        case ChildPage.CurrentRoom:
                            {
                                LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshCurrentRoomMessageLog, LogType.Info, LoggedFor.Programmer);

                                this.CurrentRoomButton.ForeColor = Color.White;

                                roomList.StopUpdateUITimer();
                                // Timer order is stop then start, so at no point are both children
                                // updating.
                                ownRoom.StartUpdateUITimer();

                                this.BeginInvoke(new MethodInvoker(delegate { TabControlMeetingPage.SelectedTab = TabPageCurrentRoom; }));

                                // Checking this button unchecks RoomsListButton, because radio
                                // buttons in the same parent panel are mutually exclusive.
                                this.CurrentRoomButton.Checked = true;
                                // The active button keeps the highlight color on hover and press,
                                // and the inactive one gets the background color so hovering it
                                // causes no highlight flash.
                                this.CurrentRoomButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
                                this.CurrentRoomButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
                                this.CurrentRoomButton.ForeColor = Color.White;
                                this.RoomsListButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
                                this.RoomsListButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;
                                this.RoomsListButton.ForeColor = Properties.Settings.Default.TextColor;
                                break;
                            }
                        case ChildPage.RoomList:
                            {

                                LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshRoomsListMessageLog, LogType.Info, LoggedFor.Programmer);

                                this.RoomsListButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
                                this.RoomsListButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
                                this.RoomsListButton.ForeColor = Color.White;

                                roomList.StartUpdateUITimer();
                                ownRoom.StopUpdateUITimer();

                                // Selected synchronously so the room list tab is current before
                                // its rooms are refreshed.
                                TabControlMeetingPage.SelectedTab = TabPageRoomList;
                                if (roomList != null)
                                {
                                    roomList.RefreshRooms();
                                }

                                this.CurrentRoomButton.ForeColor = Properties.Settings.Default.TextColor;
                                this.CurrentRoomButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
                                this.CurrentRoomButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;
                                break;
                            }
                        // Same end state as RoomList, but it reloads the rooms with LoadRooms
                        // instead of refreshing them and posts the tab change with BeginInvoke.
                        case ChildPage.TempClosed:
                            {
                                LogManager.Log(LogSender.GUI, MessageManager.GetInstance().RefreshRoomsListMessageLog, LogType.Info, LoggedFor.Programmer);

                                ownRoom.StopUpdateUITimer();
                                roomList.StartUpdateUITimer();

                                if (roomList != null)
                                {
                                    roomList.LoadRooms();
                                }
                                this.BeginInvoke(new MethodInvoker(delegate { TabControlMeetingPage.SelectedTab = TabPageRoomList; }));

                                this.RoomsListButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
                                this.RoomsListButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
                                this.RoomsListButton.ForeColor = Color.White;
                                this.CurrentRoomButton.ForeColor = Properties.Settings.Default.TextColor;
                                this.CurrentRoomButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
                                this.CurrentRoomButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;
                                break;
                            }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Passes the active form's screen position to ChangeFormState. When no form of the
        /// application is active, Form.ActiveForm is null and the exception goes to
        /// Program.HandleException.
        /// </summary>
        private void MeetingLockButton_Click(object sender, EventArgs e)
        {
            try
            {
                conferenceFormSizeManager.ChangeFormState(new Point?(Form.ActiveForm.Location));
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// VidyoManager may call this off the UI thread; BeginInvoke on the button posts the change
        /// to the button's thread without waiting. If the button has no window handle yet,
        /// BeginInvoke throws and Program.HandleException receives it.
        /// </summary>
        public void OnConferenceStarted()
        {
            try
            {
                MeetingLockButton.BeginInvoke(new MethodInvoker(ShowMeetingLockButton));
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Posted the same way as OnConferenceStarted; the hide also resets the button text.
        /// </summary>
        public void OnConferenceEnded()
        {
            try
            {
                MeetingLockButton.BeginInvoke(new MethodInvoker(HideMeetingLockButton));
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Required by IVidyoConferenceObserver; this page does nothing while a conference is
        /// ending.
        /// </summary>
        public void OnConferenceEnding()
        {
        }

        /// <summary>
        /// Required by the interface; participant changes are not shown on this page.
        /// </summary>
        public void OnParticipantsChanged(string[] participants)
        {
        }

        /// <summary>
        /// Reacts only when e.PageName equals this control's Name, which InitializeComponent sets
        /// to "MeetingPage". IsLockWindowDisplayed true selects the "MeetingLockButton_Text_1" key;
        /// false selects "MeetingLockButton_Text", the same text HideMeetingLockButton restores.
        /// </summary>
        private void OnlineFormStatechangedCallback(object sender, FormSizeEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => OnlineFormStatechangedCallback(sender, e)));
                }
                else
                {
                    if (e.PageName == this.Name)
                    {
                        if (e.IsLockWindowDisplayed)
                        {
                            this.MeetingLockButton.ButtonText = Program.Lang("MeetingLockButton_Text_1");
                        }
                        else
                        {
                            this.MeetingLockButton.ButtonText = Program.Lang("MeetingLockButton_Text");
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #region Tools

        /// <summary>
        /// Returns the same Name that OnlineFormStatechangedCallback compares with
        /// FormSizeEventArgs.PageName.
        /// </summary>
        public string GetName()
        {
            return this.Name;
        }

        #endregion

        /// <summary>
        /// Builds the layout: a six-column table whose RightToLeft puts column 0, the current room
        /// button, at the right edge. At the design width of 803, the fixed columns take
        /// 150+150+150+10+10 = 470, leaving 333 for the percent column. Row 0 is 40 high for the
        /// buttons and row 2 is 5, so the tab control, spanning all six columns in row 1, gets
        /// 500-40-5 = 455.
        /// </summary>
        private void InitializeComponent()
        {
            this.CurrentRoomButton = new System.Windows.Forms.RadioButton();
            this.RoomsListButton = new System.Windows.Forms.RadioButton();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.TabControlMeetingPage = new MeetingTabControl();
            this.TabPageCurrentRoom = new System.Windows.Forms.TabPage();
            this.TabPageRoomList = new System.Windows.Forms.TabPage();
            this.MeetingLockButton = new GreenButton();
            this.MainTableLayoutPanel.SuspendLayout();
            this.TabControlMeetingPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentRoomButton
            // 
            this.CurrentRoomButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.CurrentRoomButton.BackColor = Properties.Settings.Default.BackgroundColor;
            this.CurrentRoomButton.Checked = true;
            this.CurrentRoomButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentRoomButton.FlatAppearance.BorderSize = 0;
            this.CurrentRoomButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.CurrentRoomButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.CurrentRoomButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.CurrentRoomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CurrentRoomButton.ForeColor = System.Drawing.Color.White;
            this.CurrentRoomButton.Location = new System.Drawing.Point(653, 0);
            this.CurrentRoomButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CurrentRoomButton.Name = "CurrentRoomButton";
            this.CurrentRoomButton.Size = new System.Drawing.Size(150, 40);
            this.CurrentRoomButton.TabIndex = 1;
            this.CurrentRoomButton.TabStop = true;
            this.CurrentRoomButton.Text = "CurrentRoomButton";
            this.CurrentRoomButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CurrentRoomButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CurrentRoomButton.UseVisualStyleBackColor = false;
            this.CurrentRoomButton.Click += new System.EventHandler(this.CurrentRoomButton_SelectedCallback);
            this.CurrentRoomButton.MouseEnter += new System.EventHandler(this.CurrentRoomButton_MouseEnter);
            this.CurrentRoomButton.MouseLeave += new System.EventHandler(this.CurrentRoomButton_MouseLeave);
            // 
            // RoomsListButton
            // 
            this.RoomsListButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.RoomsListButton.BackColor = Properties.Settings.Default.BackgroundColor;
            this.RoomsListButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RoomsListButton.FlatAppearance.BorderSize = 0;
            this.RoomsListButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.RoomsListButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.RoomsListButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.RoomsListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RoomsListButton.ForeColor = Properties.Settings.Default.TextColor;
            this.RoomsListButton.Location = new System.Drawing.Point(503, 0);
            this.RoomsListButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RoomsListButton.Name = "RoomsListButton";
            this.RoomsListButton.Size = new System.Drawing.Size(150, 40);
            this.RoomsListButton.TabIndex = 2;
            this.RoomsListButton.Text = "RoomsListButton";
            this.RoomsListButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RoomsListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RoomsListButton.UseVisualStyleBackColor = false;
            this.RoomsListButton.Click += new System.EventHandler(this.RoomsListButton_SelectedCallback);
            this.RoomsListButton.MouseEnter += new System.EventHandler(this.RoomsListButton_MouseEnter);
            this.RoomsListButton.MouseLeave += new System.EventHandler(this.RoomsListButton_MouseLeave);
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.ColumnCount = 6;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.MainTableLayoutPanel.Controls.Add(this.TabControlMeetingPage, 0, 1);
            this.MainTableLayoutPanel.Controls.Add(this.RoomsListButton, 1, 0);
            this.MainTableLayoutPanel.Controls.Add(this.CurrentRoomButton, 0, 0);
            this.MainTableLayoutPanel.Controls.Add(this.MeetingLockButton, 3, 0);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MainTableLayoutPanel.RowCount = 3;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(803, 500);
            this.MainTableLayoutPanel.TabIndex = 0;
            this.MainTableLayoutPanel.SetColumnSpan(this.TabControlMeetingPage, 6);
            // 
            // TabControlMeetingPage
            // 
            this.TabControlMeetingPage.Controls.Add(this.TabPageCurrentRoom);
            this.TabControlMeetingPage.Controls.Add(this.TabPageRoomList);
            this.TabControlMeetingPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMeetingPage.Location = new System.Drawing.Point(0, 40);
            this.TabControlMeetingPage.Margin = new System.Windows.Forms.Padding(0);
            this.TabControlMeetingPage.Name = "TabControlMeetingPage";
            this.TabControlMeetingPage.Padding = new System.Drawing.Point(0, 0);
            this.TabControlMeetingPage.SelectedIndex = 0;
            this.TabControlMeetingPage.Size = new System.Drawing.Size(803, 455);
            this.TabControlMeetingPage.TabIndex = 0;
            // 
            // TabPageCurrentRoom
            // 
            this.TabPageCurrentRoom.Location = new System.Drawing.Point(4, 22);
            this.TabPageCurrentRoom.Margin = new System.Windows.Forms.Padding(0);
            this.TabPageCurrentRoom.Name = "TabPageCurrentRoom";
            this.TabPageCurrentRoom.Size = new System.Drawing.Size(795, 429);
            this.TabPageCurrentRoom.TabIndex = 0;
            this.TabPageCurrentRoom.Text = "TabPageCurrentRoom";
            this.TabPageCurrentRoom.UseVisualStyleBackColor = true;
            // 
            // TabPageRoomList
            // 
            this.TabPageRoomList.Location = new System.Drawing.Point(4, 22);
            this.TabPageRoomList.Margin = new System.Windows.Forms.Padding(0);
            this.TabPageRoomList.Name = "TabPageRoomList";
            this.TabPageRoomList.Size = new System.Drawing.Size(795, 429);
            this.TabPageRoomList.TabIndex = 1;
            this.TabPageRoomList.Text = "TabPageRoomList";
            this.TabPageRoomList.UseVisualStyleBackColor = true;
            // 
            // MeetingLockButton
            // 
            this.MeetingLockButton.BackColor = System.Drawing.Color.FromArgb(46, 139, 87);
            this.MeetingLockButton.ButtonText = Program.Lang("MeetingLockButton_Text");
            this.MeetingLockButton.CornerRadius = 5;
            this.MeetingLockButton.Curvature = 0u;
            this.MeetingLockButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeetingLockButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MeetingLockButton.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold);
            this.MeetingLockButton.ForeColor = System.Drawing.Color.White;
            this.MeetingLockButton.Location = new System.Drawing.Point(193, 3);
            this.MeetingLockButton.Margin = new System.Windows.Forms.Padding(3);
            this.MeetingLockButton.Name = "MeetingLockButton";
            this.MeetingLockButton.Size = new System.Drawing.Size(144, 34);
            this.MeetingLockButton.TabIndex = 3;
            this.MeetingLockButton.UseVisualStyleBackColor = false;
            this.MeetingLockButton.Click += new System.EventHandler(this.MeetingLockButton_Click);
            // 
            // MeetingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MeetingPage";
            this.Size = new System.Drawing.Size(803, 500);
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.TabControlMeetingPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on the UI thread, posted by OnConferenceStarted.
        /// </summary>
        private void ShowMeetingLockButton()
        {
            try
            {
                MeetingLockButton.Visible = true;
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Besides hiding the button, it puts back the default text, so a later conference starts
        /// with the label shown when no lock window is displayed.
        /// </summary>
        private void HideMeetingLockButton()
        {
            try
            {
                MeetingLockButton.Visible = false;
                MeetingLockButton.ButtonText = Program.Lang("MeetingLockButton_Text");
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

    }
}
