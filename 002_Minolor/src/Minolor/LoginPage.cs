/*
 * A Windows Forms user control that serves as the login screen. It builds its widgets in
 * InitializeComponent and, once its window handle exists, passes itself to
 * LoginPreparer.StartPrepare. Init fills in localized texts and restores the saved company,
 * corporate name and password from Settings and OptionManager. If the last login was under five
 * minutes ago, it starts a countdown; otherwise it may log in automatically. LogIn_Click checks
 * the three fields, queues UI changes with BeginInvoke, and hands the values to
 * LoginOperation.Start. Choosing a company refills the corporate names, and the password comes
 * back only when both fields match the remembered pair.
 */
namespace Minolor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Controls;
    using Business.Login;
    using Business.Options;
    using Infrastructure.Log;
    using Properties;

    public class LoginPage : CustomUserControl
    {
        /// <summary>
        /// Company value chosen in Init; OnlyCorporateNameControl compares the company box against
        /// it.
        /// </summary>
        private string OnlyMailAddress;
        /// <summary>
        /// First corporate name seen after the company list first yields names; it is set once, and
        /// only while it is still empty.
        /// </summary>
        private string OnlyCorporateName;
        /// <summary>
        /// Password restored in Init, kept so it can be put back when the remembered company and
        /// corporate name are selected again.
        /// </summary>
        private string OnlyPassword;
        /// <summary>
        /// Static, so the flag is shared by every LoginPage instance; nothing in this class clears
        /// it, so the automatic login in Init happens at most once per process.
        /// </summary>
        private static bool isStarted;
        private LoginManager loginManager;
        private OptionManager options;
        private bool isAfterSignOut;
        private System.ComponentModel.IContainer components;
        private PictureBox picHeader;
        private Label lblLoading;
        private CustomLabel lblProblem;
        private Label lblCompany;
        private PictureBox picPassword;
        private PictureBox picCorporateName;
        private Label lblCorporateName;
        private PictureBox picCompany;
        private Label lblPassword;
        private Panel pnlHeader;
        private Panel pnlTitle;
        private PictureBox picClose;
        private PictureBox picMinimize;
        private ToolTip toolTip;
        private Panel pnlContent;
        internal PictureBox picLogo;
        internal GreenButton btnLogIn;
        internal CheckBox chkRememberMe;
        internal LoadingIcon loadingIcon;
        public System.Windows.Forms.Timer LoginAttemptTimer;
        private Panel pnlBottom;
        private CustomComboBox cmbCompanyCPN;
        private CustomComboBox cmbCorporateName;
        private PictureBox picTitleLogo;
        private Panel pnlLowerContent;
        private CustomPasswordTextBox txtPassword;
        /// <summary>
        /// Seconds left in the lockout countdown; 300 is five minutes, and Init lowers it by the
        /// time since the last login.
        /// </summary>
        private double secondsLeft = 300;

        public LoginPage(bool isAfterSignOut = false)
        {
            // RightToLeft is set after InitializeComponent, so the program-wide setting overrides
            // the designer's RightToLeft.No.
            this.InitializeComponent();
            this.isAfterSignOut = isAfterSignOut;
            this.HandleCreated += new EventHandler(this.LoginPage_HandleCreated);

            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
        }

        void LoginPage_HandleCreated(object sender, EventArgs e)
        {
            // Deferred until the handle exists because the BeginInvoke calls in LogIn_Click need a
            // window handle.
            LoginPreparer.StartPrepare(this);
        }

        #region Loading
        public void Init()
        {
            try
            {
                this.loginManager = LoginManager.GetInstance();
                this.options = OptionManager.GetInstance();
                this.btnLogIn.Text = Program.Lang("protocol");
                this.lblCompany.Text = Program.Lang("firmLabel") + ":";
                this.lblCorporateName.Text = Program.Lang("corporateNameLabel") + ":";
                this.lblPassword.Text = Program.Lang("password") + ":";
                this.loadingIcon.Text = Program.Lang("loadingProcess");
                this.chkRememberMe.Text = Program.Lang("rememberMe");
                this.toolTip.SetToolTip(this.picMinimize, Program.Lang("minimizeApp"));
                this.toolTip.SetToolTip(this.picClose, Program.Lang("closeApp"));


                // When the company is locked this list stays empty, so the fallback to its first
                // entry below cannot apply.
                List<string> companyCPNList = new List<string>();
                if (!LoginCustomization.IsCompanyLocked)
                {
                    companyCPNList = this.loginManager.GetCompanyCPNList();
                    foreach (string company in companyCPNList)
                        this.cmbCompanyCPN.AddItem(company);
                }
                else
                {
                    this.cmbCompanyCPN.Enabled = false;
                }

                String cmpyCPN = this.options.GetValue(Options.COMPANYCPN);
                String corporateName = this.options.GetValue(Options.CORPORATENAME);
                String password = this.options.GetValue(Options.PASSWORD);

                // Priority for the company box: the customization's fixed value, then
                // LastLoginUserMail, then the COMPANYCPN option, then the first listed company.
                // With no customization, no last mail, an empty option and list ["A","B"], the box
                // shows "A".
                if (!string.IsNullOrEmpty(LoginCustomization.CompanyCPN))
                    this.cmbCompanyCPN.Text = LoginCustomization.CompanyCPN;
                else if (string.IsNullOrEmpty(Settings.Default.LastLoginUserMail))
                {
                    if (!string.IsNullOrEmpty(cmpyCPN))
                        this.OnlyMailAddress = cmpyCPN;
                    else if (companyCPNList.Count > 0)
                        this.OnlyMailAddress = companyCPNList[0];

                    this.cmbCompanyCPN.Text = this.OnlyMailAddress;
                }
                else
                {
                    this.OnlyMailAddress = Settings.Default.LastLoginUserMail;
                    this.cmbCompanyCPN.Text = this.OnlyMailAddress;
                }

                if (!string.IsNullOrEmpty(Settings.Default.LastCorporateName))
                    this.cmbCorporateName.Text = Settings.Default.LastCorporateName;
                else
                    this.cmbCorporateName.Text = corporateName;

                // A value in Settings wins over the stored PASSWORD option.
                if (!string.IsNullOrEmpty(Settings.Default.SeninGeciciSifren))
                    this.txtPassword.Text = Settings.Default.SeninGeciciSifren;
                else
                    this.txtPassword.Text = password;
                // Snapshot taken before the sign-out branch below, which may blank both the box
                // and this copy.
                this.OnlyPassword = this.txtPassword.Text;

                // The help link stays only for English.
                if (Program.language != "English")
                {
                    this.lblProblem.Visible = false;
                }


                this.GetPages();

                string lastloginTime = this.options.GetValue(Options.LASTLOGINDATE);
                if (!string.IsNullOrEmpty(lastloginTime))
                {
                    // DateTime.Parse throws on a malformed value; the general catch then ends
                    // Init, so the automatic login below is skipped.
                    DateTime logintime = DateTime.Parse(lastloginTime);

                    if (DateTime.Now.Subtract(logintime).TotalMinutes < 5)
                    {
                        // Example: a last login 150 seconds ago leaves 300 - 150 = 150 seconds,
                        // shown as 02:30 on the next tick.
                        secondsLeft = 300 - DateTime.Now.Subtract(logintime).TotalSeconds;
                        this.SetMessageLabel(string.Empty);
                        this.ShowTimer();
                    }
                }

                // With no password, or right after sign-out, the button is enabled and the
                // password cleared, so no automatic login runs.
                if (string.IsNullOrEmpty(this.txtPassword.Text) || this.isAfterSignOut)
                {
                    this.btnLogIn.Visible = true;
                    this.btnLogIn.Enabled = true;
                    this.txtPassword.Text = this.OnlyPassword = string.Empty;
                }
                else if (this.chkRememberMe.Checked && !isStarted && !this.LoginAttemptTimer.Enabled)
                {
                    // Set before the call, so a later Init does not start a second automatic
                    // login.
                    isStarted = true;

                    this.LogIn_Click();
                }

            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void GetPages()
        {
            // Customized images replace the designer defaults only when they are provided.
            if (LoginCustomization.HeaderImage != null)
                this.picHeader.Image = LoginCustomization.HeaderImage;

            if (LoginCustomization.LogoImage != null)
                this.picLogo.Image = LoginCustomization.LogoImage;

            // A positive customized window width is what switches on the custom colours and
            // title-bar images.
            if (LoginCustomization.WindowSize.Width > 0)
            {
                this.pnlTitle.BackColor = LoginCustomization.TitleColor;
                this.pnlContent.BackColor = LoginCustomization.ContentColor;
                this.picMinimize.Image = LoginCustomization.MinimizeImage;
                this.picClose.Image = LoginCustomization.CloseImage;
            }
        }
        #endregion

        #region Events
        void Title_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only single left clicks drag the form; double clicks are ignored. The handler is
                // attached to the title panel, the title logo and the control itself.
                if (e.Clicks < 2)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        WindowHelper.DragForm(this, this.FindForm());
                        LogManager.Log(LogSender.LoginPage, "Form is moving", LogType.DEBUG, LoggedFor.DEBUG);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void picMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.LoginPage, "Form Maximize and Minimize", LogType.DEBUG, LoggedFor.DEBUG);
                this.FindForm().WindowState = FormWindowState.Minimized;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void picMinimize_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, the customized image is restored if one exists, else the default
                // resource; MouseEnter always shows the shared hover image.
                if (LoginCustomization.MinimizeImage == null)
                    this.picMinimize.Image = Resources.minimize;
                else
                    this.picMinimize.Image = LoginCustomization.MinimizeImage;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void picMinimize_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.picMinimize.Image = Resources.minimize_hover;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void picClose_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.picClose.Image = Resources.close_hover;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void picClose_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (LoginCustomization.CloseImage == null)
                    this.picClose.Image = Resources.close;
                else
                    this.picClose.Image = LoginCustomization.CloseImage;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Only hides the login button; errors here are logged at debug level instead of going
        /// through Program.HandleException.
        /// </summary>
        public void AutoLogIn()
        {
            try
            {
                this.btnLogIn.Visible = false;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                LogManager.Log(LogSender.LoginPage, ex.Message, LogType.DEBUG, LoggedFor.DEBUG);
            }
        }

        /// <summary>
        /// A visible loading icon means a login is already running; a second call then only brings
        /// the main form forward.
        /// </summary>
        void LogIn_Click()
        {
            try
            {
                if (!this.loadingIcon.Visible)
                {
                    LogManager.Log(LogSender.LoginPage, "Starting Login Procedure...", LogType.DEBUG, LoggedFor.DEBUG);

                    string message = string.Empty;

                    // Each later check overwrites the message, so the top-most empty field wins.
                    // With all three empty, the firmError text is shown.
                    if (string.Empty.Equals(this.txtPassword.Text)) message = Program.Lang("passError");
                    if (string.Empty.Equals(this.cmbCorporateName.Text)) message = Program.Lang("corporateError");
                    if (string.Empty.Equals(this.cmbCompanyCPN.Text)) message = Program.Lang("firmError");

                    if (!message.Equals(string.Empty))
                    {
                        LogManager.Log(LogSender.LoginPage, "Login Error ! Reason: " + message + ".", LogType.ERROR, LoggedFor.DEBUG);

                        // BeginInvoke queues work on the UI thread, so these updates take effect
                        // after this method returns; the lambda captures the local message.
                        this.lblLoading.BeginInvoke(new MethodInvoker(() => this.lblLoading.Text = message));

                        this.lblLoading.BeginInvoke(new MethodInvoker(this.ShowMessageLabel));
                        this.picLogo.BeginInvoke(new MethodInvoker(this.ShowLogo));
                        this.cmbCorporateName.BeginInvoke(new MethodInvoker(this.ShowCorporateName));
                        this.txtPassword.BeginInvoke(new MethodInvoker(this.ShowPassword));
                        this.cmbCompanyCPN.BeginInvoke(new MethodInvoker(this.ShowCompanyCPN));

                        return;
                    }

                    // The Enabled changes two lines below apply at once, while these queued
                    // visibility and text changes run later.
                    this.BeginInvoke(new MethodInvoker(this.ShowLoadingIcon));
                    this.lblLoading.BeginInvoke(new MethodInvoker(this.HideMessageLabel));
                    this.picLogo.BeginInvoke(new MethodInvoker(this.HideLogo));
                    this.btnLogIn.BeginInvoke(new MethodInvoker(this.LoginButtonChanging));
                    this.cmbCompanyCPN.Enabled = this.cmbCorporateName.Enabled = this.txtPassword.Enabled = this.chkRememberMe.Enabled = false;
                    // The remember flag is handed over before the login starts, so it matches what
                    // the user chose now.
                    this.loginManager.SetRememberMe(this.chkRememberMe.Checked);

                    // Hides the input panel and button and stretches the content area before the
                    // operation begins.
                    this.ResizeContent();

                    LoginOperation.Start(false, this.cmbCompanyCPN.Text, this.cmbCorporateName.Text, this.txtPassword.Text);
                }
                else
                {
                    Program.mainForm.BringToFront();
                    Program.mainForm.Activate();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void btnLogIn_Click(object sender, EventArgs e)
        {
            this.LogIn_Click();
        }

        void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.LoginPage, "Application is closing", LogType.DEBUG, LoggedFor.DEBUG);
                this.FindForm().Close();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void cmbCompanyCPN_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The corporate list is rebuilt from scratch for the selected company. An empty
                // result leaves the box without items and changes nothing else.
                this.cmbCorporateName.ClearItems();

                List<string> corporateNameList = this.loginManager.GetCorporateNameList(this.cmbCompanyCPN.Text);
                foreach (string corporateName in corporateNameList)
                {
                    this.cmbCorporateName.AddItem(corporateName);
                }

                if (corporateNameList.Count > 0)
                {
                    // Only the first non-empty list records the remembered corporate name and puts
                    // the saved password back.
                    if (string.IsNullOrEmpty(this.OnlyCorporateName))
                    {
                        this.OnlyCorporateName = corporateNameList[0];
                        this.txtPassword.Text = this.OnlyPassword;
                    }

                    // If the box already shows the first name, the match check is called directly;
                    // otherwise only the text is assigned here.
                    if (this.cmbCorporateName.Text == corporateNameList[0])
                    {
                        this.OnlyCorporateNameControl(null, EventArgs.Empty);
                    }
                    else
                    {
                        this.cmbCorporateName.Text = corporateNameList[0];
                    }

                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void OnlyCorporateNameControl(object sender, EventArgs e)
        {
            try
            {
                // The password returns only when both boxes equal the remembered pair, and the
                // remember box is ticked only if that password is non-empty.
                if (this.cmbCorporateName.Text == this.OnlyCorporateName && this.cmbCompanyCPN.Text == this.OnlyMailAddress)
                {
                    this.txtPassword.Text = this.OnlyPassword;

                    if (!string.IsNullOrEmpty(this.OnlyPassword))
                        this.chkRememberMe.Checked = true;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        void lblProblem_Click(object sender, EventArgs e)
        {
            // Opens the help page through URLUtility, passing this control.
            URLUtility.OpenURL(this, "https://support.example/login-help");
        }

        public void ShowTimer()
        {
            // The company box stays enabled; the other inputs stay disabled until the countdown
            // ends in the tick handler.
            this.cmbCorporateName.Enabled = this.txtPassword.Enabled = this.chkRememberMe.Enabled = this.btnLogIn.Enabled = false;
            this.LoginAttemptTimer.Enabled = true;
            this.lblLoading.Visible = true;
        }

        public void LoginAttemptTimer_Tick(object sender, EventArgs e)
        {
            // Example: 125 seconds gives Floor(125/60) = 2 and Floor(125 % 60) = 5, shown as
            // "02:05".
            string minute = Math.Floor(secondsLeft / 60).ToString("00");
            string second = Math.Floor(secondsLeft % 60).ToString("00");
            this.lblLoading.Text = string.Format("{0}:{1}", minute, second);

            // The tick that reaches zero still shows the formatted time first, then re-enables the
            // inputs and stops the timer.
            if (secondsLeft <= 0)
            {
                this.cmbCorporateName.Enabled = this.txtPassword.Enabled = this.chkRememberMe.Enabled = this.btnLogIn.Enabled = true;
                this.lblLoading.Visible = this.loadingIcon.Visible = this.LoginAttemptTimer.Enabled = false;
            }
            else
            {
                secondsLeft -= 1;
            }
        }

        public void SetMessageLabel(string message)
        {
            try
            {
                this.lblLoading.Text = message;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void SetMessageLabelVisibility(bool visible)
        {
            try
            {
                this.lblLoading.Visible = visible;
                this.pnlLowerContent.Visible = true;
                // Controls.Remove detaches the loading icon from pnlContent; nothing in this class
                // adds it back.
                this.pnlContent.Controls.Remove(this.loadingIcon);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        #endregion

        #region Main Functions

        private void ResizeContent()
        {
            try
            {
                this.pnlLowerContent.Visible = false;
                this.btnLogIn.Visible = false;

                // With the designer sizes this gives 600 - (100 + 2) = 498 pixels.
                this.pnlContent.Height = this.Height - (this.picHeader.Height + 2);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// These small setters are the MethodInvoker targets that LogIn_Click queues with
        /// BeginInvoke.
        /// </summary>
        void ShowMessageLabel()
        {
            this.lblLoading.Visible = true;
        }

        void ShowLogo()
        {
            this.picLogo.Visible = true;
        }

        void ShowCorporateName()
        {
            this.cmbCorporateName.Visible = true;
        }

        void ShowPassword()
        {
            this.txtPassword.Visible = true;
        }

        void ShowCompanyCPN()
        {
            this.cmbCompanyCPN.Visible = true;
        }

        void ShowLoadingIcon()
        {
            this.loadingIcon.Visible = true;
        }

        void HideMessageLabel()
        {
            this.lblLoading.Visible = false;
        }

        void HideLogo()
        {
            this.picLogo.Visible = false;
        }

        void LoginButtonChanging()
        {
            this.btnLogIn.Text = Program.Lang("wait");
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // Unhooks the handler added in the constructor; components owns the tooltip and
                // the timer and disposes them.
                this.HandleCreated -= new EventHandler(this.LoginPage_HandleCreated);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first, so pnlTitle takes the
        /// top, pnlHeader sits below it and pnlContent fills the rest. chkRememberMe is hidden but
        /// starts checked, which lets Init log in automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new Panel();
            this.pnlLowerContent = new Panel();
            this.txtPassword = new CustomPasswordTextBox();
            this.picPassword = new PictureBox();
            this.lblCorporateName = new Label();
            this.picCorporateName = new PictureBox();
            this.cmbCorporateName = new CustomComboBox();
            this.lblCompany = new Label();
            this.cmbCompanyCPN = new CustomComboBox();
            this.lblPassword = new Label();
            this.chkRememberMe = new CheckBox();
            this.picCompany = new PictureBox();
            this.picHeader = new PictureBox();
            this.lblLoading = new Label();
            this.lblProblem = new CustomLabel();
            this.pnlTitle = new Panel();
            this.picTitleLogo = new PictureBox();
            this.picMinimize = new PictureBox();
            this.picClose = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            this.pnlContent = new Panel();
            this.btnLogIn = new GreenButton();
            this.loadingIcon = new LoadingIcon();
            this.picLogo = new PictureBox();
            this.pnlBottom = new Panel();
            this.LoginAttemptTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlLowerContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picCorporateName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picCompany).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picHeader).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picTitleLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picMinimize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picClose).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picLogo).BeginInit();
            this.SuspendLayout();
            //
            // pnlHeader
            //
            this.pnlHeader.BackColor = Color.Transparent;
            this.pnlHeader.Controls.Add(this.pnlLowerContent);
            this.pnlHeader.Controls.Add(this.picHeader);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 32);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(420, 310);
            this.pnlHeader.TabIndex = 1;
            //
            // pnlLowerContent
            //
            this.pnlLowerContent.Controls.Add(this.txtPassword);
            this.pnlLowerContent.Controls.Add(this.picPassword);
            this.pnlLowerContent.Controls.Add(this.lblCorporateName);
            this.pnlLowerContent.Controls.Add(this.picCorporateName);
            this.pnlLowerContent.Controls.Add(this.cmbCorporateName);
            this.pnlLowerContent.Controls.Add(this.lblCompany);
            this.pnlLowerContent.Controls.Add(this.cmbCompanyCPN);
            this.pnlLowerContent.Controls.Add(this.lblPassword);
            this.pnlLowerContent.Controls.Add(this.chkRememberMe);
            this.pnlLowerContent.Controls.Add(this.picCompany);
            this.pnlLowerContent.Location = new Point(20, 110);
            this.pnlLowerContent.Name = "pnlLowerContent";
            this.pnlLowerContent.Size = new Size(380, 195);
            this.pnlLowerContent.TabIndex = 0;
            //
            // txtPassword
            //
            this.txtPassword.BackColor = Color.White;
            this.txtPassword.Location = new Point(50, 138);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Padding = new Padding(3);
            this.txtPassword.RightToLeft = RightToLeft.No;
            this.txtPassword.Size = new Size(310, 28);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextAlign = HorizontalAlignment.Left;
            //
            // picPassword
            //
            this.picPassword.Image = Resources.password_icon;
            this.picPassword.Location = new Point(20, 140);
            this.picPassword.Name = "picPassword";
            this.picPassword.Size = new Size(24, 24);
            this.picPassword.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPassword.TabIndex = 11;
            this.picPassword.TabStop = false;
            //
            // lblCorporateName
            //
            this.lblCorporateName.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCorporateName.Location = new Point(20, 60);
            this.lblCorporateName.Name = "lblCorporateName";
            this.lblCorporateName.Size = new Size(200, 20);
            this.lblCorporateName.TabIndex = 6;
            this.lblCorporateName.Text = "Corporate name:";
            this.lblCorporateName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // picCorporateName
            //
            this.picCorporateName.Image = Resources.corporate_icon;
            this.picCorporateName.Location = new Point(20, 84);
            this.picCorporateName.Name = "picCorporateName";
            this.picCorporateName.Size = new Size(24, 24);
            this.picCorporateName.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCorporateName.TabIndex = 10;
            this.picCorporateName.TabStop = false;
            //
            // cmbCorporateName
            //
            this.cmbCorporateName.ArrowColor = Color.Gray;
            this.cmbCorporateName.ArrowHoverColor = AppColors.ArrowHover;
            this.cmbCorporateName.BackColor = Color.White;
            this.cmbCorporateName.BorderColor = ThemeManager.CurrentTheme.BorderColor;
            this.cmbCorporateName.BorderWidth = 1;
            this.cmbCorporateName.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbCorporateName.Location = new Point(50, 82);
            this.cmbCorporateName.Margin = new Padding(3, 3, 3, 3);
            this.cmbCorporateName.Multiline = false;
            this.cmbCorporateName.Name = "cmbCorporateName";
            this.cmbCorporateName.Padding = new Padding(3);
            this.cmbCorporateName.PlaceholderColor = AppColors.Placeholder;
            this.cmbCorporateName.RightToLeft = RightToLeft.No;
            this.cmbCorporateName.RoundRadius = 5;
            this.cmbCorporateName.Size = new Size(310, 28);
            this.cmbCorporateName.TabIndex = 1;
            this.cmbCorporateName.TextAlign = HorizontalAlignment.Left;
            this.cmbCorporateName.UnderlinedStyle = true;
            //
            // lblCompany
            //
            this.lblCompany.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCompany.Location = new Point(20, 4);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(200, 20);
            this.lblCompany.TabIndex = 5;
            this.lblCompany.Text = "Company:";
            this.lblCompany.TextAlign = ContentAlignment.MiddleLeft;
            //
            // cmbCompanyCPN
            //
            this.cmbCompanyCPN.ArrowColor = Color.Gray;
            this.cmbCompanyCPN.ArrowHoverColor = AppColors.ArrowHover;
            this.cmbCompanyCPN.BackColor = Color.White;
            this.cmbCompanyCPN.BorderColor = ThemeManager.CurrentTheme.BorderColor;
            this.cmbCompanyCPN.BorderWidth = 1;
            this.cmbCompanyCPN.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbCompanyCPN.Location = new Point(50, 26);
            this.cmbCompanyCPN.Margin = new Padding(3, 3, 3, 3);
            this.cmbCompanyCPN.Multiline = false;
            this.cmbCompanyCPN.Name = "cmbCompanyCPN";
            this.cmbCompanyCPN.Padding = new Padding(3);
            this.cmbCompanyCPN.PlaceholderColor = AppColors.Placeholder;
            this.cmbCompanyCPN.RightToLeft = RightToLeft.No;
            this.cmbCompanyCPN.RoundRadius = 5;
            this.cmbCompanyCPN.Size = new Size(310, 28);
            this.cmbCompanyCPN.TabIndex = 0;
            this.cmbCompanyCPN.TextAlign = HorizontalAlignment.Left;
            this.cmbCompanyCPN.UnderlinedStyle = true;
            this.cmbCompanyCPN.SelectedIndexChanged += new EventHandler(this.cmbCompanyCPN_SelectedIndexChanged);
            //
            // lblPassword
            //
            this.lblPassword.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPassword.Location = new Point(20, 116);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(200, 20);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = ContentAlignment.MiddleLeft;
            //
            // chkRememberMe
            //
            this.chkRememberMe.Checked = true;
            this.chkRememberMe.CheckState = CheckState.Checked;
            this.chkRememberMe.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkRememberMe.Location = new Point(50, 170);
            this.chkRememberMe.Margin = new Padding(3);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Size = new Size(200, 20);
            this.chkRememberMe.TabIndex = 3;
            this.chkRememberMe.Text = "Remember me";
            this.chkRememberMe.TextAlign = ContentAlignment.MiddleLeft;
            this.chkRememberMe.UseVisualStyleBackColor = true;
            this.chkRememberMe.Visible = false;
            //
            // picCompany
            //
            this.picCompany.Image = Resources.company_icon;
            this.picCompany.Location = new Point(20, 28);
            this.picCompany.Name = "picCompany";
            this.picCompany.Size = new Size(24, 24);
            this.picCompany.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCompany.TabIndex = 9;
            this.picCompany.TabStop = false;
            //
            // picHeader
            //
            this.picHeader.BackColor = Color.Transparent;
            this.picHeader.Dock = DockStyle.Top;
            this.picHeader.Image = Resources.login_header;
            this.picHeader.Location = new Point(0, 0);
            this.picHeader.Name = "picHeader";
            this.picHeader.Size = new Size(420, 100);
            this.picHeader.SizeMode = PictureBoxSizeMode.Zoom;
            this.picHeader.TabIndex = 1;
            this.picHeader.TabStop = false;
            //
            // lblLoading
            //
            this.lblLoading.BackColor = Color.Transparent;
            this.lblLoading.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLoading.ForeColor = Color.Red;
            this.lblLoading.Location = new Point(20, 10);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(380, 40);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Message";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            //
            // lblProblem
            //
            this.lblProblem.BackColor = Color.Transparent;
            this.lblProblem.BorderColor = Color.Empty;
            this.lblProblem.BorderHoverColor = Color.Empty;
            this.lblProblem.Cursor = Cursors.Hand;
            this.lblProblem.Dock = DockStyle.Bottom;
            this.lblProblem.Font = new Font("Tahoma", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblProblem.ForeColor = ThemeManager.CurrentTheme.TextColor;
            this.lblProblem.HoverForeColor = Color.FromArgb(0, 120, 215);
            this.lblProblem.LeaveForeColor = Color.FromArgb(90, 90, 90);
            this.lblProblem.Location = new Point(0, 218);
            this.lblProblem.Name = "lblProblem";
            this.lblProblem.Padding = new Padding(0, 0, 0, 2);
            this.lblProblem.RightToLeft = RightToLeft.No;
            this.lblProblem.Size = new Size(420, 20);
            this.lblProblem.TabIndex = 2;
            this.lblProblem.Text = "Having trouble logging in?";
            this.lblProblem.TextAlign = ContentAlignment.MiddleCenter;
            this.lblProblem.Click += new EventHandler(this.lblProblem_Click);
            //
            // pnlTitle
            //
            this.pnlTitle.BackColor = ThemeManager.CurrentTheme.MainColor;
            this.pnlTitle.Controls.Add(this.picTitleLogo);
            this.pnlTitle.Controls.Add(this.picMinimize);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new Padding(4, 0, 0, 0);
            this.pnlTitle.Size = new Size(420, 32);
            this.pnlTitle.TabIndex = 2;
            this.pnlTitle.MouseDown += new MouseEventHandler(this.Title_MouseDown);
            //
            // picTitleLogo
            //
            this.picTitleLogo.Dock = DockStyle.Left;
            this.picTitleLogo.Image = Resources.title_logo;
            this.picTitleLogo.Location = new Point(4, 0);
            this.picTitleLogo.Name = "picTitleLogo";
            this.picTitleLogo.Size = new Size(32, 32);
            this.picTitleLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picTitleLogo.TabIndex = 0;
            this.picTitleLogo.TabStop = false;
            this.picTitleLogo.MouseDown += new MouseEventHandler(this.Title_MouseDown);
            //
            // picMinimize
            //
            this.picMinimize.BackColor = Color.Transparent;
            this.picMinimize.BackgroundImageLayout = ImageLayout.Center;
            this.picMinimize.Cursor = Cursors.Hand;
            this.picMinimize.Dock = DockStyle.Right;
            this.picMinimize.Image = Resources.minimize;
            this.picMinimize.Location = new Point(356, 0);
            this.picMinimize.Name = "picMinimize";
            this.picMinimize.Size = new Size(32, 32);
            this.picMinimize.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picMinimize.TabIndex = 1;
            this.picMinimize.TabStop = false;
            this.picMinimize.Click += new EventHandler(this.picMinimize_Click);
            this.picMinimize.MouseEnter += new EventHandler(this.picMinimize_MouseEnter);
            this.picMinimize.MouseLeave += new EventHandler(this.picMinimize_MouseLeave);
            //
            // picClose
            //
            this.picClose.BackColor = Color.Transparent;
            this.picClose.BackgroundImageLayout = ImageLayout.Center;
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Dock = DockStyle.Right;
            this.picClose.Image = Resources.close;
            this.picClose.Location = new Point(388, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(32, 32);
            this.picClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            this.picClose.MouseEnter += new EventHandler(this.picClose_MouseEnter);
            this.picClose.MouseLeave += new EventHandler(this.picClose_MouseLeave);
            //
            // pnlContent
            //
            this.pnlContent.BackColor = Color.Transparent;
            this.pnlContent.Controls.Add(this.lblLoading);
            this.pnlContent.Controls.Add(this.btnLogIn);
            this.pnlContent.Controls.Add(this.lblProblem);
            this.pnlContent.Controls.Add(this.loadingIcon);
            this.pnlContent.Controls.Add(this.picLogo);
            this.pnlContent.Controls.Add(this.pnlBottom);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 342);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(420, 258);
            this.pnlContent.TabIndex = 0;
            //
            // btnLogIn
            //
            this.btnLogIn.BackColor = ThemeManager.CurrentTheme.MainColor;
            this.btnLogIn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnLogIn.BorderRadius = 5;
            this.btnLogIn.BorderWidth = 1U;
            this.btnLogIn.FlatAppearance.BorderColor = Color.White;
            this.btnLogIn.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 150, 80);
            this.btnLogIn.FlatStyle = FlatStyle.Flat;
            this.btnLogIn.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.btnLogIn.ForeColor = Color.White;
            this.btnLogIn.Location = new Point(110, 60);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new Size(200, 40);
            this.btnLogIn.TabIndex = 4;
            this.btnLogIn.Text = "Log in";
            this.btnLogIn.UseVisualStyleBackColor = false;
            this.btnLogIn.Click += new EventHandler(this.btnLogIn_Click);
            //
            // loadingIcon
            //
            this.loadingIcon.BackColor = Color.Transparent;
            this.loadingIcon.Dock = DockStyle.Top;
            this.loadingIcon.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.loadingIcon.IsRunning = true;
            this.loadingIcon.Location = new Point(0, 0);
            this.loadingIcon.Name = "loadingIcon";
            this.loadingIcon.Size = new Size(420, 50);
            this.loadingIcon.TabIndex = 3;
            this.loadingIcon.Text = "Loading...";
            this.loadingIcon.TextColor = Color.DimGray;
            this.loadingIcon.Visible = false;
            //
            // picLogo
            //
            this.picLogo.Location = new Point(160, 110);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(100, 60);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 5;
            this.picLogo.TabStop = false;
            //
            // pnlBottom
            //
            this.pnlBottom.BackColor = Color.Transparent;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 238);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(420, 20);
            this.pnlBottom.TabIndex = 6;
            //
            // LoginAttemptTimer
            //
            this.LoginAttemptTimer.Interval = 1000;
            this.LoginAttemptTimer.Tick += new EventHandler(this.LoginAttemptTimer_Tick);
            //
            // LoginPage
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = ThemeManager.CurrentTheme.BackgroundColor;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = ThemeManager.CurrentTheme.TextColor;
            this.Name = "LoginPage";
            this.RightToLeft = RightToLeft.No;
            this.Size = new Size(420, 600);
            this.MouseDown += new MouseEventHandler(this.Title_MouseDown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlLowerContent.ResumeLayout(false);
            this.pnlLowerContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picCorporateName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picCompany).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picHeader).EndInit();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.picTitleLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picMinimize).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picClose).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.picLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
