/*
 * Shows a searchable contact grid from which users are invited to a room. ShownPage cancels any
 * running search, stores the room ID and runs a search at once. It then starts a timer that
 * repeats the search, and each text change in the search box also starts a new one. Each search
 * passes LoadContacts as its completion callback. LoadContacts filters the results, rebuilds
 * Entities and brings grid rows in line with them, then reselects rows from the shared selection
 * list. The custom grid adds to and removes from that list when rows are clicked. The Invite
 * button invites the selected IDs, or the typed text when no row is selected, then returns to the
 * parent page.
 */
using Minolor.Infrastructure.Log;
using MinolorClient;
using MinolorClient.Core;
using MinolorClient.VidyoPortalUserService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Minolor.Controls;
using Minolor.Infrastructure;
using Minolor.Pages.MeetingSubpages;

namespace Minolor.Pages
{
    public class InviteContactList : UserControl
    {
        #region MemberVariables

        /// <summary>
        /// Keys used as column indexers such as tableContactList[EntityIDColumn, row]. They resolve
        /// because InitializeComponent assigns these same constants as each column's Name.
        /// </summary>
        private const string EntityIDColumn = "colEntityID";
        private const string NameColumn = "colName";
        private const string StatusColumn = "colStatus";
        /// <summary>
        /// Number of InviteUserToRoom calls made per invitee in btnInvite_Click; at 1, each invitee
        /// gets one call.
        /// </summary>
        private const int InviteRepeatCount = 1;

        public System.Windows.Forms.Control ucontrol;

        /// <summary>
        /// Grid subclass that replaces the built-in mouse selection with a per-row toggle kept in
        /// step with parentClass.selection.
        /// </summary>
        private class DataGridViewCustom : DataGridView
        {
            /// <summary>
            /// Back-reference set in the constructor after InitializeComponent. A click before then
            /// throws on null, and the exception is only passed to Program.HandleException.
            /// </summary>
            public InviteContactList parentClass;

            #region Presentation

            protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
            {
                try
                {
                    // Only rows whose entity is ONLINE can be toggled, and the base handler is never
                    // called, so clicks on any other row leave the selection unchanged. A row ID
                    // missing from Entities throws here and is only logged.
                    if ((parentClass.Entities[parentClass.tableContactList[EntityIDColumn, e.RowIndex].Value.ToString()].status == MemberStatus.ONLINE))
                    {
                        // Each toggle is mirrored into selection, which lets LoadContacts reapply
                        // the selection after it rewrites and removes rows.
                        Rows[e.RowIndex].Selected = !Rows[e.RowIndex].Selected;
                        if (Rows[e.RowIndex].Selected)
                            parentClass.selection.Add(parentClass.tableContactList[EntityIDColumn, e.RowIndex].Value.ToString());

                        else
                            parentClass.selection.Remove(parentClass.tableContactList[EntityIDColumn, e.RowIndex].Value.ToString());
                    }

                }
                catch (ThreadAbortException)
                {
                    // Cancels the pending thread abort so the thread keeps running; every handler
                    // in this class repeats this pattern.
                    System.Threading.Thread.ResetAbort();

                }
                catch (Exception ex)
                {
                    Program.HandleException(ex);
                }
            }
            protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
            {
                try
                {
                    // The base click handler is not called, so a click does nothing beyond ending
                    // any pending edit.
                    EndEdit();
                }
                catch (ThreadAbortException)
                {
                    System.Threading.Thread.ResetAbort();

                }
                catch (Exception ex)
                {
                    Program.HandleException(ex);
                }
            }

            #endregion
        }
        /// <summary>
        /// Contacts from the latest search, keyed by entity ID. OnCellMouseDown and btnInvite_Click
        /// map a row's hidden ID cell back to an Entity through this map.
        /// </summary>
        public Dictionary<string, Entity> Entities = new Dictionary<string, Entity>();
        /// <summary>
        /// IDs of rows the user toggled on. LoadContacts prunes it to IDs still in Entities, and
        /// inviting or going back clears it.
        /// </summary>
        public List<string> selection = new List<string>();
        
