/*
 * Lists conference rooms from repeated searches in a Windows Forms control and slides a
 * participants page in over that list. A timer, edits in the search box, ShownPage and
 * RefreshRooms all run the same tick. The tick sends the search text to SearchUser.Instance and
 * gets the result back through LoadRooms. LoadRooms then leaves the grid as it is, rewrites its
 * cells in place, or rebuilds it. DataSource keeps the entities behind the grid rows in row order,
 * so a row index picks the entity for the floating detail form. SlideIn and SlideBack animate
 * between the filter panel and the participants page by painting bitmap snapshots straight onto
 * the control's window.
 */
namespace Minolor
{
    using MinolorClient;
    using MinolorClient.VidyoPortalUserService;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class RoomList : UserControl
    {
        public Control ucontrol;
        /// <summary>
        /// Entities behind the grid rows, index for index, with personal rooms removed. It is null
        /// until a result with a non-zero time arrives, and LoadRooms() sets it back to null so
        /// that the next result rebuilds the grid.
        /// </summary>
        private List<Entity> DataSource;
        /// <summary>
        /// Participants page hosted as a hidden child of this control; the slide methods reveal it
        /// in place of the room list.
        /// </summary>
        private ParticipantsPage participantPage;
        private MainPage mainPage;
        private MeetingPage meetingPage;
        private IContainer components;
        /// <summary>
        /// Search timer: InitializeComponent sets 100 ms and the constructor raises it to 10
        /// seconds. ShownPage switches it on, while StopUpdateUITimer and HiddenPage switch it off.
        /// </summary>
        private System.Windows.Forms.Timer timeShowFound;
        private Minolor.Controls.LoadingIcon pictBoxLoading;
        private Panel panelFilter;
        private DataGridView gridViewSearch;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn RoomName;
        private DataGridViewImageColumn Avaliable;
        private Minolor.Controls.CustomComboBox textSearch;
        /// <summary>
        /// Detail form for the selected room, created when the mouse enters a cell. LoadRooms
        /// updates it in place or disposes it when the grid is rebuilt.
        /// </summary>
        private FloatingSearchForm floatingForm;

        public RoomList(MeetingPage meetingPage, MainPage mainPage)
        {
            try
            {
                this.InitializeComponent();
                this.pictBoxLoading.Text = Program.Lang("Loading");
                this.textSearch.PlaceholderText = Program.Lang("Search");
                // Overrides the 100 ms set in InitializeComponent, so the list refreshes every 10
                // seconds while the timer is enabled.
                this.timeShowFound.Interval = 10000;
                this.mainPage = mainPage;
                this.meetingPage = meetingPage;
                // Registers this instance globally; a RoomList created later replaces it.
                Program.vidyoClientAPI.roomList = this;
                if (this.participantPage != null)
                {
                    if (Program.vidyoClientAPI.participantPage == this.participantPage) Program.vidyoClientAPI.participantPage = null;
                }
                // The page is added after panelFilter, which puts it below the panel in z-order,
                // so it shows only while the panel is hidden.
                this.participantPage = new ParticipantsPage(this);
                this.participantPage.Visible = false;
                base.Controls.Add(this.participantPage);
                Program.vidyoClientAPI.participantPage = this.participantPage;
                // A colour with zero alpha leaves the selection colours as InitializeComponent set
                // them.
                if (Constant.selectionColor.A > 0)
                {
                    this.gridViewSearch.DefaultCellStyle.SelectionBackColor = Constant.selectionColor;
                    this.gridViewSearch.DefaultCellStyle.SelectionForeColor = Color.Black;
                }
                // Each edit in the search box shows the loading icon and searches at once (see
                // textFilter_TextChanged).
                this.textSearch.TextChanged += new EventHandler(this.textFilter_TextChanged);
            }
            catch (ThreadAbortException)
            {
                // Thread aborts and other exceptions go to Program's handlers instead of leaving
                // the constructor.
                Program.HandleThreadException(false);
            }
            catch (Exception exception)
            {
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// The global participantPage is cleared only while it still points at this control's page,
        /// so disposing an old RoomList does not unhook the page of a newer one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.participantPage != null)
            {
                if (Program.vidyoClientAPI.participantPage == this.participantPage) Program.vidyoClientAPI.participantPage = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Search-completed callback handed to SearchUser.SearchRoom. The work runs in a delegate
        /// passed to Program.Invoke with this control, and that delegate catches its own
        /// exceptions.
        /// </summary>
        public void LoadRooms(List<Entity> list, TimeSpan time)
        {
            try
            {
                Program.Invoke(this, new MethodInvoker(delegate
                {
                    try
                    {
                        // A zero time hides the search time and leaves the grid, the loading icon
                        // and DataSource untouched, so the loading icon stays up.
                        if (time.Equals(TimeSpan.Zero))
                        {
                            this.mainPage.HideSearchTime();
                        }
                        else
                        {
                            double totalMilliseconds = time.TotalMilliseconds;
                            this.mainPage.ShowSearchTime(totalMilliseconds);
                            // With a null list only the search time is updated.
                            if (list != null)
                            {
                                // Removes entries whose name equals the localized personal-room
                                // label. After RemoveAt the index steps back, so the entry that
                                // moved into the same slot is checked next: for [A, P, B], index 1
                                // removes P and then checks index 1 again, which now holds B. The
                                // caller's list is changed in place and then kept as DataSource.
                                int index = 0;
                                while (index < list.Count)
                                {
                                    if (list[index].displayName == Program.Lang("PersonalRoom"))
                                    {
                                        list.RemoveAt(index);
                                        index--;
                                    }
                                    index++;
                                }
                                if (this.DataSource != null)
                                {
                                    // A result with as many entries as the rows shown either
                                    // leaves everything alone or rewrites cells in place, which
                                    // keeps the current selection. Any other length, or a null
                                    // DataSource, falls through to a full rebuild.
                                    if (this.DataSource.Count == list.Count)
                                    {
                                        // Identical content only swaps the loading icon back to
                                        // the grid, and DataSource keeps the old list.
                                        if (this.EqualList(this.DataSource, list))
                                        {
                                            this.pictBoxLoading.Visible = false;
                                            this.gridViewSearch.Visible = true;
                                            return;
                                        }
                                        this.DataSource = list;
                                        int num6 = 0;
                                        while (num6 < list.Count)
                                        {
                                            Entity entity = list[num6];
                                            // Starts from RoomFree, so a status outside the three
                                            // cases with no PIN flags still shows the free icon.
                                            Image img_source = Properties.Resources.RoomFree;
                                            switch (entity.id)
                                            {
                                                case RoomStatus.Free:
                                                    img_source = Properties.Resources.RoomFree;
                                                    break;

                                                case RoomStatus.InConference:
                                                    img_source = Properties.Resources.RoomInConference;
                                                    break;

                                                case RoomStatus.OccupiedScheduled:
                                                    img_source = Properties.Resources.RoomOccupied;
                                                    break;
                                            }

                                            // PIN flags override the status icon, and any status
                                            // other than Free counts as busy. For example,
                                            // InConference with only isPin gives RoomBusyPin, and
                                            // Free with both flags gives RoomFreePinDynamicPin.
                                            if (entity.extensionObject != null)
                                            {
                                                bool isPin = entity.extensionObject.isPin;
                                                bool isDydamicPin = entity.extensionObject.isDydamicPin;
                                                if (isPin && isDydamicPin)
                                                {
                                                    if (entity.id == RoomStatus.Free)
                                                    {
                                                        img_source = Properties.Resources.RoomFreePinDynamicPin;
                                                    }
                                                    else
                                                    {
                                                        img_source = Properties.Resources.RoomBusyPinDynamicPin;
                                                    }
                                                }
                                                else if (isPin)
                                                {
                                                    if (entity.id == RoomStatus.Free)
                                                    {
                                                        img_source = Properties.Resources.RoomFreePin;
                                                    }
                                                    else
                                                    {
                                                        img_source = Properties.Resources.RoomBusyPin;
                                                    }
                                                }
                                                else if (isDydamicPin)
                                                {
                                                    if (entity.id == RoomStatus.Free)
                                                    {
                                                        img_source = Properties.Resources.RoomFreeDynamicPin;
                                                    }
                                                    else
                                                    {
                                                        img_source = Properties.Resources.RoomBusyDynamicPin;
                                                    }
                                                }
                                            }
                                            // Column 1 is the image column and column 0 the name,
                                            // in the order InitializeComponent adds them. Row num6
                                            // exists because the grid holds one row per entry of
                                            // the previous DataSource, whose count matched this
                                            // list.
                                            this.gridViewSearch[1, num6].Value = img_source;
                                            this.gridViewSearch[0, num6].Value = entity.displayName;
                                            // While the detail form exists, it is given the
                                            // selected row's entity from the new list; this
                                            // happens on every pass of the loop.
                                            if (this.floatingForm != null)
                                            {
                                                if (this.gridViewSearch.SelectedRows.Count > 0)
                                                {
                                                    this.floatingForm.SetRoom(this.DataSource[this.gridViewSearch.SelectedRows[0].Index], true);
                                                }
                                            }
                                            this.pictBoxLoading.Visible = false;
                                            this.gridViewSearch.Visible = true;
                                            num6++;
                                        }
                                        return;
                                    }
                                }
                                // Rebuild path: the detail form is disposed before DataSource
                                // takes the new list and every row is cleared.
                                if (this.floatingForm != null)
                                {
                                    if (!this.floatingForm.IsDisposed)
                                    {
                                        this.floatingForm.Dispose();
                                    }
                                }
                                this.DataSource = list;
                                this.gridViewSearch.Rows.Clear();
                                foreach (Entity entity2 in list)
                                {
                                    // Starts null, unlike the in-place path. A status outside the
                                    // three cases with no PIN flags leaves the cell value null,
                                    // which the column shows through its NullValue image.
                                    Image image2 = null;
                                    switch (entity2.id)
                                    {
                                        case RoomStatus.Free:
                                            image2 = Properties.Resources.RoomFree;
                                            break;

                                        case RoomStatus.InConference:
                                            image2 = Properties.Resources.RoomInConference;
                                            break;

                                        case RoomStatus.OccupiedScheduled:
                                            image2 = Properties.Resources.RoomOccupied;
                                            break;
                                    }
                                    // Same PIN overrides as in the in-place update: Free picks the
                                    // free variant and every other status picks the busy one.
                                    if (entity2.extensionObject != null)
                                    {
                                        bool isPin = entity2.extensionObject.isPin;
                                        bool isDynamicPin = entity2.extensionObject.isDydamicPin;
                                        if (isPin && isDynamicPin)
                                        {
                                            if (entity2.id == RoomStatus.Free)
                                            {
                                                image2 = Properties.Resources.RoomFreePinDynamicPin;
                                            }
                                            else
                                            {
                                                image2 = Properties.Resources.RoomBusyPinDynamicPin;
                                            }
                                        }
                                        else if (isPin)
                                        {
                                            if (entity2.id == RoomStatus.Free)
                                            {
                                                image2 = Properties.Resources.RoomFreePin;
                                            }
                                            else
                                            {
                                                image2 = Properties.Resources.RoomBusyPin;
                                            }
                                        }
                                        else if (isDynamicPin)
                                        {
                                            if (entity2.id == RoomStatus.Free)
                                            {
                                                image2 = Properties.Resources.RoomFreeDynamicPin;
                                            }
                                            else
                                            {
                                                image2 = Properties.Resources.RoomBusyDynamicPin;
                                            }
                                        }
                                    }
                                    this.gridViewSearch.Rows.Add(new object[] { entity2.displayName, image2 });
                                    // Height is set on each row as it is added; rows that are only
                                    // updated in place keep their height.
                                    this.gridViewSearch.Rows[this.gridViewSearch.RowCount - 1].Height = 30;
                                }
                                this.pictBoxLoading.Visible = false;
                                this.gridViewSearch.Visible = true;
                                // After a rebuild no row is selected, so entering a cell opens no
                                // detail form until the user selects a row.
                                this.gridViewSearch.ClearSelection();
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
                }));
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
        /// Walks s.Count entries and indexes newSource by the same positions, so the caller must
        /// have checked that the counts are equal. Entries match when name and status id are equal.
        /// When the old entry has an extensionObject, the new one must also have one with the same
        /// isPin and isDydamicPin. An old entry without one matches a new entry whether or not it
        /// has flags.
        /// </summary>
        private bool EqualList(List<Entity> s, List<Entity> newSource)
        {
            for (int i = 0; i < s.Count; i++)
            {
                if ((s[i].displayName != newSource[i].displayName) || (s[i].id != newSource[i].id) || ((s[i].extensionObject != null) && ((newSource[i].extensionObject == null) || (s[i].extensionObject.isPin != newSource[i].extensionObject.isPin) || (s[i].extensionObject.isDydamicPin != newSource[i].extensionObject.isDydamicPin))))
                {
                    return false;
                }
            }
            return true;
        }

        public void SlideInParticipantPage()
        {
            try
            {
                // From another thread the method calls itself again on the UI thread through
                // Invoke.
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(this.SlideInParticipantPage));
                }
                else
                {
                    this.mainPage.meetingButton.Visible = true;
                    this.meetingPage.RoomsListButton.Visible = false;
                    // The meeting page shows the tab of this list; queued, so that it follows the
                    // switch to the current room tab that the conference start queued.
                    this.BeginInvoke(new MethodInvoker(delegate { this.meetingPage.TabControlMeetingPage.SelectedTab = (TabPage)this.Parent; }));
                    // The user's own name in the conference marks their row.
                    this.participantPage.ownerName = Program.myEntity.displayName;
                    // The page reloads its data before SlideIn captures it, so the animation draws
                    // the current content.
                    this.participantPage.ReLoadDataSource();
                    this.SlideIn(this.participantPage);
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

        public void SlideBackParticipantPage()
        {
            try
            {
                // SlideBack does its own switch to the UI thread, so this wrapper calls it
                // directly.
                this.SlideBack(this.participantPage);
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
        /// Runs a 300 ms animation on the calling thread. Both views are drawn to bitmaps once. On
        /// each pass they are shifted left by the elapsed share of the control's width into
        /// bitmap3, which is painted straight onto the window. With Width 400 at 150 ms, num2 is
        /// 200, so the list is drawn at -200 and the page at 200.
        /// </summary>
        public void SlideIn(UserControl uslide)
        {
            int start;
            DateTime now;
            Bitmap bitmap;
            Bitmap bitmap2;
            Rectangle rectangle;
            try
            {
                this.Refresh();
                start = 300;
                now = DateTime.Now;
                uslide.Left = this.panelFilter.Width;
                uslide.Size = this.panelFilter.Size;
                uslide.Dock = DockStyle.Fill;
                uslide.Visible = true;
                // A zero width or height makes the Bitmap constructor throw. The empty catch below
                // swallows it before panelFilter is hidden, so no animation runs and both controls
                // stay visible.
                bitmap = new Bitmap(this.panelFilter.Width, this.panelFilter.Height);
                bitmap2 = new Bitmap(uslide.Width, uslide.Height);
                // A control without a window handle is not captured; its bitmap stays empty, and
                // only the white background shows in its place.
                if (this.panelFilter.IsHandleCreated)
                {
                    this.panelFilter.DrawToBitmap(bitmap, this.panelFilter.ClientRectangle);
                }
                if (uslide.IsHandleCreated)
                {
                    uslide.DrawToBitmap(bitmap2, uslide.ClientRectangle);
                }
                rectangle = new Rectangle(0, this.panelFilter.Top, this.panelFilter.Width, this.panelFilter.Height);
                Bitmap bitmap3 = new Bitmap(rectangle.Width, rectangle.Height);
                Graphics graphics = Graphics.FromImage(bitmap3);
                TimeSpan span = DateTime.Now - now;
                double elapsedTime = span.TotalMilliseconds;
                // The panel is hidden before the loop. When the loop ends, the normal repaint
                // shows the participants page, which is already visible beneath it.
                this.panelFilter.Visible = false;
                while (elapsedTime < start)
                {
                    int num2 = (int)((elapsedTime * this.Width) / ((double)start));
                    graphics.Clear(Color.White);
                    graphics.DrawImageUnscaled(bitmap, -num2, 0);
                    graphics.DrawImageUnscaled(bitmap2, this.Width - num2, 0);
                    // Painting through Graphics.FromHwnd skips normal invalidation. Thread.Sleep
                    // keeps the thread inside the loop, so no ordinary repaint happens until the
                    // time is up.
                    Graphics.FromHwnd(this.Handle).DrawImage(bitmap3, rectangle);
                    Thread.Sleep(1);
                    span = DateTime.Now - now;
                    elapsedTime = span.TotalMilliseconds;
                }
                uslide.Left = 0;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of SlideIn over the same 300 ms: the list enters from the left while the page
        /// leaves to the right. With Width 400 at 0 ms the list is at -400 and the page at 0; at
        /// 150 ms they are at -200 and 200.
        /// </summary>
        public void SlideBack(UserControl uslide)
        {
            int start;
            DateTime now;
            Bitmap bitmap;
            Bitmap bitmap2;
            Rectangle rectangle;
            try
            {
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(delegate { this.SlideBack(uslide); }));
                }
                else
                {
                    if (Program.vidyoClientAPI.isDirectCall)
                    {
                        this.mainPage.ContactsButton.Visible = true;
                        this.mainPage.contactPage.contactsButton.Visible = true;
                    }
                    // A visible page means the list is coming back into view, so searching
                    // restarts first: loading icon on, grid off, an immediate search, and the
                    // timer enabled.
                    if (uslide.Visible)
                    {
                        this.ShownPage();
                    }
                    start = 300;
                    now = DateTime.Now;
                    bitmap = new Bitmap(this.panelFilter.Width, this.panelFilter.Height);
                    bitmap2 = new Bitmap(uslide.Width, uslide.Height);
                    if (this.panelFilter != null)
                    {
                        if (this.panelFilter.IsHandleCreated)
                        {
                            this.panelFilter.DrawToBitmap(bitmap, this.panelFilter.ClientRectangle);
                        }
                    }
                    if (uslide != null)
                    {
                        if (uslide.IsHandleCreated)
                        {
                            uslide.DrawToBitmap(bitmap2, uslide.ClientRectangle);
                        }
                    }
                    rectangle = new Rectangle(0, this.panelFilter.Top, this.panelFilter.Width, this.panelFilter.Height);
                    Bitmap bitmap3 = new Bitmap(rectangle.Width, rectangle.Height);
                    Graphics graphics = Graphics.FromImage(bitmap3);
                    TimeSpan span = DateTime.Now - now;
                    double elapsedTime = span.TotalMilliseconds;
                    // The page is hidden only for the slide and shown again afterwards. Because
                    // panelFilter sits above it in z-order, the visible panel then covers it.
                    uslide.Visible = false;
                    while (elapsedTime < start)
                    {
                        int num2 = (int)((elapsedTime * this.Width) / ((double)start));
                        graphics.Clear(Color.White);
                        graphics.DrawImageUnscaled(bitmap, num2 - this.Width, 0);
                        graphics.DrawImageUnscaled(bitmap2, num2, 0);
                        Graphics.FromHwnd(this.Handle).DrawImage(bitmap3, rectangle);
                        Thread.Sleep(1);
                        span = DateTime.Now - now;
                        elapsedTime = span.TotalMilliseconds;
                    }
                    this.panelFilter.Visible = true;
                    uslide.Visible = true;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared search step for the timer, text edits, ShownPage and RefreshRooms; each search
        /// names LoadRooms as its completion callback. Nothing is sent while the parent form is
        /// missing, minimized or hidden.
        /// </summary>
        private void timeShowFound_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.ParentForm != null)
                {
                    // Refresh runs only while the parent form is visible and not minimized, so a
                    // minimized window skips every tick.
                    if (this.ParentForm.WindowState != FormWindowState.Minimized)
                    {
                        if (this.ParentForm.Visible)
                        {
                            // An empty box, or one that still shows its placeholder, uses the
                            // SearchRoom overload that takes no search text.
                            if (string.IsNullOrWhiteSpace(this.textSearch.Text) || (this.textSearch.Text == this.textSearch.PlaceholderText))
                            {
                                SearchUser.Instance.SearchRoom(new SearchUser.OnSearchCompleted(this.LoadRooms), 0, false);
                            }
                            else
                            {
                                string text = this.textSearch.Text;
                                // Text made only of ASCII digits and at most five characters long
                                // gets a leading zero. For example, "123" is sent as "0123", while
                                // "123456" and "12a" are sent unchanged.
                                bool flag = true;
                                foreach (char num2 in text)
                                {
                                    if ((num2 < '0') || (num2 > '9'))
                                    {
                                        flag = false;
                                        break;
                                    }
                                }
                                if (!flag || (text.Length > 5))
                                {
                                    SearchUser.Instance.SearchRoom(text, new SearchUser.OnSearchCompleted(this.LoadRooms), 0, false, false);
                                }
                                else
                                {
                                    SearchUser.Instance.SearchRoom(Convert.ToString(0) + text, new SearchUser.OnSearchCompleted(this.LoadRooms), 0, false, false);
                                }
                            }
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
                // Any failure enables the timer whatever its state before, so the search is tried
                // again on the next 10-second tick.
                this.timeShowFound.Enabled = true;
                Program.HandleException(exception);
            }
        }

        /// <summary>
        /// Shows the loading icon and searches at once with the new text, leaving the timer's state
        /// alone. Each change of the text sends one search.
        /// </summary>
        private void textFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.pictBoxLoading.Visible = true;
                this.gridViewSearch.Visible = false;
                SearchUser.Instance.ResetUserInConference();
                this.timeShowFound_Tick(null, EventArgs.Empty);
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

        public void ShownPage()
        {
            try
            {
                // From another thread the method calls itself again on the UI thread through
                // Invoke.
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(this.ShownPage));
                }
                else
                {
                    // The loading icon stays up until a LoadRooms call with a non-zero time hides
                    // it. The first search runs at once, and the timer then repeats it every 10
                    // seconds.
                    SearchUser.Instance.ResetUserInConference();
                    this.gridViewSearch.Visible = false;
                    this.pictBoxLoading.Visible = true;
                    this.timeShowFound_Tick(null, EventArgs.Empty);
                    this.timeShowFound.Enabled = true;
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
        /// Starts the periodic room search (the page is showing).
        /// </summary>
        public void StartUpdateUITimer()
        {
            this.ShownPage();
        }

        /// <summary>
        /// Stops the periodic room search (the page is hidden).
        /// </summary>
        public void StopUpdateUITimer()
        {
            this.timeShowFound.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the grid from a new search, dropping the rows shown so far.
        /// </summary>
        public void LoadRooms()
        {
            // A null DataSource skips the same-length branch in LoadRooms, so the next result
            // clears the grid and adds every row again.
            this.DataSource = null;
            this.ShownPage();
        }

        /// <summary>
        /// Searches again at once; rows are updated in place when the list keeps its length.
        /// </summary>
        public void RefreshRooms()
        {
            // Unlike ShownPage, this neither shows the loading icon nor changes the timer.
            this.timeShowFound_Tick(null, EventArgs.Empty);
        }

        public void HiddenPage()
        {
            try
            {
                // Stops periodic searching and clears the status text of the main page.
                this.timeShowFound.Enabled = false;
                this.mainPage.status.Text = null;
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
        /// Fires on entering any cell, yet the form shows the selected row's room, not the hovered
        /// one; with no selection nothing opens. The row index works as a DataSource index because
        /// rows are added in list order.
        /// </summary>
        private void gridViewSearch_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.gridViewSearch.SelectedRows.Count > 0)
                {
                    this.floatingForm = new FloatingSearchForm(this.DataSource[this.gridViewSearch.SelectedRows[0].Index], this);
                    this.floatingForm.SetPosition(this.gridViewSearch);
                    this.floatingForm.Show();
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
        /// Lays out a 3-by-5 table with 10-pixel side columns. Row 1 holds the 32-pixel search box,
        /// row 2 is a 6-pixel gap, row 3 gives the grid the remaining height and row 4 holds the
        /// 40-pixel loading icon. The grid's column 0 is the name and column 1 the status image,
        /// matching the indexes LoadRooms writes. Selection colours come from the current theme,
        /// and the timer's 100 ms interval is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RoomList));
            this.timeShowFound = new System.Windows.Forms.Timer(this.components);
            this.panelFilter = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gridViewSearch = new DataGridView();
            this.RoomName = new DataGridViewTextBoxColumn();
            this.Avaliable = new DataGridViewImageColumn();
            this.textSearch = new Minolor.Controls.CustomComboBox();
            this.pictBoxLoading = new Minolor.Controls.LoadingIcon();
            this.panelFilter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.gridViewSearch).BeginInit();
            base.SuspendLayout();
            this.timeShowFound.Interval = 100;
            this.timeShowFound.Tick += new EventHandler(this.timeShowFound_Tick);
            this.panelFilter.Controls.Add(this.tableLayoutPanel1);
            this.panelFilter.Dock = DockStyle.Fill;
            this.panelFilter.Location = new Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new Size(400, 450);
            this.panelFilter.TabIndex = 0;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel1.Controls.Add(this.gridViewSearch, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textSearch, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictBoxLoading, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 6f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel1.Size = new Size(400, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            this.gridViewSearch.AllowUserToAddRows = false;
            this.gridViewSearch.AllowUserToDeleteRows = false;
            this.gridViewSearch.AllowUserToResizeColumns = false;
            this.gridViewSearch.AllowUserToResizeRows = false;
            this.gridViewSearch.BackgroundColor = Color.White;
            this.gridViewSearch.BorderStyle = BorderStyle.None;
            this.gridViewSearch.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.gridViewSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridViewSearch.ColumnHeadersVisible = false;
            this.gridViewSearch.Columns.AddRange(new DataGridViewColumn[] { this.RoomName, this.Avaliable });
            this.gridViewSearch.Dock = DockStyle.Fill;
            this.gridViewSearch.GridColor = Color.Gainsboro;
            this.gridViewSearch.Location = new Point(10, 48);
            this.gridViewSearch.Margin = new Padding(0);
            this.gridViewSearch.MultiSelect = false;
            this.gridViewSearch.Name = "gridViewSearch";
            this.gridViewSearch.ReadOnly = true;
            this.gridViewSearch.RowHeadersVisible = false;
            this.gridViewSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridViewSearch.Size = new Size(380, 362);
            this.gridViewSearch.TabIndex = 1;
            this.gridViewSearch.CellMouseEnter += new DataGridViewCellEventHandler(this.gridViewSearch_CellMouseEnter);
            this.RoomName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.SelectionBackColor = ThemeManager.CurrentTheme.MainColor;
            cellStyle.SelectionForeColor = ThemeManager.CurrentTheme.BackgroundColor;
            this.RoomName.DefaultCellStyle = cellStyle;
            this.RoomName.HeaderText = "RoomName";
            this.RoomName.Name = "RoomName";
            this.RoomName.ReadOnly = true;
            this.RoomName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            style2.SelectionBackColor = ThemeManager.CurrentTheme.MainColor;
            style2.SelectionForeColor = ThemeManager.CurrentTheme.BackgroundColor;
            this.Avaliable.DefaultCellStyle = style2;
            this.Avaliable.HeaderText = "Avaliable";
            this.Avaliable.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.Avaliable.Name = "Avaliable";
            this.Avaliable.ReadOnly = true;
            this.Avaliable.Width = 60;
            this.textSearch.BackColor = Color.WhiteSmoke;
            this.textSearch.BackgroundImage = null;
            this.textSearch.BorderColor = Color.White;
            this.textSearch.BorderFocusColor = Color.FromArgb(190, 190, 195);
            this.textSearch.BorderSize = 1;
            this.textSearch.Dock = DockStyle.Fill;
            this.textSearch.Location = new Point(10, 10);
            this.textSearch.Margin = new Padding(0);
            this.textSearch.Name = "textSearch";
            this.textSearch.Padding = new Padding(4);
            this.textSearch.PlaceholderText = string.Empty;
            this.textSearch.Radius = 4;
            this.textSearch.Size = new Size(380, 32);
            this.textSearch.TabIndex = 0;
            this.textSearch.TextAlign = HorizontalAlignment.Left;
            this.textSearch.UnderlinedStyle = false;
            this.textSearch.UseSystemPasswordChar = false;
            this.pictBoxLoading.BackColor = Color.Transparent;
            this.pictBoxLoading.Dock = DockStyle.Fill;
            this.pictBoxLoading.Location = new Point(10, 410);
            this.pictBoxLoading.Margin = new Padding(0);
            this.pictBoxLoading.Name = "pictBoxLoading";
            this.pictBoxLoading.Size = new Size(380, 40);
            this.pictBoxLoading.TabIndex = 2;
            this.pictBoxLoading.Text = "pictBoxLoading";
            this.pictBoxLoading.TextColor = Color.Gray;
            this.pictBoxLoading.UseAnimation = true;
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.panelFilter);
            this.Font = new Font(Constant.charter, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "RoomList";
            base.RightToLeft = RightToLeft.No;
            base.Size = new Size(400, 450);
            this.panelFilter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.gridViewSearch).EndInit();
            base.ResumeLayout(false);
        }
    }
}
