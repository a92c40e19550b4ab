using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The main window: it shows the LoginPage, and the MainPage once signed in. The page shown
    /// is ucontrol.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The page shown: the login page or the main page.
        /// </summary>
        public Control ucontrol;

        /// <summary>
        /// The floating window of a call, closed when the conference window opens.
        /// </summary>
        public FloatingForm floatingForm;

        /// <summary>
        /// The reason of the last sign-out, shown on the login page; empty when there is none.
        /// </summary>
        public string messageError = "";

        public NotifyIcon notifyIcon1;

        private MainPage mainPage;

        public MainForm()
        {
            this.notifyIcon1 = new NotifyIcon();
            this.notifyIcon1.Icon = Properties.Resources.icon;
            this.notifyIcon1.Text = "Minolor";
            this.notifyIcon1.Visible = true;

            this.Icon = Properties.Resources.icon;
            this.Name = "MainForm";
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            this.RightToLeftLayout = Program.rtl;
            // The window opens where Config.cfg's [MainFormLocation] puts it.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(Program.left, Program.top);
            this.Text = "Minolor";

            this.ShowLoginPage();
        }

        /// <summary>
        /// Shows a new login page.
        /// </summary>
        public void ShowLoginPage()
        {
            this.ShowPage(new LoginPage());
        }

        /// <summary>
        /// Shows the main page, made on the first call, under a title with the signed-in user's name.
        /// </summary>
        public void ShowHomePage()
        {
            if (this.mainPage == null || this.mainPage.IsDisposed)
            {
                this.mainPage = new MainPage();
            }
            this.Text = "Minolor - " + Program.login_information.UserName;
            this.ShowPage(this.mainPage);
        }

        /// <summary>
        /// Back to a login page after signing out, showing messageError when there is one.
        /// </summary>
        public void SignOut()
        {
            LoginPage loginPage = new LoginPage(true);
            this.ShowPage(loginPage);
            loginPage.SetMessageLabel(this.messageError);
            loginPage.SetMessageLabelVisibility(!string.IsNullOrEmpty(this.messageError));
        }

        /// <summary>
        /// Locks the login page for its countdown after too many failed sign-ins.
        /// </summary>
        public void UpdateSignInState()
        {
            LoginPage loginPage = this.ucontrol as LoginPage;
            if (loginPage != null)
            {
                loginPage.ShowTimer();
            }
        }

        /// <summary>
        /// Brings the conference window up.
        /// </summary>
        public void ShowConferenceForm()
        {
            Program.conferenceForm.Show();
            Program.conferenceForm.BringToFront();
        }

        /// <summary>
        /// A new form asking for the name of a recording.
        /// </summary>
        public RecordNameForm NewRecordForm()
        {
            return new RecordNameForm();
        }

        private void ShowPage(Control page)
        {
            Control old = this.ucontrol;
            this.SuspendLayout();
            if (old != null)
            {
                this.Controls.Remove(old);
            }
            // The login page draws its own title bar; the main page uses the window's.
            if (page is LoginPage)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.ClientSize = page.Size;
                this.Text = "Minolor";
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.ClientSize = new Size(1000, 700);
            }
            // The window keeps its place, moved back inside the screen when the new size would leave it.
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            this.Location = new Point(Math.Max(screen.Left, Math.Min(this.Left, screen.Right - this.Width)), Math.Max(screen.Top, Math.Min(this.Top, screen.Bottom - this.Height)));
            page.Dock = DockStyle.Fill;
            this.Controls.Add(page);
            this.ucontrol = page;
            this.ResumeLayout(true);
            if (old != null && old != this.mainPage)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Keeps the window's place, with the other settings, in Config.cfg.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Program.left = this.Left;
            Program.top = this.Top;
            Program.WriteConfigFile();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.notifyIcon1.Visible = false;
                this.notifyIcon1.Dispose();
                if (this.mainPage != null && this.ucontrol != this.mainPage)
                {
                    this.mainPage.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
