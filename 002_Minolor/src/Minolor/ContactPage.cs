using Minolor.Pages;
using Minolor.Pages.ContactSubpages;
using Minolor.Infrastructure.Log;
using MinolorClient.Page;
using MinolorClient.Page.PageEventArgs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// Hosts the contact list and recent calls as two tabs, switched by two radio-style buttons,
    /// and keeps PageManager's registered listener in step with whichever tab is showing.
    /// </summary>
    public class ContactPage : UserControl
    {
        private MainPage _parentPage;
        private DirectCallContactList _pageDirectCallContactList;
        private RecentCallsPage _pageRecentCalls;

        private System.ComponentModel.IContainer components = null;
        private RadioButton Ulbtn_RecentCall;
        private TabPage contactPage;
        private TabPage recentCallPage;
        internal TablessTabControl pagesTabControl;
        private TableLayoutPanel mainTableLayoutPanel;
        public RadioButton contactsButton;

        public ContactPage(MainPage parent)
        {
            try
            {
                InitializeComponent();

                Ulbtn_RecentCall.Text = Program.Lang("RECENT_CALLS");
                contactsButton.Text = Program.Lang("CONTACTS");


                this.Dock = DockStyle.Fill;

                _parentPage = parent;
                _pageDirectCallContactList = new DirectCallContactList(parent)
                {
                    Dock = DockStyle.Fill
                };

                _pageRecentCalls = new RecentCallsPage(this, parent)
                {
                    Dock = DockStyle.Fill
                };

                contactPage.Controls.Add(_pageDirectCallContactList);
                recentCallPage.Controls.Add(_pageRecentCalls);

                // The contacts button starts checked in the designer, so the contact list is the
                // first listener. This must match whichever tab is shown first.
                PageManager.RegisterPageEventListener(_pageDirectCallContactList);

                PageManager.ChangeChildPageEventHandler += ExternalChildPageChanged;

                // Private messages that arrive from the engine and are not read yet show on the badge.
                Program.iMManager.UnreadCountChanged += RefreshUnreadCount;
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                // A caught ThreadAbortException is raised again at the end of the catch block
                // unless the abort is cancelled here.
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #region Public Methods
        public void RefreshUnreadCount(int unread)
        {
            try
            {
                // Zero or a negative count shows the plain icon. For example, 3 draws "3" on the
                // badge image in white 9pt bold Arial.
                this.Ulbtn_RecentCall.BackgroundImage = unread <= 0 ? Properties.Resources.Menu_lbtn_RecentCalls : Program.DrawNum(unread, Properties.Resources.Menu_call_number_bkgrd, new Font("Arial", 9, FontStyle.Bold));

                // The badge is still updated when there is no parent page; only the forwarding is
                // skipped.
                if (_parentPage == null) return;
                _parentPage.RefreshUnreadCount(unread);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void AfterShow()
        {
            try
            {
                // This must mirror BeforeHide. Only the child behind the checked button is
                // registered, so each hide or show pair leaves one listener.
                if (contactsButton.Checked)
                    PageManager.RegisterPageEventListener(_pageDirectCallContactList);
                else
                    PageManager.RegisterPageEventListener(_pageRecentCalls);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void BeforeHide()
        {
            try
            {
                if (contactsButton.Checked)
                    PageManager.DeregisterPageEventListener(_pageDirectCallContactList);
                else
                    PageManager.DeregisterPageEventListener(_pageRecentCalls);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        #endregion

        #region Methods
        // Event Handler
        private void contactsButton_MouseEnter(object sender, EventArgs e)
        {
            // Only the unchecked button reacts to hover, so the checked one keeps its white
            // selected text.
            if (!contactsButton.Checked)
            {
                contactsButton.ForeColor = Properties.Settings.Default.HighlightColor;
            }
        }

        private void Ulbtn_RecentCall_MouseEnter(object sender, EventArgs e)
        {
            if (!Ulbtn_RecentCall.Checked)
            {
                Ulbtn_RecentCall.ForeColor = Properties.Settings.Default.HighlightColor;
            }
        }

        private void contactsButton_MouseLeave(object sender, EventArgs e)
        {
            if (!contactsButton.Checked)
            {
                contactsButton.ForeColor = Properties.Settings.Default.TextColor;
            }
        }

        private void Ulbtn_RecentCall_MouseLeave(object sender, EventArgs e)
        {
            if (!Ulbtn_RecentCall.Checked)
            {
                Ulbtn_RecentCall.ForeColor = Properties.Settings.Default.TextColor;
            }
        }

        private void contactsButton_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeContactPage(PageEnums.ChildPage.ContactPage, PageEnums.WhoChangedPage.INTERNAL_PAGE);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void Ulbtn_RecentCall_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeContactPage(PageEnums.ChildPage.RecentCallPage, PageEnums.WhoChangedPage.INTERNAL_PAGE);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Changes heard from PageManager are always tagged external so they are not reported back.
        /// </summary>
        private void ExternalChildPageChanged(object sender, ChildPageEventArgs e) => ChangeContactPage(e.ChildPage, PageEnums.WhoChangedPage.EXTERNAL_PAGE);
        private void ChangeContactPage(PageEnums.ChildPage page, PageEnums.WhoChangedPage whoChanged = PageEnums.WhoChangedPage.EXTERNAL_PAGE)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Page changes from PageManager may arrive off the UI thread, so the call is
                    // re-run on the control's thread. The return stops the rest from also running
                    // on the calling thread.
                    this.Invoke(new MethodInvoker(() => ChangeContactPage(page, whoChanged)));
                    return;
                }

                // Any other ChildPage value leaves the tabs and listeners unchanged.
                switch (page)
                {
                    case PageEnums.ChildPage.RecentCallPage:
                        {
                            LogManager.Log(LogSender.MinolorClient, "RECENT CALLS Page", LogType.Info, LoggedFor.Programmer);

                            // The selected button keeps the selected colour on hover and press,
                            // and the other button is reset to normal below.
                            Ulbtn_RecentCall.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
                            Ulbtn_RecentCall.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
                            Ulbtn_RecentCall.ForeColor = Color.White;

                            // The old child is deregistered before the new one is registered, so
                            // only the visible child gets page events.
                            PageManager.DeregisterPageEventListener(_pageDirectCallContactList);
                            pagesTabControl.SelectedTab = recentCallPage;
                            PageManager.RegisterPageEventListener(_pageRecentCalls);

                            contactsButton.ForeColor = Properties.Settings.Default.TextColor;
                            contactsButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
                            contactsButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;

                            // Both buttons share one parent, so checking this one unchecks the
                            // other. Setting it last leaves the colours above to decide how it
                            // looks.
                            Ulbtn_RecentCall.Checked = true;
                            break;

                        }
                    case PageEnums.ChildPage.ContactPage:
                        {
                            LogManager.Log(LogSender.MinolorClient, "CONTACT Page", LogType.Info, LoggedFor.Programmer);

                            contactsButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
                            contactsButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
                            contactsButton.ForeColor = Color.White;

                            PageManager.DeregisterPageEventListener(_pageRecentCalls);
                            PageManager.RegisterPageEventListener(_pageDirectCallContactList);

                            pagesTabControl.SelectedTab = contactPage;

                            Ulbtn_RecentCall.ForeColor = Properties.Settings.Default.TextColor;
                            Ulbtn_RecentCall.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
                            Ulbtn_RecentCall.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;

                            contactsButton.Checked = true;

                            break;
                        }
                }

                // Only changes made through this tab's own buttons are reported to PageManager. A
                // change that came from PageManager is not sent back to it.
                if (whoChanged == PageEnums.WhoChangedPage.INTERNAL_PAGE)
                    PageManager.ChangeInternalPage(page);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && Program.iMManager != null)
            {
                Program.iMManager.UnreadCountChanged -= RefreshUnreadCount;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Ulbtn_RecentCall = new System.Windows.Forms.RadioButton();
            this.contactsButton = new System.Windows.Forms.RadioButton();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pagesTabControl = new TablessTabControl();
            this.contactPage = new System.Windows.Forms.TabPage();
            this.recentCallPage = new System.Windows.Forms.TabPage();
            this.mainTableLayoutPanel.SuspendLayout();
            this.pagesTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ulbtn_RecentCall
            // 
            this.Ulbtn_RecentCall.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ulbtn_RecentCall.BackColor = Properties.Settings.Default.BackgroundColor;
            this.Ulbtn_RecentCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ulbtn_RecentCall.FlatAppearance.BorderSize = 0;
            this.Ulbtn_RecentCall.FlatAppearance.CheckedBackColor = Properties.Settings.Default.HighlightColor;
            this.Ulbtn_RecentCall.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.BackgroundColor;
            this.Ulbtn_RecentCall.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.BackgroundColor;
            this.Ulbtn_RecentCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ulbtn_RecentCall.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Ulbtn_RecentCall.ForeColor = Properties.Settings.Default.TextColor;
            this.Ulbtn_RecentCall.Location = new System.Drawing.Point(402, 10);
            this.Ulbtn_RecentCall.Margin = new System.Windows.Forms.Padding(0);
            this.Ulbtn_RecentCall.Name = "Ulbtn_RecentCall";
            this.Ulbtn_RecentCall.Size = new System.Drawing.Size(150, 40);
            this.Ulbtn_RecentCall.TabIndex = 1;
            this.Ulbtn_RecentCall.Text = "Recent Calls";
            this.Ulbtn_RecentCall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ulbtn_RecentCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ulbtn_RecentCall.UseVisualStyleBackColor = false;
            this.Ulbtn_RecentCall.Click += new System.EventHandler(this.Ulbtn_RecentCall_Click);
            this.Ulbtn_RecentCall.MouseEnter += new System.EventHandler(this.Ulbtn_RecentCall_MouseEnter);
            this.Ulbtn_RecentCall.MouseLeave += new System.EventHandler(this.Ulbtn_RecentCall_MouseLeave);
            // 
            // contactsButton
            // 
            this.contactsButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.contactsButton.BackColor = Properties.Settings.Default.BackgroundColor;
            this.contactsButton.Checked = true;
            this.contactsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsButton.FlatAppearance.BorderSize = 0;
            this.contactsButton.FlatAppearance.CheckedBackColor = Properties.Settings.Default.HighlightColor;
            this.contactsButton.FlatAppearance.MouseDownBackColor = Properties.Settings.Default.HighlightColor;
            this.contactsButton.FlatAppearance.MouseOverBackColor = Properties.Settings.Default.HighlightColor;
            this.contactsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.contactsButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.contactsButton.ForeColor = System.Drawing.Color.White;
            this.contactsButton.Location = new System.Drawing.Point(247, 10);
            this.contactsButton.Margin = new System.Windows.Forms.Padding(0);
            this.contactsButton.Name = "contactsButton";
            this.contactsButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contactsButton.Size = new System.Drawing.Size(150, 40);
            this.contactsButton.TabIndex = 0;
            this.contactsButton.TabStop = true;
            this.contactsButton.Text = "Contacts";
            this.contactsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.contactsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.contactsButton.UseVisualStyleBackColor = false;
            this.contactsButton.Click += new System.EventHandler(this.contactsButton_Click);
            this.contactsButton.MouseEnter += new System.EventHandler(this.contactsButton_MouseEnter);
            this.contactsButton.MouseLeave += new System.EventHandler(this.contactsButton_MouseLeave);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Controls.Add(this.contactsButton, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.Ulbtn_RecentCall, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.pagesTabControl, 0, 3);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(800, 600);
            this.mainTableLayoutPanel.TabIndex = 0;
            this.mainTableLayoutPanel.SetColumnSpan(this.pagesTabControl, 5);
            // 
            // pagesTabControl
            // 
            this.pagesTabControl.Controls.Add(this.contactPage);
            this.pagesTabControl.Controls.Add(this.recentCallPage);
            this.pagesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesTabControl.Location = new System.Drawing.Point(0, 60);
            this.pagesTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.pagesTabControl.Name = "pagesTabControl";
            this.pagesTabControl.Padding = new System.Drawing.Point(0, 0);
            this.pagesTabControl.SelectedIndex = 0;
            this.pagesTabControl.Size = new System.Drawing.Size(800, 540);
            this.pagesTabControl.TabIndex = 2;
            // 
            // contactPage
            // 
            this.contactPage.Location = new System.Drawing.Point(4, 22);
            this.contactPage.Margin = new System.Windows.Forms.Padding(0);
            this.contactPage.Name = "contactPage";
            this.contactPage.Size = new System.Drawing.Size(792, 514);
            this.contactPage.TabIndex = 0;
            this.contactPage.Text = "tabPage1";
            this.contactPage.UseVisualStyleBackColor = true;
            // 
            // recentCallPage
            // 
            this.recentCallPage.Location = new System.Drawing.Point(4, 22);
            this.recentCallPage.Margin = new System.Windows.Forms.Padding(0);
            this.recentCallPage.Name = "recentCallPage";
            this.recentCallPage.Size = new System.Drawing.Size(792, 514);
            this.recentCallPage.TabIndex = 1;
            this.recentCallPage.Text = "tabPage2";
            this.recentCallPage.UseVisualStyleBackColor = true;
            // 
            // ContactPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContactPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(800, 600);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.pagesTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
