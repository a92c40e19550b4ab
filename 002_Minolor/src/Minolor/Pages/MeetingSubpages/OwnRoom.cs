/*
 * Tracks the running conference's participants with their hand status and the queue of join
 * requests, and shows both in two lists. The observer callbacks and the public add, remove and set
 * methods change the shared dictionary and list under one lock, then call RefreshLists. A
 * one-second timer started by StartUpdateUITimer redraws the same way. Conference start and end
 * clear both collections. The invite and settings buttons first find the user's own room by owner
 * name through a room search and act only when one is found.
 */
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using VidyoClientAPI.VidyoObserver;

namespace Minolor.Pages.MeetingSubpages
{
    /// <summary>
    /// The meeting page's tab for the running conference: who is in it with their hand status,
    /// who asks to join (ring requests), and an invite button that opens the invite list over
    /// the tab. The lists are redrawn by a timer while the tab shows.
    /// </summary>
    public class OwnRoom : UserControl, IVidyoConferenceObserver
    {
        private readonly MeetingPage parentPage;
        private readonly MainPage mainPage;
        /// <summary>
        /// Keyed by display name. Its lock also guards ringRequests, so every read or write of
        /// either collection takes lock (participants).
        /// </summary>
        private readonly Dictionary<string, HandStatus> participants = new Dictionary<string, HandStatus>();
        /// <summary>
        /// Join requests in arrival order without duplicates. Index 0 is the oldest, which GetRing
        /// returns.
        /// </summary>
        private readonly List<string> ringRequests = new List<string>();
        /// <summary>
        /// The invite list currently laid over the table, or null after ShowPreviousPage.
        /// </summary>
        private InviteContactList invitePage;

        private System.Windows.Forms.Timer updateTimer;
        private TableLayoutPanel tableLayoutPanel;
        private Label participantsLabel;
        private ListView participantsList;
        private Label ringLabel;
        private ListBox ringList;
        private Button inviteButton;
        private Button settingsButton;

        /// <summary>
        /// The room of the running conference when it is the user's own room, else null.
        /// </summary>
        public Entity SelectedRoom { get; private set; }

