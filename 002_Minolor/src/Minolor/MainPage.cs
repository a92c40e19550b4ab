using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The page shown once signed in: one button for each page (meetings, contacts, dial pad and
    /// the settings pages) above the page chosen, and a status line below it.
    /// </summary>
    public class MainPage : UserControl
    {
        public Button meetingButton;
        public Button ContactsButton;
        public Label status;
        public ContactPage contactPage;

        private FlowLayoutPanel buttonPanel;
        private Panel pagePanel;
        private MeetingPage meetingPage;
        private DialPadPage dialPadPage;

        public MainPage()
        {
            this.buttonPanel = new FlowLayoutPanel();
            this.pagePanel = new Panel();
            this.status = new Label();
            this.SuspendLayout();

            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Dock = DockStyle.Top;
            this.buttonPanel.Padding = new Padding(4);

            this.pagePanel.Dock = DockStyle.Fill;

            this.status.AutoEllipsis = true;
            this.status.Dock = DockStyle.Bottom;
            this.status.Height = 24;
            this.status.Name = "status";
            this.status.TextAlign = ContentAlignment.MiddleLeft;

            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.status);
            this.Controls.Add(this.buttonPanel);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "MainPage";
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;

            this.meetingPage = new MeetingPage(this);
            this.contactPage = new ContactPage(this);
            this.dialPadPage = new DialPadPage(this);

            this.meetingButton = this.AddPageButton("MEETINGS", () => this.meetingPage);
            this.ContactsButton = this.AddPageButton("CONTACTS", () => this.contactPage);
            this.AddPageButton("DIAL_PAD", () => this.dialPadPage);
            this.AddPageButton("USER_SETTINGS", () => new UserSettingPage());
            this.AddPageButton("NETWORK_SETTINGS", () => new NetworkSettingPage());
            this.AddPageButton("SECURITY_SETTINGS", () => new SecuritySettingPage());
            this.AddPageButton("OPTIONS_SETTINGS", () => new OptionsSettingsPage());
            this.AddPageButton("RECORD_SETTINGS", () => new RecordPage());
            this.AddPageButton("DEVICES_SETTINGS", () => new DevicesSettingPage());
            this.AddPageButton("VERSION", () => new VersionPage());

            this.ResumeLayout(true);
            this.ShowPage(this.meetingPage);
        }

        /// <summary>
        /// Adds a button that shows the page the factory gives; the page is made on the first click.
        /// </summary>
        private Button AddPageButton(string textId, Func<Control> factory)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = Program.Lang(textId);
            Control page = null;
            button.Click += delegate
            {
                if (page == null || page.IsDisposed)
                {
                    page = factory();
                }
                this.ShowPage(page);
            };
            this.buttonPanel.Controls.Add(button);
            return button;
        }

        private void ShowPage(Control page)
        {
            page.Visible = true;
            if (this.pagePanel.Controls.Contains(page))
            {
                return;
            }
            this.pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            this.pagePanel.Controls.Add(page);
        }

        /// <summary>
        /// Shows on the status line how long the last search took.
        /// </summary>
        public void ShowSearchTime(double totalMilliseconds)
        {
            this.status.Text = string.Format("{0} {1:0} ms", Program.Lang("SEARCH_TIME"), totalMilliseconds);
        }

        public void HideSearchTime()
        {
            this.status.Text = string.Empty;
        }

        /// <summary>
        /// Shows the number of unread messages on the contacts button.
        /// </summary>
        public void RefreshUnreadCount(int unread)
        {
            this.ContactsButton.Text = unread > 0 ? string.Format("{0} ({1})", Program.Lang("CONTACTS"), unread) : Program.Lang("CONTACTS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The pages not shown are not children, so they are disposed here.
                foreach (Control page in new Control[] { this.meetingPage, this.contactPage, this.dialPadPage })
                {
                    if (!this.pagePanel.Controls.Contains(page))
                    {
                        page.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
