/*
 * Shows a borderless pop-up card for a contact, a room or a meeting participant: a picture, name,
 * extension and owner labels, with a buttons control under them. Each public constructor first
 * runs the private one, which builds the controls, then creates the matching buttons and fills the
 * card through a LoadEntity overload. The entity-ID constructor shows a loading icon until the
 * portal lookup calls OnSearchCompleted. The card can give way to a chat page, or its buttons to a
 * camera-control page, and SetPosition places the form beside a grid's selected row.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Minolor.Infrastructure;
using MinolorClient;
using MinolorClient.VidyoPortalUserService;
using Minolor.Infrastructure.Log;
using Minolor.Controls;
using Minolor.Pages.MeetingSubpages;
using Minolor.Properties;
using Minolor.Pages.FloatingSubpages;
using Minolor.Pages;

namespace Minolor
{
    /// <summary>
    /// The form has no border or taskbar entry, and the designer makes magenta transparent, so the
    /// stretched background image can show around contentPanel.
    /// </summary>
    public class FloatingForm : Form
    {
        /// <summary>
        /// Holds a contactButtons, roomButtons or participantButtons control, chosen by the
        /// constructor. It stays null in the entity-ID constructor until the search completes,
        /// which is why ShowButtons checks it for null.
        /// </summary>
        private UserControl buttons;
        /// <summary>
        /// Created only by the entity-ID constructor and given contentPanel's bounds, so it covers
        /// the hidden card while the lookup runs.
        /// </summary>
        private LoadingIcon loadingIcon;
        /// <summary>
        /// Runs first in every public constructor through this(), so the controls exist before any
        /// constructor body touches them.
        /// </summary>
        private FloatingForm()
        {
            // Every method here follows the same pattern. A ThreadAbortException goes to
            // Program.HandleThreadException(false), and any other exception goes to
            // Program.HandleException, so a failure in one step does not leave the constructor or
            // handler.
            try
            {
                LogManager.Log(LogSender.GUI, "FloatingForm: InitializeComponent", LogType.Info, LoggedFor.Programmer);
                this.InitializeComponent();
                // The style panel is added first, so it would cover the name and type labels.
                this.stylepanel.SendToBack();

                // The designer sets RightToLeft to Yes. These three lines replace that with
                // Program.rtl and mirror the status label's dock side and the count label's text
                // alignment to match.
                this.RightToLeft = Program.rtl ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
                this.statusLbl.Dock = Program.rtl ? DockStyle.Left : DockStyle.Right;
                this.countLbl.TextAlign = Program.rtl ? System.Drawing.ContentAlignment.MiddleLeft : System.Drawing.ContentAlignment.MiddleRight;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Used when only an ID is known. The card stays hidden behind the loading icon until the
        /// search returns, and showChatPage is kept so OnSearchCompleted can open the conversation
        /// straight away.
        /// </summary>
        public FloatingForm(string entityID, bool showChatPage = false) : this()
        {
            try
            {
                this.entityID = entityID;
                this.showChatPage = showChatPage;
                // contentPanel is hidden here and shown again only inside OnSearchCompleted, after
                // a successful lookup.
                this.contentPanel.Visible = false;
                this.loadingIcon = new LoadingIcon();
                loadingIcon.ImageSource = LocalResource.Loading;
                loadingIcon.Location = this.contentPanel.Location;
                loadingIcon.Size = this.contentPanel.Size;
                this.Controls.Add(loadingIcon);
                // OnSearchCompleted is passed as the callback. It moves to the form's thread with
                // Invoke before it touches any control.
                SearchUser.GetSingleUser(Program.client.PortalService, entityID, OnSearchCompleted);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public FloatingForm(Entity entity) : this()
        {
            try
            {
                // The buttons are created before LoadEntity because LoadEntity hands the entity on
                // to them, and that hand-off is skipped when buttons is still null.
                this.buttons = new contactButtons();
                this.buttons.Dock = DockStyle.Top;
                LoadEntity(entity, false);
                this.page.Controls.Add(this.buttons);
                // The contact's buttons are taller than the card's page.
                this.page.AutoScroll = true;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public FloatingForm(Entity room, RoomList roomList) : this()
        {
            try
            {
                // The room buttons get the RoomList as well, and their RoomButtonHandler event is
                // wired to PerformClose, so a room action closes this card.
                this.buttons = new roomButtons(room, roomList);
                this.buttons.Dock = DockStyle.Top;
                LoadEntity(room, true);
                this.page.Controls.Add(this.buttons);
                ((roomButtons)this.buttons).RoomButtonHandler += new EventHandler(PerformClose);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public FloatingForm(string displayName, OwnRoom ownRoom, ParticipantsPage participantPage) : this()
        {
            try
            {
                // LoadEntity(string) casts buttons to participantButtons. That cast needs this
                // assignment first; otherwise it throws, and the exception ends up in
                // Program.HandleException.
                this.buttons = new participantButtons(ownRoom, participantPage, this);
                this.buttons.Dock = DockStyle.Top;
                LoadEntity(displayName);
                this.page.Controls.Add(this.buttons);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A zero searchTime counts as success. Any other value sends the same query again with
        /// this method as the callback, so lookups repeat until one reports zero.
        /// </summary>
        private void OnSearchCompleted(List<Entity> entities, TimeSpan searchTime)
        {
            try
            {
                if (searchTime == TimeSpan.Zero)
                {
                    // Control.Invoke runs this block on the form's thread, because the search
                    // callback may arrive on another thread and WinForms controls must be changed
                    // on their own thread.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            this.buttons = new contactButtons();
                            this.buttons.Dock = DockStyle.Top;
                            // Only the first result is used. If the list is empty, the indexer
                            // throws ArgumentOutOfRangeException, the inner catch reports it, and
                            // the loading icon stays visible.
                            LoadEntity(entities[0], false);
                            this.page.Controls.Add(this.buttons);
                            // The card is swapped in only after it is filled. If showChatPage was
                            // requested, the chat page then replaces it right away.
                            this.loadingIcon.Visible = false;
                            this.contentPanel.Visible = true;
                            if (showChatPage)
                            {
                                ShowChatPage();
                            }
                        }
                        catch (System.Threading.ThreadAbortException ex)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            Program.HandleException(ex);
                        }
                    }));
                }
                else
                {
                    // Uses the stored entityID and the same callback, so the loop keeps running
                    // until a lookup comes back with TimeSpan.Zero.
                    SearchUser.GetSingleUser(Program.client.PortalService, entityID, OnSearchCompleted);
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Fills the card for a meeting participant known only by name. It builds a stub Entity
        /// holding just displayName, so ShowChatPage and ShowFECCPage still have an entity to read.
        /// </summary>
        public void LoadEntity(string displayName)
        {
            try
            {
                this.entity = new Entity();
                this.entity.displayName = displayName;
                this.displayNameLbl.Text = Program.Lang("Room") + ": " + displayName;
                // A participant has no extension, owner or status data, so the three detail labels
                // are hidden.
                this.typeLbl.Visible = false;
                this.statusLbl.Visible = false;
                this.countLbl.Visible = false;
                // Matching the logged-in user's own displayName picks the No_Effect image. Any
                // other name uses the shared JsonTypeProfile.UserImage, or Group_Call when that
                // image is null.
                if (displayName == Program.myEntity.displayName)
                {
                    this.profilePnc.Image = LocalResource.No_Effect;
                }
                else if (JsonTypeProfile.UserImage == null)
                {
                    this.profilePnc.Image = LocalResource.Group_Call;
                }
                else
                {
                    this.profilePnc.Image = JsonTypeProfile.UserImage;
                }
                ((participantButtons)this.buttons).SetData(displayName);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Fills the card from a full Entity. With room true, the picture reflects the room's lock
        /// and dial state; otherwise it reflects the member's status. Finally the entity is passed
        /// on to room or contact buttons.
        /// </summary>
        public void LoadEntity(Entity entity, bool room = false)
        {
            try
            {
                this.entity = entity;
                
                this.displayNameLbl.Text = Program.Lang("Room") + ": " + entity.displayName;
                // A blank or whitespace extension hides the type label instead of showing an empty
                // value.
                if (string.IsNullOrWhiteSpace(entity.extension))
                {
                    this.typeLbl.Visible = false;
                }
                else
                {
                    this.typeLbl.Text = Program.Lang("اتاق") + ": " + entity.extension;
                }
                // A blank owner name hides both the count and status labels, which share the style
                // panel.
                if (string.IsNullOrWhiteSpace(entity.ownerName))
                {
                    this.countLbl.Visible = false;
                    this.statusLbl.Visible = false;
                }
                else
                {
                    this.countLbl.Text = entity.ownerName;
                    // A maxUserCount of 0 means no room limit is stored, so the MaxParticipants
                    // option is shown instead. For example, owner "Owner" with maxUserCount 0 and
                    // an option value of 20 gives "Owner # 20"; with maxUserCount 8 it gives
                    // "Owner # 8".
                    this.countLbl.Text += " # " + (entity.maxUserCount == 0 ? new Minolor.Business.Options.OptionManager().GetOption<int>(Minolor.Business.Options.Options.MaxParticipants) : entity.maxUserCount);
                }
                if (room)
                {
                    // Starts as null. If the status is none of the three cases and
                    // SipDialEntityURIinfo is null, the picture is cleared.
                    System.Drawing.Image statusImage = null;
                    switch (entity.GroupPresence_User_Personal_Status)
                    {
                        case RoomStatus.Free:
                            statusImage = LocalResource.GroupPresence_User_Personal_Free;
                            break;
                        case RoomStatus.Locked:
                            statusImage = LocalResource.GroupPresence_User_Personal_Locked;
                            break;
                        case RoomStatus.Unlocked:
                            statusImage = LocalResource.GroupPresence_User_Personal_Unlocked;
                            break;
                    }
                    // When dial info is present, it overrides the plain status image. Volume_Up
                    // with Volume_Down picks DialAndMix, Volume_Up alone picks Dialer, and
                    // Volume_Down alone picks Mixer. In each case a Free room gets the Free
                    // variant, and any other status, Locked included, gets the Unlocked variant.
                    if (entity.SipDialEntityURIinfo != null)
                    {
                        if (entity.SipDialEntityURIinfo.Volume_Up)
                        {
                            if (entity.SipDialEntityURIinfo.Volume_Down)
                            {
                                if (entity.GroupPresence_User_Personal_Status == RoomStatus.Free)
                                {
                                    statusImage = LocalResource.GroupPresence_User_DialAndMix_Free;
                                }
                                else
                                {
                                    statusImage = LocalResource.GroupPresence_User_DialAndMix_Unlocked;
                                }
                            }
                            else
                            {
                                if (entity.GroupPresence_User_Personal_Status == RoomStatus.Free)
                                {
                                    statusImage = LocalResource.GroupPresence_User_Dialer_Free;
                                }
                                else
                                {
                                    statusImage = LocalResource.GroupPresence_User_Dialer_Unlocked;
                                }
                            }
                        }
                        else if (entity.SipDialEntityURIinfo.Volume_Down)
                        {
                            if (entity.GroupPresence_User_Personal_Status == RoomStatus.Free)
                            {
                                statusImage = LocalResource.GroupPresence_User_Mixer_Free;
                            }
                            else
                            {
                                statusImage = LocalResource.GroupPresence_User_Mixer_Unlocked;
                            }
                        }
                    }
                    this.profilePnc.Image = statusImage;
                }
                else
                {
                    // None uses the default user picture. Available and any unlisted status use
                    // the shared profile image when it is set, falling back to Available or
                    // Group_Call art.
                    switch (entity.MemberStatus)
                    {
                        case MemberStatus.None:
                            this.profilePnc.Image = LocalResource.user_1;
                            break;
                        case MemberStatus.Available:
                            if (JsonTypeProfile.UserImage == null)
                            {
                                this.profilePnc.Image = LocalResource.User_Group_Availibale;
                            }
                            else
                            {
                                this.profilePnc.Image = JsonTypeProfile.UserImage;
                            }
                            break;
                        case MemberStatus.Offline:
                            // For Offline members, the checks run in order: Volume_Up gives the
                            // Dialer image, then Volume_Down gives the Mixer image, then presence
                            // decides. A null SipDialEntityURIinfo skips both dial checks.
                            if (entity.SipDialEntityURIinfo == null || entity.SipDialEntityURIinfo.Volume_Up == false)
                            {
                                if (entity.SipDialEntityURIinfo == null || entity.SipDialEntityURIinfo.Volume_Down == false)
                                {
                                    // The two presence enums are compared by their underlying
                                    // integer values, so ONLINE must keep the same number in both
                                    // types.
                                    if ((int)entity.Presence_State == (int)MinolorClient.VidyoPortalUserService.PresenceState.ONLINE)
                                    {
                                        this.profilePnc.Image = LocalResource.GroupPresence_User_Personal_Unlocked;
                                    }
                                    else
                                    {
                                        this.profilePnc.Image = LocalResource.No_Effect;
                                    }
                                }
                                else
                                {
                                    this.profilePnc.Image = LocalResource.GroupPresence_User_Mixer_Unlocked;
                                }
                            }
                            else
                            {
                                this.profilePnc.Image = LocalResource.GroupPresence_User_Dialer_Unlocked;
                            }
                            break;
                        default:
                            if (JsonTypeProfile.UserImage == null)
                            {
                                this.profilePnc.Image = LocalResource.Group_Call;
                            }
                            else
                            {
                                this.profilePnc.Image = JsonTypeProfile.UserImage;
                            }
                            break;
                    }
                }
                // participantButtons receive their data through SetData in the string overload
                // instead, and a null buttons matches neither branch.
                if (this.buttons is roomButtons)
                {
                    ((roomButtons)this.buttons).LoadEntity(entity);
                }
                else if (this.buttons is contactButtons)
                {
                    ((contactButtons)this.buttons).LoadEntity(entity);
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

       
        /// <summary>
        /// Closes the form when the room buttons raise RoomButtonHandler.
        /// </summary>
        void PerformClose(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                // A WM_SHOWME message is answered with a zero result and returns early, so it
                // never reaches base.WndProc. Every other message falls through to it.
                if (m.Msg == LocalResource.WM_SHOWME)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns from the chat or camera-control page to the action buttons by disposing
        /// whichever of those pages exist and showing the buttons again.
        /// </summary>
        public void ShowButtons()
        {
            try
            {
                if (this.chatPage != null)
                {
                    this.chatPage.Dispose();
                }
                if (this.feccPage != null)
                {
                    this.feccPage.Dispose();
                }
                if (this.buttons != null)
                {
                    buttons.Visible = true;
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs on every SizeChanged. Each time it builds a new Dropshadow for the form and
        /// contentPanel, with depth, direction and blur radius taken from LocalResource and a black
        /// color. It does nothing once the form is disposed.
        /// </summary>
        private void PerformResizeShadow(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    Dropshadow shadow = new Dropshadow(this, contentPanel);
                    shadow.Depth = LocalResource.ShadowDepth;
                    shadow.Direction = LocalResource.ShadowDirection;
                    shadow.Color = System.Drawing.Color.Black;
                    shadow.BlurRadius = LocalResource.ShadowBlurRadius;
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// With no argument, it reuses the grid stored by an earlier call, and returns if there has
        /// never been one. A grid with no selected row leaves the form where it is.
        /// </summary>
        public void SetPosition(DataGridView gridView = null)
        {
            try
            {
                if (gridView == null)
                {
                    gridView = this.datagrid;
                    if (this.datagrid == null)
                    {
                        return;
                    }
                }
                this.datagrid = gridView;
                if (gridView.SelectedRows.Count > 0)
                {
                    // Gets the display rectangle of column 1 in the first selected row. With
                    // cutOverflow true, WinForms returns an empty rectangle when that cell is not
                    // shown on screen, and that case falls back to AlignToBottomRight.
                    System.Drawing.Rectangle rect = gridView.GetCellDisplayRectangle(1, gridView.SelectedRows[0].Index, true);
                    if (!rect.IsEmpty)
                    {
                        System.Drawing.Point point = gridView.PointToScreen(rect.Location);
                        // Centers the form on a point measured from the cell's left edge. For
                        // example, point.X 500, form width 407 and row height 27 give Left = 500 -
                        // (407 - 27) / 2 = 310. Top sets the form's bottom 15 pixels below the
                        // working area of the screen under the mouse.
                        this.Left = point.X - (this.Width - gridView.SelectedRows[0].Height) / 2;
                        this.Top = Screen.FromPoint(Control.MousePosition).WorkingArea.Bottom - this.Height + 15;
                        return;
                    }
                    // Runs through Invoke. AlignToBottomRight moves the form only while it is
                    // visible.
                    this.Invoke(new MethodInvoker(AlignToBottomRight));
                    return;
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Puts the form in the bottom-right corner of the working area of the screen that holds
        /// it, so it does not cover the taskbar.
        /// </summary>
        private void AlignToBottomRight()
        {
            try
            {
                if (this.Visible)
                {
                    this.Location = new System.Drawing.Point(Screen.FromControl(this).WorkingArea.Right - this.Width, Screen.FromControl(this).WorkingArea.Bottom - this.Height);
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void ShowChatPage()
        {
            try
            {
                this.contentPanel.Visible = false;
                // The conversation takes the card's place; Back brings the card again.
                if (this.chatPage == null || this.chatPage.IsDisposed)
                {
                    // A chat page disposed by ShowButtons still passes the null check, so
                    // IsDisposed is tested too, and a fresh page is built over contentPanel's
                    // bounds.
                    this.chatPage = new chatPage(this.entity);
                    this.chatPage.Location = this.contentPanel.Location;
                    this.chatPage.Size = this.contentPanel.Size;
                    this.Controls.Add(this.chatPage);
                }
                this.chatPage.Visible = true;
                // Opening the conversation marks messages read through the shared IM manager.
                Program.iMManager.MarkRead();
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void ShowFECCPage()
        {
            try
            {
                this.buttons.Visible = false;
                // This requires entity to be set, which both LoadEntity methods do. The camera
                // commands go to the participant of that name.
                string pageKey = this.entity.displayName;

                // A new camera-control page is made on each call and fills page. ShowButtons
                // disposes it and shows the buttons again.
                this.feccPage = new FECCPage(pageKey, this);
                this.feccPage.Dock = DockStyle.Fill;
                this.page.Controls.Add(this.feccPage);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Needs a chat page created by ShowChatPage. When chatPage is null, the
        /// NullReferenceException goes to Program.HandleException and the card stays hidden.
        /// </summary>
        public void Back()
        {
            try
            {
                this.chatPage.Visible = false;
                this.contentPanel.Visible = true;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Wired to the Deactivate event. The form closes on losing focus only when closeOnDeactive
        /// is true, and it is false by default.
        /// </summary>
        private void HideSheduler(object sender, EventArgs e)
        {
            try
            {
                if (closeOnDeactive)
                {
                this.Close();
            }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// The check compares the control's Name string, not its type, so it matches only a buttons
        /// control whose Name is exactly "roomButtons".
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                if (buttons != null)
                {
                
                if (buttons.Name == "roomButtons")
                {
                    ((roomButtons)this.buttons).RoomButtonHandler += new EventHandler(PerformClose);
                }
            }
            }
            catch(Exception ex)
            {
                // Any exception is swallowed here, so base.OnHandleDestroyed below still runs.
                ;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// When disposing is true, as in Dispose() rather than a finalizer, the designer container
        /// is released before Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new System.Windows.Forms.Panel();
            this.stylepanel = new System.Windows.Forms.Panel();
            this.countLbl = new System.Windows.Forms.Label();
            this.statusLbl = new System.Windows.Forms.Label();
            this.page = new System.Windows.Forms.Panel();
            this.typeLbl = new System.Windows.Forms.Label();
            this.displayNameLbl = new System.Windows.Forms.Label();
            this.profilePnc = new System.Windows.Forms.PictureBox();
            this.contentPanel.SuspendLayout();
            this.stylepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilePnc)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = MinolorClient.LocalResource.BackColor;
            this.contentPanel.Controls.Add(this.stylepanel);
            this.contentPanel.Controls.Add(this.page);
            this.contentPanel.Controls.Add(this.typeLbl);
            this.contentPanel.Controls.Add(this.displayNameLbl);
            this.contentPanel.Controls.Add(this.profilePnc);
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(407, 325);
            this.contentPanel.TabIndex = 1;
            // 
            // stylepanel
            // 
            this.stylepanel.Controls.Add(this.countLbl);
            this.stylepanel.Controls.Add(this.statusLbl);
            this.stylepanel.Location = new System.Drawing.Point(0, 0);
            this.stylepanel.Name = "stylepanel";
            this.stylepanel.Size = new System.Drawing.Size(407, 48);
            this.stylepanel.TabIndex = 10;
            // 
            // countLbl
            // 
            this.countLbl.BackColor = MinolorClient.LocalResource.BackColor;
            this.countLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countLbl.Location = new System.Drawing.Point(191, 57);
            this.countLbl.Name = "countLbl";
            this.countLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.countLbl.Size = new System.Drawing.Size(34, 20);
            this.countLbl.TabIndex = 13;
            this.countLbl.Text = "# 20";
            this.countLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLbl
            // 
            this.statusLbl.AutoSize = true;
            this.statusLbl.BackColor = MinolorClient.LocalResource.BackColor;
            this.statusLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.statusLbl.Location = new System.Drawing.Point(191, 75);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(122, 20);
            this.statusLbl.TabIndex = 14;
            this.statusLbl.Text = "وضعیت چند راهی:";
            this.statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // page
            // 
            this.page.BackColor = MinolorClient.LocalResource.BackColor;
            this.page.Location = new System.Drawing.Point(0, 48);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(407, 265);
            this.page.TabIndex = 12;
            // 
            // typeLbl
            // 
            this.typeLbl.BackColor = MinolorClient.LocalResource.BackColor;
            this.typeLbl.Location = new System.Drawing.Point(191, 39);
            this.typeLbl.Name = "typeLbl";
            this.typeLbl.Size = new System.Drawing.Size(119, 20);
            this.typeLbl.TabIndex = 12;
            this.typeLbl.Text = "نوع چند راهی: دوطرفه";
            // 
            // displayNameLbl
            // 
            this.displayNameLbl.BackColor = MinolorClient.LocalResource.BackColor;
            this.displayNameLbl.Location = new System.Drawing.Point(83, 21);
            this.displayNameLbl.Name = "displayNameLbl";
            this.displayNameLbl.Size = new System.Drawing.Size(192, 20);
            this.displayNameLbl.TabIndex = 11;
            this.displayNameLbl.Text = "چند راهی میرنبض به شماره 21";
            // 
            // profilePnc
            // 
            this.profilePnc.BackColor = MinolorClient.LocalResource.BackColor;
            this.profilePnc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.profilePnc.Image = global::MinolorClient.LocalResource.user_1;
            this.profilePnc.Location = new System.Drawing.Point(327, 0);
            this.profilePnc.Padding = new System.Windows.Forms.Padding(3);
            this.profilePnc.Name = "profilePnc";
            this.profilePnc.Size = new System.Drawing.Size(80, 80);
            this.profilePnc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.profilePnc.TabIndex = 10;
            this.profilePnc.TabStop = false;
            // 
            // FloatingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = MinolorClient.LocalResource.BackColor;
            this.BackgroundImage = MinolorClient.LocalResource.Shadow;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(407, 325);
            this.Controls.Add(this.contentPanel);
            this.DoubleBuffered = true;
            this.Font = MinolorClient.DynamicStyle.GetFont("B Mitra", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FloatingForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FloatingForm";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Deactivate += new System.EventHandler(this.HideSheduler);
            this.SizeChanged += new System.EventHandler(this.PerformResizeShadow);
            this.contentPanel.ResumeLayout(false);
            this.stylepanel.ResumeLayout(false);
            this.stylepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilePnc)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel stylepanel;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.Label countLbl;
        private System.Windows.Forms.Label typeLbl;
        private System.Windows.Forms.Label displayNameLbl;
        private System.Windows.Forms.PictureBox profilePnc;
        /// <summary>
        /// Set only by the LoadEntity overloads. ShowChatPage passes it to the chat page, and
        /// ShowFECCPage reads its displayName.
        /// </summary>
        public Entity entity { get; private set; }
        private bool showChatPage;
        /// <summary>
        /// Remembered by SetPosition, so a later call with no argument can reposition the form
        /// against the same grid.
        /// </summary>
        private System.Windows.Forms.DataGridView datagrid;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public host for the buttons and the camera-control page, placed under the style panel
        /// inside contentPanel.
        /// </summary>
        public System.Windows.Forms.Panel page;
        public chatPage chatPage;
        public FECCPage feccPage;
        /// <summary>
        /// Kept so that OnSearchCompleted can repeat the same lookup when a search does not report
        /// zero time.
        /// </summary>
        private string entityID;
        /// <summary>
        /// Read by HideSheduler. Callers set it to make the card close as soon as it loses focus.
        /// </summary>
        public bool closeOnDeactive=false;
    }
}