        /// <summary>
        /// Set by ShownPage and used as the target room of every InviteUserToRoom call.
        /// </summary>
        private string roomID;
        private OwnRoom parent;
        private MainPage mainPage;
        private int roomIndex;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerSearchUser;
        private LoadingIcon loadingIcon2;
        private DataGridViewCustom tableContactList;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnBack;
        private CustomComboBox txtSearch;
        private Panel panel1;
        private Panel panel2;
        private GreenButton btnInvite;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewImageColumn colStatus;
        private DataGridViewTextBoxColumn colEntityID;

        #endregion
        #region Defults
        /// <summary>
        /// parent is used to navigate back; mainPage supplies the status label and the search-time
        /// display.
        /// </summary>
        public InviteContactList(OwnRoom parent, MainPage mainPage)
        {
            try
            {
                InitializeComponent();
                txtSearch.Clear();
                this.txtSearch.Hint = Program.Lang("searching by account or name or...");
                this.txtSearch.WaterMark = Program.Lang("searching by account or name or...");
                this.txtSearch.MaxLength = 50;
                this.loadingIcon2.Text = Program.Lang("Loading");
                this.btnBack.Text = Program.Lang("Back");
                this.btnInvite.Text = Program.Lang("Invite");
                // Overrides the designer's 1000 ms interval, which holds because
                // InitializeComponent has already run.
                this.timerSearchUser.Interval = 3000;
                
                this.parent = parent;
                this.mainPage = mainPage;
                tableContactList.parentClass = this;
                // The theme's selection colour is applied only when its alpha is above zero; a
                // fully transparent MainColor leaves the designer's selection style in place.
                if (ThemeManager.CurrentTheme.MainColor.A > 0)
                {
                    tableContactList.DefaultCellStyle.SelectionBackColor = ThemeManager.CurrentTheme.MainColor;
                    tableContactList.DefaultCellStyle.SelectionForeColor = Color.White;
                }
                // Subscribed after Clear and the hint setup, so those setup changes cannot reach
                // txtSearch_TextChanged and start a search during construction.
                this.txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Methods

        /// <summary>
        /// A stale search is cancelled before the grid is hidden. The search then runs once
        /// directly, so the first results do not wait out the 3000 ms timer interval.
        /// </summary>
        public void ShownPage(string roomID, int roomIndex)
        {
            try
            {
                AM.getProvider().CancelSearch();
                tableContactList.Hide();
                loadingIcon2.Show();
                this.roomID = roomID;
                this.roomIndex = roomIndex;
                timerSearchUser_Tick(null, EventArgs.Empty);
                timerSearchUser.Enabled = true;
                txtSearch.Focus();
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Stopping the timer ends the periodic searches while the page is not shown; ShownPage
        /// turns it back on.
        /// </summary>
        public void HiddenPage()
        {
            try
            {
                timerSearchUser.Enabled = false;
                mainPage.status.Text = string.Empty;
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Completion callback passed to SearchUsers; all its grid work is handed to Program.Invoke
        /// together with this control.
        /// </summary>
        public void LoadContacts(List<Entity> list, TimeSpan time)
        {
            try
            {
                Program.Invoke(this, delegate
                {
                    try
                    {
                        // A zero duration hides the search time and returns before the loading
                        // icon is hidden, so the grid stays hidden until a later result arrives.
                        if (time == System.TimeSpan.Zero)
                        {
                            mainPage.HideSearchTime();
                            return;
                        }
                        // For example, a search that took 1.5 s is shown as 1500.
                        var des = time.TotalMilliseconds;
                        mainPage.ShowSearchTime(des);
                        if (list != null)
                        {
                            // Drops any result whose ID equals that of a default-constructed
                            // Entity.
                            var bladak = new Entity();
                            for (var i = 0; i < list.Count; i++)
                            {
                                // Also drops names containing both "portal" and "admin", such as
                                // "Portal Admin". The caller's list is edited in place, and i--
                                // re-checks the item that shifts into the removed slot.
                                var username = list[i].displayName.ToLower();
                                if (list[i].ID == bladak.ID ||
                                    (username.Contains("portal") &&
                                     username.Contains("admin")))
                                {
                                    list.RemoveAt(i);
                                    i--;
                                }
                            }
                            this.Entities.Clear();
                            foreach (var entity in list)
                            {
                                // For duplicate IDs the first entity stays in Entities. The row
                                // loop still runs for a later duplicate, so it overwrites that
                                // same row with its own name and status.
                                if (!this.Entities.ContainsKey(entity.ID)) this.Entities.Add(entity.ID, entity);

                                System.Drawing.Image imgStatus;
                                switch (entity.status)
                                {
                                    case MemberStatus.ONLINE: imgStatus = Properties.Resources.UserOnline;
                                        break;
                                    case MemberStatus.DND:
                                        imgStatus = Properties.Resources.UserBusy;
                                        break;
                                    default: imgStatus = Properties.Resources.UserOffline;
                                        break;
                                }
                                int j;
                                // Linear search for a row holding this ID; when none matches, the
                                // loop ends with j equal to the row count.
                                for (j = 0; j < tableContactList.Rows.Count; j++)
                                {
                                    if (entity.ID.Equals(tableContactList[EntityIDColumn, j].Value.ToString()))
                                    {
                                        tableContactList[NameColumn, j].Value = entity.displayName;
                                        tableContactList[StatusColumn, j].Value = imgStatus;
                                        tableContactList[EntityIDColumn, j].Value = entity.ID;
                                        break;
                                    }
                                }
                                if (j == tableContactList.Rows.Count)
                                {
                                    tableContactList.Rows.Add(entity.displayName, imgStatus, entity.ID);
                                    // Only newly added rows get a 40 px height; rows that already
                                    // exist keep theirs.
                                    tableContactList.Rows[tableContactList.RowCount - 1].Height = 40;
                                }
                            }
                            // Removes rows whose ID is absent from the filtered list, and j--
                            // stops the row that shifts up from being skipped. When list is null,
                            // this whole block is skipped, leaving Entities and the rows
                            // unchanged.
                            for (var j = 0; j < tableContactList.RowCount; j++)
                            {
                                var id = tableContactList[EntityIDColumn, j].Value.ToString();
                                var has = false;
                                foreach (var entity in list)
                                {
                                    if (entity.ID.Equals(id))
                                    {
                                        has = true;
                                        break;
                                    }
                                }
                                if (!has)
                                {
                                    tableContactList.Rows.RemoveAt(j);
                                    j--;
                                }
                            }

                        }


                        loadingIcon2.Hide();
                        tableContactList.Show();
                        // The grid selection is cleared and rebuilt from selection, because
                        // updating and removing rows can leave it pointing at the wrong rows.
                        tableContactList.ClearSelection();
                        // Selected IDs that vanished from the latest results are forgotten, and
                        // i-- keeps the loop from skipping the next entry.
                        for (var i = 0; i < selection.Count; i++)
                        {
                            if (!this.Entities.ContainsKey(selection[i]))
                            {
                                selection.RemoveAt(i);
                                i--;
                            }
                        }
                        for (var i = 0; i < tableContactList.Rows.Count; i++)
                        {
                            var id = tableContactList[EntityIDColumn, i].Value.ToString();
                            if (selection.Contains(id))
                                tableContactList[EntityIDColumn, i].Selected = true;

                        }
                    }
                    catch (ThreadAbortException)
                    {
                        System.Threading.Thread.ResetAbort();

                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Compares the two lists pair by pair at the same index and returns true only when every
        /// displayName and status in e matches. UserList must be at least as long as e, or the
        /// indexer throws.
        /// </summary>
        private bool CheckChange(List<Entity> e, List<Entity> UserList)
        {
            for (var i = 0; i < e.Count; i++)
            {
                if ((e[i].displayName.Equals(UserList[i].displayName) == false) || (e[i].status != UserList[i].status))
                    return false;
            }
            return true;
        }

        #endregion

        #region Events

        #region timerSearcUser_Tick

        /// <summary>
        /// An empty box searches without a term. Otherwise the text is checked for being made only
        /// of ASCII digits.
        /// </summary>
        private void timerSearchUser_Tick(object sender, EventArgs e)
        {
            try
            {
                // Searches run only while the parent form is visible and not minimized, so a
                // minimized window skips the refresh.
                if (this.ParentForm != null &&
                    this.ParentForm.WindowState != FormWindowState.Minimized &&
                    this.ParentForm.Visible)
                {
                    if (string.IsNullOrEmpty(this.txtSearch.Text) ||
                        this.txtSearch.TextLength == 0)
                    {
                        AM.getProvider().SearchUsers(new SearchUser.OnSearchCompleted(LoadContacts), 0, true);
                    }
                    else
                    {
                        var searchValue = txtSearch.Text;
                        var isNumeric = true;
                        foreach (var t in searchValue)
                        {
                            if (t < '0' || t > '9')
                            {
                                isNumeric = false;
                                break;
                            }
                        }
                        // Text with any non-digit, or with more than four digits, is sent
                        // unchanged; "12345" and "ali" both go through as typed.
                        if (!isNumeric || searchValue.Length > 4)
                        {
                            AM.getProvider().SearchUsers(searchValue, new SearchUser.OnSearchCompleted(LoadContacts), 0, true, true);
                        }
                        else
                        {
                            // Digit strings of up to four characters get a leading "0", so "123"
                            // is searched as "0123".
                            AM.getProvider().SearchUsers(Convert.ToString(0) + searchValue,
                                new SearchUser.OnSearchCompleted(LoadContacts), 0, true, true);
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                // The timer is stopped on failure so the error does not repeat every interval; the
                // next ShownPage call enables it again.
                timerSearchUser.Enabled = false;
                Program.HandleException(ex);
            }
        }

        #endregion
        #region btnInvite_Click
        /// <summary>
        /// With no row selected, the raw search text is sent as the invitee. Otherwise each
        /// selected row's ID is resolved through Entities, and an ID missing there throws and is
        /// only logged.
        /// </summary>
        private void btnInvite_Click(object sender, EventArgs e)
        {
            try
            {

                LogManager.Log(LogSender.GUI, "select_invited_contact", LogType.Info, LoggedFor.Programmer);
                if (tableContactList.SelectedRows.Count == 0)
                {
                    LogManager.Log(LogSender.GUI, "select_invited_contact_null", LogType.Info, LoggedFor.Programmer);
                    for (int i = 0; i < InviteRepeatCount; i++)
                        AM.getProvider().InviteUserToRoom(roomID, this.txtSearch.Text, true);


                }
                else
                {
                    for (var i = 0; i < tableContactList.SelectedRows.Count; i++)
                    {
                        var id = Entities[tableContactList[EntityIDColumn,
                                tableContactList.SelectedRows[i].Index].Value.ToString()].ID;
                        for (int j = 0; j < InviteRepeatCount; j++)
                            AM.getProvider().InviteUserToRoom(roomID, id, true);
                    }
                }
                selection.Clear();
                // Navigates back through btnBack_Click, which clears selection again and asks
                // parent to show the previous page.
                btnBack_Click(null, EventArgs.Empty);

            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        #endregion
        #region btnBack_Click
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                selection.Clear();
                parent.ShowPreviousPage(this);
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        #endregion

        #region txtSearch_TextChanged
        /// <summary>
        /// Shows the loading icon, cancels the in-flight search and starts a new one at once. The
        /// timer is not restarted, so its next tick may follow soon after.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                loadingIcon2.Show();
                tableContactList.Hide();
                AM.getProvider().CancelSearch();
                timerSearchUser_Tick(null, EventArgs.Empty);
            }
            catch (ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();

            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds a ten-row, three-column layout (40/20/40 percent). The grid sits in the 100
        /// percent row and the loading icon in the auto-size row below it. Back and Invite share
        /// row 6, in the outer columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timerSearchUser = new System.Windows.Forms.Timer(this.components);
            this.loadingIcon2 = new Minolor.Controls.LoadingIcon();
            this.tableContactList = new DataGridViewCustom();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtSearch = new Minolor.Controls.CustomComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnInvite = new GreenButton();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEntityID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tableContactList)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerSearchUser
            // 
            this.timerSearchUser.Interval = 1000;
            this.timerSearchUser.Tick += new System.EventHandler(this.timerSearchUser_Tick);
            // 
            // loadingIcon2
            // 
            this.loadingIcon2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.loadingIcon2, 3);
            this.loadingIcon2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingIcon2.IsLoading = true;
            this.loadingIcon2.Location = new System.Drawing.Point(0, 460);
            this.loadingIcon2.Margin = new System.Windows.Forms.Padding(0);
            this.loadingIcon2.Name = "loadingIcon2";
            this.loadingIcon2.Size = new System.Drawing.Size(400, 60);
            this.loadingIcon2.TabIndex = 3;
            this.loadingIcon2.Text = "Loading";
            this.loadingIcon2.TextColor = System.Drawing.Color.DimGray;
            // 
            // tableContactList
            // 
            this.tableContactList.AllowUserToAddRows = false;
            this.tableContactList.AllowUserToDeleteRows = false;
            this.tableContactList.AllowUserToResizeColumns = false;
            this.tableContactList.AllowUserToResizeRows = false;
            this.tableContactList.BackgroundColor = System.Drawing.Color.White;
            this.tableContactList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableContactList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.tableContactList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableContactList.ColumnHeadersVisible = false;
            this.tableContactList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStatus,
            this.colEntityID});
            this.tableLayoutPanel1.SetColumnSpan(this.tableContactList, 3);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = ThemeManager.CurrentTheme.TextColor;
            dataGridViewCellStyle1.SelectionBackColor = ThemeManager.CurrentTheme.MainColor;
            dataGridViewCellStyle1.SelectionForeColor = ThemeManager.CurrentTheme.TextColor;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tableContactList.DefaultCellStyle = dataGridViewCellStyle1;
            this.tableContactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableContactList.GridColor = ThemeManager.CurrentTheme.BorderColor;
            this.tableContactList.Location = new System.Drawing.Point(0, 60);
            this.tableContactList.Margin = new System.Windows.Forms.Padding(0);
            this.tableContactList.Name = "tableContactList";
            this.tableContactList.ReadOnly = true;
            this.tableContactList.RowHeadersVisible = false;
            this.tableContactList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tableContactList.Size = new System.Drawing.Size(400, 400);
            this.tableContactList.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBack, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableContactList, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.loadingIcon2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtSearch, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnInvite, 2, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = ThemeManager.CurrentTheme.PanelBackColor;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 10);
            this.panel1.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(0, 530);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(160, 45);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.SystemColors.Window;
            this.txtSearch.Caption = "";
            this.txtSearch.BorderColor = System.Drawing.Color.White;
            this.txtSearch.BorderFocusColor = ThemeManager.CurrentTheme.BorderColor;
            this.txtSearch.BorderSize = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.txtSearch, 3);
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Location = new System.Drawing.Point(0, 10);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0);
            this.txtSearch.Multiline = false;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Padding = new System.Windows.Forms.Padding(5);
            this.txtSearch.WaterMark = "";
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Size = new System.Drawing.Size(400, 40);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearch.UseSystemPasswordChar = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = ThemeManager.CurrentTheme.PanelBackColor;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 520);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 10);
            this.panel2.TabIndex = 4;
            // 
            // btnInvite
            // 
            this.btnInvite.BaseColor = ThemeManager.CurrentTheme.ButtonBackColor;
            this.btnInvite.Radius = 5;
            this.btnInvite.Shade = ((uint)(20u));
            this.btnInvite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvite.FlatAppearance.BorderSize = 0;
            this.btnInvite.FlatAppearance.MouseOverBackColor = ThemeManager.CurrentTheme.MainColor;
            this.btnInvite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnInvite.ForeColor = System.Drawing.Color.White;
            this.btnInvite.Location = new System.Drawing.Point(240, 530);
            this.btnInvite.Margin = new System.Windows.Forms.Padding(0);
            this.btnInvite.Name = "btnInvite";
            this.btnInvite.Size = new System.Drawing.Size(160, 45);
            this.btnInvite.TabIndex = 6;
            this.btnInvite.Text = "Invite";
            this.btnInvite.UseVisualStyleBackColor = false;
            this.btnInvite.Click += new System.EventHandler(this.btnInvite_Click);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colName.HeaderText = NameColumn;
            this.colName.Name = NameColumn;
            this.colName.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = StatusColumn;
            this.colStatus.Name = StatusColumn;
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 40;
            // 
            // colEntityID
            // 
            this.colEntityID.HeaderText = EntityIDColumn;
            this.colEntityID.Name = EntityIDColumn;
            this.colEntityID.ReadOnly = true;
            this.colEntityID.Visible = false;
            // 
            // InviteContactList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InviteContactList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(400, 600);
            ((System.ComponentModel.ISupportInitialize)(this.tableContactList)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