        public OwnRoom(MeetingPage parent, MainPage mainPage)
        {
            try
            {
                InitializeComponent();
                this.parentPage = parent;
                this.mainPage = mainPage;
                participantsLabel.Text = Program.Lang("Participants");
                ringLabel.Text = Program.Lang("Join_Requests");
                inviteButton.Text = Program.Lang("Invite");
                settingsButton.Text = Program.Lang("CI_MinolorMeetingSettingsTitle");
                // The engine's join requests, hand states and the room control results reach
                // this page.
                Program.vidyoClientAPI.ownRoom = this;
                Program.roomControl.G = this;
                Program.controlConference.H = this;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #region Ring requests

        /// <summary>
        /// Someone asks to join the room; each name is listed once.
        /// </summary>
        public void AddRingRequest(string displayName)
        {
            lock (participants)
            {
                // Example: requests from A, then B, then A again leave [A, B].
                if (!ringRequests.Contains(displayName))
                    ringRequests.Add(displayName);
            }
            // RefreshLists is called after the lock is released. Its delegate takes the same lock
            // again when it runs.
            RefreshLists();
        }

        public void RemoveRingRequest(string displayName)
        {
            lock (participants)
            {
                // Removing a name that is not queued changes nothing, but the lists are still
                // redrawn.
                ringRequests.Remove(displayName);
            }
            RefreshLists();
        }

        /// <summary>
        /// The oldest pending join request, or null when there is none.
        /// </summary>
        public string GetRing()
        {
            lock (participants)
            {
                return ringRequests.Count > 0 ? ringRequests[0] : null;
            }
        }

        /// <summary>
        /// Drops all pending join requests.
        /// </summary>
        public void StopRing()
        {
            lock (participants)
            {
                ringRequests.Clear();
            }
            RefreshLists();
        }

        #endregion

        #region Participants

        /// <summary>
        /// The participant's name when they are in the conference, else null.
        /// </summary>
        public string FindParticipant(string displayName)
        {
            lock (participants)
            {
                // Returns the given string rather than a stored key, so it only reports presence.
                // A null name would throw ArgumentNullException from ContainsKey.
                return participants.ContainsKey(displayName) ? displayName : null;
            }
        }

        public void SetHandStatus(string displayName, HandStatus status)
        {
            lock (participants)
            {
                // The indexer adds the name if it is absent, so a status can be set for someone
                // the engine has not listed. The next OnParticipantsChanged drops that name unless
                // the engine names it.
                participants[displayName] = status;
            }
            RefreshLists();
        }

        #endregion

        #region Timer

        public void StartUpdateUITimer()
        {
            // Redraws at once so the tab is current before the first tick, one second later.
            RefreshLists();
            updateTimer.Enabled = true;
        }

        public void StopUpdateUITimer()
        {
            // This only stops the periodic redraw. The callbacks still change the collections and
            // still call RefreshLists.
            updateTimer.Enabled = false;
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            RefreshLists();
        }

        #endregion

        /// <summary>
        /// Closes the invite list opened from this tab and shows the tab again.
        /// </summary>
        public void ShowPreviousPage(InviteContactList page)
        {
            // The page is removed and disposed here, so callers must not use it afterwards.
            Controls.Remove(page);
            page.Dispose();
            invitePage = null;
            tableLayoutPanel.Visible = true;
        }

        private void InviteButton_Click(object sender, EventArgs e)
        {
            try
            {
                invitePage = new InviteContactList(this, mainPage);
                invitePage.Dock = DockStyle.Fill;
                // The table is hidden rather than removed, so ShowPreviousPage can show it again
                // unchanged.
                tableLayoutPanel.Visible = false;
                Controls.Add(invitePage);
                // Copied to a local so the search callback uses this page even if invitePage is
                // replaced or cleared before the search returns.
                InviteContactList page = invitePage;
                // ShownPage runs only after the search finds the user's room. If the user owns
                // none, the invite list stays open and ShownPage is never called.
                WithMyRoom(room => page.ShownPage(room.entityID, 0));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the settings of the room the user owns.
        /// </summary>
        private void SettingsButton_Click(object sender, EventArgs e)
        {
            WithMyRoom(room =>
            {
                RoomSettingsForm form = new RoomSettingsForm(room);
                Program.roomControl.K = form;
                form.Show();
            });
        }

        /// <summary>
        /// Finds the room the signed-in user owns through the room search, then runs action with it
        /// on the UI thread; nothing happens when the user owns no room.
        /// </summary>
        private void WithMyRoom(Action<Entity> action)
        {
            SearchUser.Instance.SearchRoom(delegate(List<Entity> rooms, TimeSpan time)
            {
                // A null result counts as no match. The first room whose owner equals the
                // signed-in entity's name is chosen.
                Entity room = rooms == null ? null : rooms.Find(r => r.owner == Program.myEntity.name);
                if (room != null)
                    Program.Invoke(this, () => action(room));
            }, 0, false);
        }

        #region IVidyoConferenceObserver

        public void OnConferenceStarted()
        {
            lock (participants)
            {
                // A new conference starts with no participants or requests from the previous one.
                participants.Clear();
                ringRequests.Clear();
            }
            // Set from the cached join type: joining the own room gives the user's own entity, and
            // any other type gives null.
            SelectedRoom = CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.OwnRoom ? Program.myEntity : null;
            RefreshLists();
        }

        public void OnConferenceEnded()
        {
            lock (participants)
            {
                participants.Clear();
                ringRequests.Clear();
            }
            SelectedRoom = null;
            RefreshLists();
        }

        public void OnConferenceEnding()
        {
        }

        /// <summary>
        /// The engine's participant list: newcomers start silent, those who left are dropped, the
        /// others keep their hand status.
        /// </summary>
        public void OnParticipantsChanged(string[] names)
        {
            lock (participants)
            {
                // Built separately so old statuses can still be looked up while the new set forms.
                // Example: old {A: Talking, B: Silent} with names [A, C] gives {A: Talking, C:
                // Silent}, and B is dropped. A name repeated in the array yields one entry.
                Dictionary<string, HandStatus> kept = new Dictionary<string, HandStatus>();
                foreach (string name in names)
                {
                    HandStatus status;
                    kept[name] = participants.TryGetValue(name, out status) ? status : HandStatus.Silent;
                }
                // Copied back into the same dictionary because the field is readonly and its
                // instance is also the lock object shared by every method.
                participants.Clear();
                foreach (KeyValuePair<string, HandStatus> pair in kept)
                    participants.Add(pair.Key, pair.Value);
            }
            RefreshLists();
        }

        public string GetName()
        {
            return this.Name;
        }

        #endregion

        /// <summary>
        /// Redraws both lists on the UI thread; the engine's notifications come from other threads.
        /// </summary>
        private void RefreshLists()
        {
            Program.Invoke(this, delegate
            {
                // The lock is held for the whole redraw, so no other thread can change the
                // collections while they are enumerated.
                lock (participants)
                {
                    participantsList.BeginUpdate();
                    participantsList.Items.Clear();
                    foreach (KeyValuePair<string, HandStatus> pair in participants)
                        participantsList.Items.Add(new ListViewItem(new string[] { pair.Key, pair.Value.ToString() }));
                    participantsList.EndUpdate();

                    ringList.BeginUpdate();
                    ringList.Items.Clear();
                    foreach (string name in ringRequests)
                        ringList.Items.Add(name);
                    ringList.EndUpdate();
                }
            });
        }

        /// <summary>
        /// Rows from the top are: a 25-pixel label, the participants list (70% of the remaining
        /// height), a label, the join requests (30%) and a 40-pixel button row. The buttons flow
        /// right to left, so the first one added, invite, sits at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.updateTimer = new System.Windows.Forms.Timer();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.participantsLabel = new Label();
            this.participantsList = new ListView();
            this.ringLabel = new Label();
            this.ringList = new ListBox();
            this.inviteButton = new Button();
            this.settingsButton = new Button();
            FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.updateTimer.Interval = 1000;
            this.updateTimer.Tick += new EventHandler(this.UpdateTimer_Tick);
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.participantsLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.participantsList, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.ringLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.ringList, 0, 3);
            this.tableLayoutPanel.Controls.Add(buttonsPanel, 0, 4);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.participantsLabel.Dock = DockStyle.Fill;
            this.participantsList.Dock = DockStyle.Fill;
            this.participantsList.View = View.Details;
            this.participantsList.FullRowSelect = true;
            this.participantsList.Columns.Add("Name", 300);
            this.participantsList.Columns.Add("Hand", 100);
            this.ringLabel.Dock = DockStyle.Fill;
            this.ringList.Dock = DockStyle.Fill;
            buttonsPanel.Dock = DockStyle.Fill;
            buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsPanel.Controls.Add(this.inviteButton);
            buttonsPanel.Controls.Add(this.settingsButton);
            this.inviteButton.Name = "inviteButton";
            this.inviteButton.Width = 150;
            this.inviteButton.Click += new EventHandler(this.InviteButton_Click);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.AutoSize = true;
            this.settingsButton.Click += new EventHandler(this.SettingsButton_Click);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "OwnRoom";
            this.Size = new System.Drawing.Size(800, 450);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
