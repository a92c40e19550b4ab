using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The page shown once signed in: one button for each page above the page chosen (meetings,
    /// contacts, dial pad) and for each settings page, which opens in a window of its own, then
    /// the log viewer and the help guide; a status line below.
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
            this.AddSettingsButton("USER_SETTINGS", () => new UserSettingPage());
            this.AddSettingsButton("NETWORK_SETTINGS", () => new NetworkSettingPage());
            this.AddSettingsButton("SECURITY_SETTINGS", () => new SecuritySettingPage());
            this.AddSettingsButton("OPTIONS_SETTINGS", () => new OptionsSettingsPage());
            this.AddSettingsButton("RECORD_SETTINGS", () => new RecordPage());
            this.AddSettingsButton("DEVICES_SETTINGS", () => new DevicesSettingPage());
            this.AddSettingsButton("VERSION", () => new VersionPage());
            this.AddButton("LOG_VIEWER").Click += delegate { new LogForm().Show(); };
            this.AddButton("HELP").Click += delegate { Program.ShowHelp("LogViewer"); };

            this.ResumeLayout(true);
            this.ShowPage(this.meetingPage);
        }

        /// <summary>
        /// Adds a button that shows the page in this page.
        /// </summary>
        private Button AddPageButton(string textId, Func<Control> page)
        {
            Button button = this.AddButton(textId);
            button.Click += delegate
            {
                this.ShowPage(page());
            };
            return button;
        }

        /// <summary>
        /// Adds a button that opens a new settings page in a window of its own; the page closes
        /// that window (its ParentForm) when it is done.
        /// </summary>
        private void AddSettingsButton(string textId, Func<Control> factory)
        {
            Button button = this.AddButton(textId);
            button.Click += delegate
            {
                using (Form dialog = new Form())
                {
                    Control page = factory();
                    dialog.ClientSize = page.Size;
                    dialog.Controls.Add(page);
                    page.Dock = DockStyle.Fill;
                    dialog.RightToLeft = this.RightToLeft;
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.Text = button.Text;
                    dialog.ShowDialog(this.FindForm());
                }
            };
        }

        private Button AddButton(string textId)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = Program.Lang(textId);
            this.buttonPanel.Controls.Add(button);
            return button;
        }

        private void ShowPage(Control page)
        {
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
