/*
 * Shows and edits the client's proxy and TURN request configuration as a settings page. On Load it
 * reads the configuration from the client API into a field and copies its flags and web-proxy
 * strings into the controls. The CheckedChanged handlers then show or hide the nested proxy panels
 * to match. Apply writes the control states back into that same field through the SecuritySetting
 * helpers, sends it to the API and reads it back. Only when the read-back HTTPS proxy flag matches
 * the checkbox does it save to the database and close the host form. Load must run before Apply,
 * since Apply edits the field that Load filled.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VidyoClient.Net.Structures;
using Minolor.Variables.Globals;
using System.Threading;
using Minolor.Infrastructure.Log;
using static Minolor.Business.SecuritySetting;
using Minolor.Infrastructure.MakeItRound;

#endregion


namespace Minolor
{
    public class SecuritySettingPage : UserControl
    {
        /// <summary>
        /// Shared between Load and Apply: filled by getRequestConfig on Load, edited in place and
        /// sent on Apply, then replaced by the configuration the API reports back.
        /// </summary>
        VidyoClientRequestConfiguration objVidyoClientRequestConfig;
        public bool isCheckedChange = false;

        private IContainer components = null;
        private Panel pnlSettings;
        private PictureBox picProxySetting;
        private Label lblProxySetting;
        private CheckBox chkForceProxySetting;
        private Label lblProxyCredentialsDesc;
        private PictureBox picProxyCredentials;
        private Label lblProxyCredentials;
        private Panel groupMaunalProxyScttings;
        private TextBox txbWebProxyIeScript;
        private CheckBox rdbDisableProxySetting;
        private CheckBox chkSelectProxyHTTPS;
        private CheckBox rdbAutoDetectProxySetting;
        private RadioButton rdbManuallyProxySetting;
        private Panel groupProxyServer;
        private Label lblPort;
        private TextBox txbProxyIpAddressPort;
        private TextBox txbProxyIpAddress;
        private Label lblIPAddress;
        private Label lblProxyAccount;
        private Label lblProxyPassword;
        private Label lblProxyUsername;
        private TextBox txtProxyPassword;
        private TextBox txbProxyUsername;
        private CheckBox chkForceTurnSetting;
        private Label lblUserTURNSetting;
        private PictureBox picTurnSetting;
        private TextBox txbTurnSetting;
        private Label lblTurnSettingDesc;
        private GreenButton btnSetDefault;
        private TableLayoutPanel tableButtons;
        private Panel pnlButtonsLeft;
        private GreenButton btnApply;
        private Button btnCancel;
        private Panel pnlButtonsRight;

        #region ........ SecuritySettingPage Method ........

        public SecuritySettingPage()
        {
            // ThreadAbortException is rethrown untouched. Any other failure goes to
            // Program.HandleException and the constructor returns normally, leaving the labels
            // after the failing step without their translated text.
            try
            {
                InitializeComponent();
                lblProxyAccount.Text = Program.Lang("STR_PROXY_ACCOUNT") + ":";
                lblProxyPassword.Text = Program.Lang("STR_PROXY_PASSWORD") + ":";
                lblProxyUsername.Text = Program.Lang("STR_PROXY_USERNAME") + ":";
                lblPort.Text = Program.Lang("STR_PORT_SETTING") + ":";
                lblIPAddress.Text = Program.Lang("STR_IP_ADDRESS_SETTING") + ":";
                chkSelectProxyHTTPS.Text = Program.Lang("STR_SELECT_PROXY_SERVER_HTTPS");
                rdbAutoDetectProxySetting.Text = Program.Lang("STR_SETTING_PROXY_AUTO");
                rdbManuallyProxySetting.Text = Program.Lang("STR_SETTING_PROXY_MANUALLY");
                chkForceTurnSetting.Text = Program.Lang("STR_SECURITY_TURN_FORCE");
                lblProxySetting.Text = Program.Lang("STR_PROXY_SETTING_TITLE") + ":";
                chkForceProxySetting.Text = Program.Lang("STR_SETTING_PROXY_FORCE");
                lblProxyCredentialsDesc.Text = Program.Lang("STR_PROXY_CREDENTIALS_DESC") + ":";
                lblProxyCredentials.Text = Program.Lang("STR_PROXY_CREDENTIALS_TITLE");
                btnApply.Text = Program.Lang("STR_SECURITY_APPLY_BUTTON");
                btnCancel.Text = Program.Lang("STR_SECURITY_CANCEL_BUTTON");
                rdbDisableProxySetting.Text = Program.Lang("STR_SETTING_PROXY_NO");
                lblUserTURNSetting.Text = Program.Lang("STR_SECURITY_TURN_SETTING_TITLE");
                btnSetDefault.Text = Program.Lang("STR_SECURITY_TAB_SET_DEFAULT_BUTTON");
                lblTurnSettingDesc.Text = Program.Lang("STR_SECURITY_TURN_SETTING_DESC");

                // Must follow InitializeComponent, which sets RightToLeft to No. The button table
                // keeps its own explicit No, so the button order does not flip.
                this.RightToLeft = Program.rtl ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;

                // Load has not run yet, so the logged TURN checkbox state is always its designer
                // default, unchecked.
                LogManager.Log(LogSender.GUI_LIBRARY, "SecuritySettingsPage.SecuritySettingPage: Start " + ",chkValidateApplicationCertificate.Checked =" +
                    chkForceTurnSetting.Checked.ToString(), LogType.INFO, LoggedFor.AppMgmt);
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "Cancel" button is clicked
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // FindForm returns null when the page is not hosted on a form, and the resulting
                // exception goes to Program.HandleException. Apply also calls this handler to
                // close the form after saving.
                this.FindForm().Close();
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "setting page" is loaded
        /// </summary>
        void SecuritySettingPage_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer the API read is skipped, leaving the field at its default and
                // the controls in their designer states.
                if (this.DesignMode)
                {
                    return;
                }

                // Setting Checked below raises CheckedChanged only when the value changes. As a
                // result, the handlers reveal the manual group, the proxy-server panel and the
                // script box, which all start hidden.
                objVidyoClientRequestConfig = VidyoClientConfig.getRequestConfig(Program.vidyoClientAPI);
                chkForceProxySetting.Checked = (objVidyoClientRequestConfig.enableForceProxy > 0);
                // The manual radio is only set true here. When the helper reports false, the radio
                // keeps its current state, which is unchecked on a freshly built page.
                if (isManualProxySetting(ref objVidyoClientRequestConfig))
                {
                    rdbManuallyProxySetting.Checked = isManualProxySetting(ref objVidyoClientRequestConfig);
                }
                this.rdbAutoDetectProxySetting.Checked = isAutoDetectProxysetting(ref objVidyoClientRequestConfig);
                rdbDisableProxySetting.Checked = isDisableProxySetting(ref objVidyoClientRequestConfig);
                chkSelectProxyHTTPS.Checked = isHttpsProxy(ref objVidyoClientRequestConfig);
                this.txbWebProxyIeScript.Text = objVidyoClientRequestConfig.webProxyIeScriptUrl;
                this.txbProxyIpAddress.Text = objVidyoClientRequestConfig.webProxyAddress;
                this.txbProxyIpAddressPort.Text = objVidyoClientRequestConfig.webProxyPort;
                this.txbProxyUsername.Text = objVidyoClientRequestConfig.webProxyUsername;
                this.txtProxyPassword.Text = objVidyoClientRequestConfig.webProxyPassword;
                this.chkForceTurnSetting.Checked = isForceTurnSetting(ref objVidyoClientRequestConfig);
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "apply" button is clicked
        /// </summary>
        void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Both branches start proxySettings from the auto-detect value, and only
                // enableForceProxy differs: ON when the force checkbox is checked, OFF otherwise.
                // The helper calls below then adjust the configuration by ref in this order, so
                // each call sees the changes of the earlier ones.
                if (chkForceProxySetting.Checked)
                {
                    objVidyoClientRequestConfig.proxySettings = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_AUTO_DETECT;
                    objVidyoClientRequestConfig.enableForceProxy = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_FORCE_PROXY_ON;
                }
                else
                {
                    objVidyoClientRequestConfig.proxySettings = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_AUTO_DETECT;
                    objVidyoClientRequestConfig.enableForceProxy = (uint)ProxySettings.VIDYO_CLIENT_PROXY_SETTINGS_FORCE_PROXY_OFF;
                }
                enableManualProxySetting(ref objVidyoClientRequestConfig, (rdbManuallyProxySetting.Checked == true));

                setForceTurnSetting(ref objVidyoClientRequestConfig, (chkForceTurnSetting.Checked ? 1 : 0) == 1);
                setAutoDetectProxySetting(ref objVidyoClientRequestConfig, rdbAutoDetectProxySetting.Checked == true);
                enableManualHTTPSProxySetting(ref objVidyoClientRequestConfig, chkSelectProxyHTTPS.Checked == true);

                // Text fields are copied exactly as they are, with no trimming or format check, so
                // an empty box writes an empty string.
                objVidyoClientRequestConfig.webProxyIeScriptUrl = txbWebProxyIeScript.Text;
                objVidyoClientRequestConfig.webProxyAddress = txbProxyIpAddress.Text;
                objVidyoClientRequestConfig.webProxyPort = txbProxyIpAddressPort.Text;
                objVidyoClientRequestConfig.webProxyUsername = txbProxyUsername.Text;
                objVidyoClientRequestConfig.webProxyPassword = txtProxyPassword.Text;

                // The returned code is not inspected here. Success is judged by the read-back that
                // follows.
                uint result = VidyoClientConfig.setRequestConfig(Program.vidyoClientAPI, objVidyoClientRequestConfig);

                objVidyoClientRequestConfig = VidyoClientConfig.getRequestConfig(Program.vidyoClientAPI);

                // Compares the HTTPS proxy flag the API kept against the checkbox. Example: the
                // checkbox is checked but the read-back reports no HTTPS proxy. The invalid-value
                // message then shows, nothing is saved and the page stays open, while the field
                // now holds the API's values rather than the edited ones.
                if (isHttpsProxy(ref objVidyoClientRequestConfig) == chkSelectProxyHTTPS.Checked)
                {
                    MinolorSettings.saveSettingToDatabaseCurrentVidyoClientConfig(AppSettings.databaseFilePath, objVidyoClientRequestConfig);
                    btnCancel_Click(null, EventArgs.Empty);
                }
                else
                {
                    DialogResult reply = MessageForm.ShowMessage(Program.Lang("STR_INVAILD_VALUE"));
                }
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "manual proxy setting" is checked
        /// </summary>
        void rdbManuallyProxySetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hides the whole manual group, including the nested proxy-server panel, whenever
                // the manual radio is not checked.
                this.groupMaunalProxyScttings.Visible = this.rdbManuallyProxySetting.Checked;
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        ///  Method raised when "Process through http server" is checked
        /// </summary>
        void chkSelectProxyHTTP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the address and port boxes while the HTTPS checkbox is checked. They are
                // only actually visible when the surrounding manual group is visible too.
                this.groupProxyServer.Visible = this.chkSelectProxyHTTPS.Checked;
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "disable proxy" is checked
        /// </summary>
        void rdbDisableProxySetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The script box is shown while the disable checkbox is checked and hidden
                // otherwise.
                this.txbWebProxyIeScript.Visible = this.rdbDisableProxySetting.Checked;
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Method raised when "Set Default" button is clicked
        /// </summary>
        void btnSetDefault_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Method raised when "force TURN" is checked
        /// </summary>
        void chkForceTurnSetting_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal. The container is never
            // assigned in this class, so the null check skips it. Child controls are disposed by
            // base.Dispose through the control tree.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree: a scrolling settings panel filling 600x470 above a 50-pixel
        /// button table docked at the bottom. The settings panel needs to scroll because
        /// btnSetDefault sits at y 560, past its 470-pixel height. The table centres the two
        /// buttons. Columns of 50%, 110, 10, 110 and 50% on 600 pixels leave 370, so each side
        /// column is 185, Apply starts at x 185 and Cancel at 305. Rows of 5, 50%, 30, 50% and 5 on
        /// 50 pixels leave 10, giving 5 each and putting the buttons at y 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSettings = new Panel();
            this.btnSetDefault = new GreenButton();
            this.lblUserTURNSetting = new Label();
            this.picTurnSetting = new PictureBox();
            this.txbTurnSetting = new TextBox();
            this.lblTurnSettingDesc = new Label();
            this.chkForceTurnSetting = new CheckBox();
            this.lblProxyAccount = new Label();
            this.txtProxyPassword = new TextBox();
            this.txbProxyUsername = new TextBox();
            this.groupMaunalProxyScttings = new Panel();
            this.groupProxyServer = new Panel();
            this.txbProxyIpAddressPort = new TextBox();
            this.txbProxyIpAddress = new TextBox();
            this.lblIPAddress = new Label();
            this.lblPort = new Label();
            this.txbWebProxyIeScript = new TextBox();
            this.rdbDisableProxySetting = new CheckBox();
            this.chkSelectProxyHTTPS = new CheckBox();
            this.rdbAutoDetectProxySetting = new CheckBox();
            this.rdbManuallyProxySetting = new RadioButton();
            this.picProxySetting = new PictureBox();
            this.lblProxySetting = new Label();
            this.chkForceProxySetting = new CheckBox();
            this.lblProxyCredentialsDesc = new Label();
            this.picProxyCredentials = new PictureBox();
            this.lblProxyCredentials = new Label();
            this.lblProxyUsername = new Label();
            this.lblProxyPassword = new Label();
            this.tableButtons = new TableLayoutPanel();
            this.pnlButtonsLeft = new Panel();
            this.btnApply = new GreenButton();
            this.btnCancel = new Button();
            this.pnlButtonsRight = new Panel();
            this.pnlSettings.SuspendLayout();
            ((ISupportInitialize)(this.picTurnSetting)).BeginInit();
            this.groupMaunalProxyScttings.SuspendLayout();
            this.groupProxyServer.SuspendLayout();
            ((ISupportInitialize)(this.picProxySetting)).BeginInit();
            ((ISupportInitialize)(this.picProxyCredentials)).BeginInit();
            this.tableButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSettings
            // 
            this.pnlSettings.AutoScroll = true;
            this.pnlSettings.Controls.Add(this.btnSetDefault);
            this.pnlSettings.Controls.Add(this.lblUserTURNSetting);
            this.pnlSettings.Controls.Add(this.picTurnSetting);
            this.pnlSettings.Controls.Add(this.txbTurnSetting);
            this.pnlSettings.Controls.Add(this.lblTurnSettingDesc);
            this.pnlSettings.Controls.Add(this.chkForceTurnSetting);
            this.pnlSettings.Controls.Add(this.lblProxyAccount);
            this.pnlSettings.Controls.Add(this.txtProxyPassword);
            this.pnlSettings.Controls.Add(this.txbProxyUsername);
            this.pnlSettings.Controls.Add(this.groupMaunalProxyScttings);
            this.pnlSettings.Controls.Add(this.rdbManuallyProxySetting);
            this.pnlSettings.Controls.Add(this.picProxySetting);
            this.pnlSettings.Controls.Add(this.lblProxySetting);
            this.pnlSettings.Controls.Add(this.chkForceProxySetting);
            this.pnlSettings.Controls.Add(this.lblProxyCredentialsDesc);
            this.pnlSettings.Controls.Add(this.picProxyCredentials);
            this.pnlSettings.Controls.Add(this.lblProxyCredentials);
            this.pnlSettings.Controls.Add(this.lblProxyUsername);
            this.pnlSettings.Controls.Add(this.lblProxyPassword);
            this.pnlSettings.Dock = DockStyle.Fill;
            this.pnlSettings.Location = new Point(0, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(600, 470);
            this.pnlSettings.TabIndex = 0;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.AutoSize = true;
            this.btnSetDefault.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSetDefault.FlatStyle = FlatStyle.Flat;
            this.btnSetDefault.ForeColor = Color.White;
            this.btnSetDefault.Location = new Point(45, 560);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new Size(120, 30);
            this.btnSetDefault.TabIndex = 18;
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new EventHandler(this.btnSetDefault_Click);
            // 
            // lblUserTURNSetting
            // 
            this.lblUserTURNSetting.AutoSize = true;
            this.lblUserTURNSetting.Location = new Point(45, 443);
            this.lblUserTURNSetting.Name = "lblUserTURNSetting";
            this.lblUserTURNSetting.Size = new Size(120, 16);
            this.lblUserTURNSetting.TabIndex = 14;
            // 
            // picTurnSetting
            // 
            this.picTurnSetting.BackColor = Color.Transparent;
            this.picTurnSetting.Location = new Point(15, 440);
            this.picTurnSetting.Margin = new Padding(3, 3, 3, 3);
            this.picTurnSetting.Name = "picTurnSetting";
            this.picTurnSetting.Size = new Size(24, 24);
            this.picTurnSetting.SizeMode = PictureBoxSizeMode.Zoom;
            this.picTurnSetting.TabIndex = 0;
            this.picTurnSetting.TabStop = false;
            // 
            // txbTurnSetting
            // 
            this.txbTurnSetting.Location = new Point(45, 525);
            this.txbTurnSetting.Name = "txbTurnSetting";
            this.txbTurnSetting.Size = new Size(200, 22);
            this.txbTurnSetting.TabIndex = 17;
            this.txbTurnSetting.UseSystemPasswordChar = true;
            this.txbTurnSetting.AutoSize = false;
            // 
            // lblTurnSettingDesc
            // 
            this.lblTurnSettingDesc.AutoSize = true;
            this.lblTurnSettingDesc.Location = new Point(45, 470);
            this.lblTurnSettingDesc.Name = "lblTurnSettingDesc";
            this.lblTurnSettingDesc.Size = new Size(120, 16);
            this.lblTurnSettingDesc.TabIndex = 15;
            // 
            // chkForceTurnSetting
            // 
            this.chkForceTurnSetting.Location = new Point(45, 495);
            this.chkForceTurnSetting.Name = "chkForceTurnSetting";
            this.chkForceTurnSetting.Size = new Size(400, 24);
            this.chkForceTurnSetting.TabIndex = 16;
            this.chkForceTurnSetting.UseVisualStyleBackColor = true;
            this.chkForceTurnSetting.CheckedChanged += new EventHandler(this.chkForceTurnSetting_CheckedChanged);
            // 
            // lblProxyAccount
            // 
            this.lblProxyAccount.Location = new Point(45, 345);
            this.lblProxyAccount.Name = "lblProxyAccount";
            this.lblProxyAccount.Size = new Size(480, 20);
            this.lblProxyAccount.TabIndex = 9;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new Point(170, 398);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new Size(200, 22);
            this.txtProxyPassword.TabIndex = 13;
            this.txtProxyPassword.UseSystemPasswordChar = true;
            // 
            // txbProxyUsername
            // 
            this.txbProxyUsername.Location = new Point(170, 370);
            this.txbProxyUsername.Name = "txbProxyUsername";
            this.txbProxyUsername.Size = new Size(200, 22);
            this.txbProxyUsername.TabIndex = 11;
            // 
            // groupMaunalProxyScttings
            // 
            this.groupMaunalProxyScttings.Controls.Add(this.groupProxyServer);
            this.groupMaunalProxyScttings.Controls.Add(this.txbWebProxyIeScript);
            this.groupMaunalProxyScttings.Controls.Add(this.rdbDisableProxySetting);
            this.groupMaunalProxyScttings.Controls.Add(this.chkSelectProxyHTTPS);
            this.groupMaunalProxyScttings.Controls.Add(this.rdbAutoDetectProxySetting);
            this.groupMaunalProxyScttings.Visible = false;
            this.groupMaunalProxyScttings.Location = new Point(60, 105);
            this.groupMaunalProxyScttings.Name = "groupMaunalProxyScttings";
            this.groupMaunalProxyScttings.Size = new Size(480, 170);
            this.groupMaunalProxyScttings.TabIndex = 4;
            this.groupMaunalProxyScttings.AutoSize = true;
            // 
            // groupProxyServer
            // 
            this.groupProxyServer.Controls.Add(this.txbProxyIpAddressPort);
            this.groupProxyServer.Controls.Add(this.txbProxyIpAddress);
            this.groupProxyServer.Controls.Add(this.lblIPAddress);
            this.groupProxyServer.Controls.Add(this.lblPort);
            this.groupProxyServer.Visible = false;
            this.groupProxyServer.Location = new Point(20, 120);
            this.groupProxyServer.Name = "groupProxyServer";
            this.groupProxyServer.Size = new Size(400, 50);
            this.groupProxyServer.TabIndex = 4;
            // 
            // txbProxyIpAddressPort
            // 
            this.txbProxyIpAddressPort.Location = new Point(330, 0);
            this.txbProxyIpAddressPort.Name = "txbProxyIpAddressPort";
            this.txbProxyIpAddressPort.Size = new Size(60, 22);
            this.txbProxyIpAddressPort.TabIndex = 3;
            // 
            // txbProxyIpAddress
            // 
            this.txbProxyIpAddress.Location = new Point(85, 0);
            this.txbProxyIpAddress.Name = "txbProxyIpAddress";
            this.txbProxyIpAddress.Size = new Size(180, 22);
            this.txbProxyIpAddress.TabIndex = 1;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Location = new Point(0, 3);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new Size(80, 20);
            this.lblIPAddress.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.Location = new Point(275, 3);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(50, 20);
            this.lblPort.TabIndex = 2;
            // 
            // txbWebProxyIeScript
            // 
            this.txbWebProxyIeScript.Visible = false;
            this.txbWebProxyIeScript.Location = new Point(20, 60);
            this.txbWebProxyIeScript.Name = "txbWebProxyIeScript";
            this.txbWebProxyIeScript.Size = new Size(380, 22);
            this.txbWebProxyIeScript.TabIndex = 2;
            // 
            // rdbDisableProxySetting
            // 
            this.rdbDisableProxySetting.Location = new Point(0, 30);
            this.rdbDisableProxySetting.Name = "rdbDisableProxySetting";
            this.rdbDisableProxySetting.Size = new Size(400, 24);
            this.rdbDisableProxySetting.TabIndex = 1;
            this.rdbDisableProxySetting.UseVisualStyleBackColor = true;
            this.rdbDisableProxySetting.CheckedChanged += new EventHandler(this.rdbDisableProxySetting_CheckedChanged);
            // 
            // chkSelectProxyHTTPS
            // 
            this.chkSelectProxyHTTPS.Location = new Point(0, 90);
            this.chkSelectProxyHTTPS.Name = "chkSelectProxyHTTPS";
            this.chkSelectProxyHTTPS.Size = new Size(400, 24);
            this.chkSelectProxyHTTPS.TabIndex = 3;
            this.chkSelectProxyHTTPS.UseVisualStyleBackColor = true;
            this.chkSelectProxyHTTPS.CheckedChanged += new EventHandler(this.chkSelectProxyHTTP_CheckedChanged);
            // 
            // rdbAutoDetectProxySetting
            // 
            this.rdbAutoDetectProxySetting.Location = new Point(0, 0);
            this.rdbAutoDetectProxySetting.Name = "rdbAutoDetectProxySetting";
            this.rdbAutoDetectProxySetting.Size = new Size(400, 24);
            this.rdbAutoDetectProxySetting.TabIndex = 0;
            this.rdbAutoDetectProxySetting.UseVisualStyleBackColor = true;
            // 
            // rdbManuallyProxySetting
            // 
            this.rdbManuallyProxySetting.Location = new Point(45, 75);
            this.rdbManuallyProxySetting.Name = "rdbManuallyProxySetting";
            this.rdbManuallyProxySetting.Size = new Size(400, 24);
            this.rdbManuallyProxySetting.TabIndex = 3;
            this.rdbManuallyProxySetting.UseVisualStyleBackColor = true;
            this.rdbManuallyProxySetting.AutoSize = true;
            // Mono, which runs the program, turns a radio button without AutoCheck on and off at each click.
            this.rdbManuallyProxySetting.AutoCheck = false;
            this.rdbManuallyProxySetting.CheckedChanged += new EventHandler(this.rdbManuallyProxySetting_CheckedChanged);
            // 
            // picProxySetting
            // 
            this.picProxySetting.BackColor = Color.Transparent;
            this.picProxySetting.Location = new Point(15, 15);
            this.picProxySetting.Margin = new Padding(3, 3, 3, 3);
            this.picProxySetting.Name = "picProxySetting";
            this.picProxySetting.Size = new Size(24, 24);
            this.picProxySetting.SizeMode = PictureBoxSizeMode.Zoom;
            this.picProxySetting.TabIndex = 0;
            this.picProxySetting.TabStop = false;
            // 
            // lblProxySetting
            // 
            this.lblProxySetting.Location = new Point(45, 18);
            this.lblProxySetting.Name = "lblProxySetting";
            this.lblProxySetting.Size = new Size(300, 20);
            this.lblProxySetting.TabIndex = 1;
            // 
            // chkForceProxySetting
            // 
            this.chkForceProxySetting.Location = new Point(45, 45);
            this.chkForceProxySetting.Name = "chkForceProxySetting";
            this.chkForceProxySetting.Size = new Size(400, 24);
            this.chkForceProxySetting.TabIndex = 2;
            this.chkForceProxySetting.UseVisualStyleBackColor = true;
            // 
            // lblProxyCredentialsDesc
            // 
            this.lblProxyCredentialsDesc.Location = new Point(45, 320);
            this.lblProxyCredentialsDesc.Name = "lblProxyCredentialsDesc";
            this.lblProxyCredentialsDesc.Size = new Size(480, 20);
            this.lblProxyCredentialsDesc.TabIndex = 8;
            // 
            // picProxyCredentials
            // 
            this.picProxyCredentials.BackColor = Color.Transparent;
            this.picProxyCredentials.Location = new Point(15, 290);
            this.picProxyCredentials.Margin = new Padding(3, 3, 3, 3);
            this.picProxyCredentials.Name = "picProxyCredentials";
            this.picProxyCredentials.Size = new Size(24, 24);
            this.picProxyCredentials.SizeMode = PictureBoxSizeMode.Zoom;
            this.picProxyCredentials.TabIndex = 0;
            this.picProxyCredentials.TabStop = false;
            // 
            // lblProxyCredentials
            // 
            this.lblProxyCredentials.Location = new Point(45, 293);
            this.lblProxyCredentials.Name = "lblProxyCredentials";
            this.lblProxyCredentials.Size = new Size(300, 20);
            this.lblProxyCredentials.TabIndex = 7;
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.Location = new Point(45, 372);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new Size(120, 20);
            this.lblProxyUsername.TabIndex = 10;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new Point(45, 400);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new Size(120, 20);
            this.lblProxyPassword.TabIndex = 12;
            // 
            // tableButtons
            // 
            this.tableButtons.ColumnCount = 5;
            this.tableButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableButtons.Controls.Add(this.pnlButtonsLeft, 0, 0);
            this.tableButtons.Controls.Add(this.btnApply, 1, 2);
            this.tableButtons.Controls.Add(this.btnCancel, 3, 2);
            this.tableButtons.Controls.Add(this.pnlButtonsRight, 4, 0);
            this.tableButtons.Dock = DockStyle.Bottom;
            this.tableButtons.Location = new Point(0, 470);
            this.tableButtons.Name = "tableButtons";
            this.tableButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableButtons.RowCount = 5;
            this.tableButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableButtons.Size = new Size(600, 50);
            this.tableButtons.TabIndex = 1;
            // 
            // pnlButtonsLeft
            // 
            this.pnlButtonsLeft.BackColor = Color.White;
            this.tableButtons.SetRowSpan(this.pnlButtonsLeft, 5);
            this.pnlButtonsLeft.Dock = DockStyle.Fill;
            this.pnlButtonsLeft.Location = new Point(0, 0);
            this.pnlButtonsLeft.Margin = new Padding(0);
            this.pnlButtonsLeft.Name = "pnlButtonsLeft";
            this.pnlButtonsLeft.Size = new Size(185, 50);
            this.pnlButtonsLeft.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Dock = DockStyle.Fill;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = FlatStyle.Flat;
            this.btnApply.ForeColor = Color.White;
            this.btnApply.Location = new Point(185, 10);
            this.btnApply.Margin = new Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(110, 30);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = Program.Lang("STR_SECURITY_APPLY_BUTTON");
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderSize = 1;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(305, 10);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlButtonsRight
            // 
            this.pnlButtonsRight.BackColor = Color.White;
            this.tableButtons.SetRowSpan(this.pnlButtonsRight, 5);
            this.pnlButtonsRight.Dock = DockStyle.Fill;
            this.pnlButtonsRight.Location = new Point(415, 0);
            this.pnlButtonsRight.Margin = new Padding(0);
            this.pnlButtonsRight.Name = "pnlButtonsRight";
            this.pnlButtonsRight.Size = new Size(185, 50);
            this.pnlButtonsRight.TabIndex = 3;
            // 
            // SecuritySettingPage
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.tableButtons);
            this.Margin = new Padding(3, 3, 3, 3);
            this.Name = "SecuritySettingPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new Size(600, 520);
            this.Load += new EventHandler(this.SecuritySettingPage_Load);
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            ((ISupportInitialize)(this.picTurnSetting)).EndInit();
            this.groupMaunalProxyScttings.ResumeLayout(false);
            this.groupMaunalProxyScttings.PerformLayout();
            this.groupProxyServer.ResumeLayout(false);
            this.groupProxyServer.PerformLayout();
            ((ISupportInitialize)(this.picProxySetting)).EndInit();
            ((ISupportInitialize)(this.picProxyCredentials)).EndInit();
            this.tableButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
