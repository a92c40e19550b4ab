/*
 * Shows and edits the video client's media port range and web proxy options. On load it copies the
 * configuration from Program.vidyoClientAPI into _clientConfiguration and fills the controls from
 * that copy. Apply validates the ports, writes the control values back into the same copy, sends
 * it with SetConfiguration and reads it back. The two port spinners' change handlers push each
 * other to keep at least MIN_PORT_RANGE between them, and the proxy check boxes enable or disable
 * the panels they govern. Each handler ignores ThreadAbortException and passes any other exception
 * to Program.HandleException.
 */
using System;
using System.Windows.Forms;
using VidyoClient.Net.Structures;
using Minolor.Business.Utilities;

namespace Minolor
{
    public class NetworkSettingPage : UserControl
    {
        /// <summary>
        /// Calls InitializeComponent first because every text assignment below needs the controls
        /// it creates. The labels then take their text from Program.Lang keys, and some have a
        /// colon appended here.
        /// </summary>
        public NetworkSettingPage()
        {
            try
            {
                InitializeComponent();

                labelProxyServer.Text = Program.Lang("NetworkProxy") + ":";
                labelProxyPort.Text = Program.Lang("NetworkProxyPort") + ":";
                checkBoxProxyStaticServer.Text = Program.Lang("NetworkProxyStaticServer");
                checkBoxProxyAutoDetect.Text = Program.Lang("NetworkProxyAutoDetect");
                radioButtonProxy.Text = Program.Lang("NetworkUseProxy");
                labelMediaPorts.Text = Program.Lang("NetworkMediaPorts") + ":";
                labelPortRangeTo.Text = Program.Lang("NetworkPortRangeTo");
                checkBoxConferencePort.Text = Program.Lang("NetworkConferencePort");
                labelMediaPortsRange.Text = Program.Lang("NetworkMediaPortRange") + ":";
                labelMediaPortsTitle.Text = Program.Lang("NetworkMediaPortRange");
                buttonApply.Text = Program.Lang("ApplyButton");
                buttonUseRecommended.Text = Program.Lang("NetworkUseRecommended");
                checkBoxProxyScript.Text = Program.Lang("NetworkProxyScript");
                // The network test runs from a button of its own below the port range.
                Button buttonNetworkTest = new Button();
                buttonNetworkTest.AutoSize = true;
                // Placed by absolute position inside the scrolling panelMain, below the proxy
                // title row at y 170.
                buttonNetworkTest.Location = new System.Drawing.Point(20, 200);
                buttonNetworkTest.Name = "buttonNetworkTest";
                buttonNetworkTest.Text = Program.Lang("NETWORK_TEST");
                buttonNetworkTest.Click += new EventHandler(buttonNetworkTest_Click);
                panelMain.Controls.Add(buttonNetworkTest);
                // Any language value other than exactly "English" switches the page to
                // right-to-left. This overrides the RightToLeft.No set by InitializeComponent, but
                // tableLayoutPanelButtons keeps its own explicit No.
                this.RightToLeft = (Program.language == "English") ? RightToLeft.No : RightToLeft.Yes;
                buttonApply.Text = Program.Lang("ApplyButton");
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void buttonNetworkTest_Click(object sender, EventArgs e)
        {
            // Hands off to Program.networkTest; nothing on this page is read or changed.
            Program.networkTest.J();
        }

        private void buttonUseRecommended_Click(object sender, EventArgs e)
        {
            try
            {
                // FindForm returns the form that hosts this page, which is passed to the firewall
                // helper. Apply also calls this method directly, with a null sender, after signing
                // off.
                StaticUtilities.ExecuteWindowsFirewallApplet(FindForm());
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void NetworkSettingPage_Load(object sender, EventArgs e)
        {
            try
            {
                // Returning here keeps the designer from calling into Program.vidyoClientAPI.
                if (DesignMode)
                    return;

                // Apply later edits and writes back this copy, so any field this page never sets
                // goes back to the client as it was loaded.
                _clientConfiguration = Program.vidyoClientAPI.GetConfiguration();

                labelProxyAddress.Text = Program.Lang("NetworkProxy") + Program.Lang("Colon")
                    + UtilitiesRepository.GetWebProxyState(ref _clientConfiguration);
                labelPortal.Text = Program.Lang("NetworkPortalAddress") + Program.Lang("Colon")
                    + StringUtilities.GetPortalAddress(_clientConfiguration.portalAddress).Trim();

                // Each assignment raises that spinner's ValueChanged, so the range handlers run
                // during loading. A stored value above 65535 makes the Value setter throw; the
                // catch below handles it, and the remaining controls stay unfilled.
                numericUpDownLowPort.Value = UtilitiesRepository.ConvertInt64ToDecimal(_clientConfiguration.mediaLowPort);
                numericUpDownHighPort.Value = UtilitiesRepository.ConvertInt64ToDecimal(_clientConfiguration.mediaHighPort);

                // The radio is touched only when a proxy is configured. Otherwise it stays
                // unchecked, and panelProxy stays disabled as designed.
                if (UtilitiesRepository.IsWebProxyConfigured(ref _clientConfiguration))
                    radioButtonProxy.Checked = UtilitiesRepository.IsWebProxyInUse(ref _clientConfiguration);

                // Setting these raises CheckedChanged, so textBoxPacUrl and panelProxyStatic are
                // enabled to match. checkBoxProxyAutoDetect has no handler.
                checkBoxProxyAutoDetect.Checked = UtilitiesRepository.IsProxyAutoDetect(ref _clientConfiguration);
                checkBoxProxyScript.Checked = UtilitiesRepository.IsProxyScriptInUse(ref _clientConfiguration);
                checkBoxProxyStaticServer.Checked = UtilitiesRepository.IsProxyStatic(ref _clientConfiguration);

                textBoxPacUrl.Text = _clientConfiguration.webProxyIeScriptUrl;
                textBoxProxyAddress.Text = _clientConfiguration.webProxyAddress;
                textBoxProxyPort.Text = _clientConfiguration.webProxyPort;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the outer bounds are checked here. A high port of 12000 is refused even
                // though the spinner allows up to 65535.
                if ((Convert.ToInt64(numericUpDownLowPort.Value) < MIN_MEDIA_PORT) || (Convert.ToInt64(numericUpDownHighPort.Value) > MAX_MEDIA_PORT))
                {
                    MessageBox.Show(Program.Lang("InvalidMediaPort"));
                    return;
                }

                // This check is needed because the spinner handlers measure the gap with Math.Abs.
                // A low of 8000 and a high of 6000 passes them and is caught only here.
                if (numericUpDownLowPort.Value >= numericUpDownHighPort.Value)
                {
                    MessageBox.Show(Program.Lang("InvalidMediaPortRange"));
                    return;
                }

                // Ports are written only after both checks pass, so a rejected Apply leaves
                // _clientConfiguration untouched.
                _clientConfiguration.mediaLowPort = UtilitiesRepository.ConvertInt64ToIntiger(numericUpDownLowPort.Value);
                _clientConfiguration.mediaHighPort = UtilitiesRepository.ConvertInt64ToIntiger(numericUpDownHighPort.Value);

                // Every proxy flag is written from the controls before the write.
                UtilitiesRepository.SetProxyAutoDetect(ref _clientConfiguration, checkBoxProxyAutoDetect.Checked);
                UtilitiesRepository.SetProxyScript(ref _clientConfiguration, checkBoxProxyScript.Checked);
                UtilitiesRepository.SetWebProxyInUse(ref _clientConfiguration, radioButtonProxy.Checked);
                UtilitiesRepository.SetProxyStatic(ref _clientConfiguration, checkBoxProxyStaticServer.Checked);

                // The text fields are copied even when their controls are disabled, so whatever
                // was last loaded or typed is written back.
                _clientConfiguration.webProxyIeScriptUrl = textBoxPacUrl.Text;
                _clientConfiguration.webProxyAddress = textBoxProxyAddress.Text;
                _clientConfiguration.webProxyPort = textBoxProxyPort.Text;

                uint result = Program.vidyoClientAPI.SetConfiguration(_clientConfiguration);
                // Reading the configuration back lets the comparison below test what the client
                // stored rather than what was sent.
                _clientConfiguration = Program.vidyoClientAPI.GetConfiguration();

                // The static-proxy flag was just written from the checkbox and the copy was
                // reloaded, so this branch is taken when the store matches the checkbox;
                // any other outcome only asks for a restart.
                if (UtilitiesRepository.IsProxyStatic(ref _clientConfiguration) == checkBoxProxyStaticServer.Checked)
                {
                    Program.vidyoClientAPI.SignOff();

                    // Reuses the Use Recommended handler directly; its own try/catch deals with
                    // any failure in the firewall step.
                    buttonUseRecommended_Click(null, EventArgs.Empty);
                }
                else
                    MessageBox.Show(Program.Lang("NetworkRestartRequired"));
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void radioButtonProxy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // panelProxy holds every proxy option, including the nested panelProxyStatic, so
                // unchecking the radio greys out the whole group at once.
                panelProxy.Enabled = radioButtonProxy.Checked;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void checkBoxProxyScript_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The PAC URL box is editable only while the script option is checked. Load fills
                // its text either way.
                textBoxPacUrl.Enabled = checkBoxProxyScript.Checked;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void checkBoxProxyStaticServer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enables the address and port boxes together. Their text is kept and still
                // written on Apply when the panel is disabled.
                panelProxyStatic.Enabled = checkBoxProxyStaticServer.Checked;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void numericUpDownLowPort_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Works with the high handler to keep the spinners at least 50 apart. With high at
                // 6000, setting low to 5980 gives a gap of 20, so high becomes 6030. That raises
                // the high handler, which sees a gap of 50 and stops.
                if (Math.Abs(numericUpDownHighPort.Value - numericUpDownLowPort.Value) < MIN_PORT_RANGE)
                {
                    // Near the top the high port cannot move up, so low moves down instead. With
                    // high at 10990, setting low to 10960 fails 11010 <= 10999, so low becomes
                    // 10940. That re-enters this handler with a gap of 50, which ends the cycle.
                    if (numericUpDownLowPort.Value + MIN_PORT_RANGE <= MAX_MEDIA_PORT)
                        numericUpDownHighPort.Value = numericUpDownLowPort.Value + MIN_PORT_RANGE;
                    else
                        numericUpDownLowPort.Value = numericUpDownHighPort.Value - MIN_PORT_RANGE;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void numericUpDownHighPort_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the low handler. With low at 10, setting high to 30 fails 30 - 50 >=
                // 0, so high becomes 50. The handler then re-enters with a gap of 40 and sets low
                // to 0; the low handler sees a gap of 50 and stops.
                if (Math.Abs(numericUpDownHighPort.Value - numericUpDownLowPort.Value) < MIN_PORT_RANGE)
                {
                    if (numericUpDownHighPort.Value - MIN_PORT_RANGE >= MIN_MEDIA_PORT)
                        numericUpDownLowPort.Value = numericUpDownHighPort.Value - MIN_PORT_RANGE;
                    else
                        numericUpDownHighPort.Value = MIN_MEDIA_PORT + MIN_PORT_RANGE;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                //don't do anything
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when present, then lets UserControl dispose the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page. panelProxy, radioButtonProxy, labelProxyAddress and
        /// checkBoxConferencePort start hidden, and nothing in this class shows them. The port
        /// spinners keep the default minimum of 0 and a maximum of 65535. The button table centres
        /// Apply and Use Recommended in its middle row: two fixed columns with a 10-pixel gap,
        /// between two equal percentage columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelProxy = new System.Windows.Forms.Panel();
            this.panelProxyStatic = new System.Windows.Forms.Panel();
            this.textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.labelProxyPort = new System.Windows.Forms.Label();
            this.labelProxyServer = new System.Windows.Forms.Label();
            this.textBoxPacUrl = new System.Windows.Forms.TextBox();
            this.checkBoxProxyScript = new System.Windows.Forms.CheckBox();
            this.checkBoxProxyStaticServer = new System.Windows.Forms.CheckBox();
            this.checkBoxProxyAutoDetect = new System.Windows.Forms.CheckBox();
            this.radioButtonProxy = new System.Windows.Forms.RadioButton();
            this.numericUpDownHighPort = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLowPort = new System.Windows.Forms.NumericUpDown();
            this.labelProxyAddress = new System.Windows.Forms.Label();
            this.labelPortal = new System.Windows.Forms.Label();
            this.labelMediaPorts = new System.Windows.Forms.Label();
            this.labelPortRangeTo = new System.Windows.Forms.Label();
            this.pictureBoxMediaPorts = new System.Windows.Forms.PictureBox();
            this.checkBoxConferencePort = new System.Windows.Forms.CheckBox();
            this.labelMediaPortsRange = new System.Windows.Forms.Label();
            this.pictureBoxProxy = new System.Windows.Forms.PictureBox();
            this.labelMediaPortsTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtonsLeft = new System.Windows.Forms.Panel();
            this.buttonApply = new GreenButton();
            this.buttonUseRecommended = new System.Windows.Forms.Button();
            this.panelButtonsRight = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.panelProxy.SuspendLayout();
            this.panelProxyStatic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMediaPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProxy)).BeginInit();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.panelProxy);
            this.panelMain.Controls.Add(this.radioButtonProxy);
            this.panelMain.Controls.Add(this.numericUpDownHighPort);
            this.panelMain.Controls.Add(this.numericUpDownLowPort);
            this.panelMain.Controls.Add(this.labelProxyAddress);
            this.panelMain.Controls.Add(this.labelPortal);
            this.panelMain.Controls.Add(this.labelMediaPorts);
            this.panelMain.Controls.Add(this.labelPortRangeTo);
            this.panelMain.Controls.Add(this.pictureBoxMediaPorts);
            this.panelMain.Controls.Add(this.checkBoxConferencePort);
            this.panelMain.Controls.Add(this.labelMediaPortsRange);
            this.panelMain.Controls.Add(this.pictureBoxProxy);
            this.panelMain.Controls.Add(this.labelMediaPortsTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(520, 370);
            this.panelMain.TabIndex = 0;
            // 
            // panelProxy
            // 
            this.panelProxy.Controls.Add(this.panelProxyStatic);
            this.panelProxy.Controls.Add(this.textBoxPacUrl);
            this.panelProxy.Controls.Add(this.checkBoxProxyScript);
            this.panelProxy.Controls.Add(this.checkBoxProxyStaticServer);
            this.panelProxy.Controls.Add(this.checkBoxProxyAutoDetect);
            this.panelProxy.Enabled = false;
            this.panelProxy.Location = new System.Drawing.Point(45, 220);
            this.panelProxy.Name = "panelProxy";
            this.panelProxy.Size = new System.Drawing.Size(450, 140);
            this.panelProxy.TabIndex = 9;
            this.panelProxy.Visible = false;
            // 
            // panelProxyStatic
            // 
            this.panelProxyStatic.Controls.Add(this.textBoxProxyPort);
            this.panelProxyStatic.Controls.Add(this.textBoxProxyAddress);
            this.panelProxyStatic.Controls.Add(this.labelProxyPort);
            this.panelProxyStatic.Controls.Add(this.labelProxyServer);
            this.panelProxyStatic.Enabled = false;
            this.panelProxyStatic.Location = new System.Drawing.Point(20, 105);
            this.panelProxyStatic.Name = "panelProxyStatic";
            this.panelProxyStatic.Size = new System.Drawing.Size(400, 30);
            this.panelProxyStatic.TabIndex = 4;
            // 
            // textBoxProxyPort
            // 
            this.textBoxProxyPort.Location = new System.Drawing.Point(300, 3);
            this.textBoxProxyPort.Name = "textBoxProxyPort";
            this.textBoxProxyPort.Size = new System.Drawing.Size(80, 21);
            this.textBoxProxyPort.TabIndex = 3;
            // 
            // textBoxProxyAddress
            // 
            this.textBoxProxyAddress.Location = new System.Drawing.Point(65, 3);
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            this.textBoxProxyAddress.Size = new System.Drawing.Size(180, 21);
            this.textBoxProxyAddress.TabIndex = 1;
            // 
            // labelProxyPort
            // 
            this.labelProxyPort.Location = new System.Drawing.Point(255, 5);
            this.labelProxyPort.Name = "labelProxyPort";
            this.labelProxyPort.Size = new System.Drawing.Size(40, 20);
            this.labelProxyPort.TabIndex = 2;
            // 
            // labelProxyServer
            // 
            this.labelProxyServer.Location = new System.Drawing.Point(0, 5);
            this.labelProxyServer.Name = "labelProxyServer";
            this.labelProxyServer.Size = new System.Drawing.Size(60, 20);
            this.labelProxyServer.TabIndex = 0;
            // 
            // textBoxPacUrl
            // 
            this.textBoxPacUrl.Enabled = false;
            this.textBoxPacUrl.Location = new System.Drawing.Point(20, 50);
            this.textBoxPacUrl.Name = "textBoxPacUrl";
            this.textBoxPacUrl.Size = new System.Drawing.Size(400, 21);
            this.textBoxPacUrl.TabIndex = 2;
            // 
            // checkBoxProxyScript
            // 
            this.checkBoxProxyScript.Location = new System.Drawing.Point(0, 25);
            this.checkBoxProxyScript.Name = "checkBoxProxyScript";
            this.checkBoxProxyScript.Size = new System.Drawing.Size(400, 20);
            this.checkBoxProxyScript.TabIndex = 1;
            this.checkBoxProxyScript.UseVisualStyleBackColor = true;
            this.checkBoxProxyScript.CheckedChanged += new System.EventHandler(this.checkBoxProxyScript_CheckedChanged);
            // 
            // checkBoxProxyStaticServer
            // 
            this.checkBoxProxyStaticServer.Location = new System.Drawing.Point(0, 80);
            this.checkBoxProxyStaticServer.Name = "checkBoxProxyStaticServer";
            this.checkBoxProxyStaticServer.Size = new System.Drawing.Size(400, 20);
            this.checkBoxProxyStaticServer.TabIndex = 3;
            this.checkBoxProxyStaticServer.UseVisualStyleBackColor = true;
            this.checkBoxProxyStaticServer.CheckedChanged += new System.EventHandler(this.checkBoxProxyStaticServer_CheckedChanged);
            // 
            // checkBoxProxyAutoDetect
            // 
            this.checkBoxProxyAutoDetect.Location = new System.Drawing.Point(0, 0);
            this.checkBoxProxyAutoDetect.Name = "checkBoxProxyAutoDetect";
            this.checkBoxProxyAutoDetect.Size = new System.Drawing.Size(400, 20);
            this.checkBoxProxyAutoDetect.TabIndex = 0;
            this.checkBoxProxyAutoDetect.UseVisualStyleBackColor = true;
            // 
            // radioButtonProxy
            // 
            this.radioButtonProxy.Location = new System.Drawing.Point(45, 195);
            this.radioButtonProxy.Name = "radioButtonProxy";
            this.radioButtonProxy.Size = new System.Drawing.Size(300, 20);
            this.radioButtonProxy.TabIndex = 8;
            this.radioButtonProxy.UseVisualStyleBackColor = true;
            this.radioButtonProxy.Visible = false;
            this.radioButtonProxy.CheckedChanged += new System.EventHandler(this.radioButtonProxy_CheckedChanged);
            // 
            // numericUpDownHighPort
            // 
            this.numericUpDownHighPort.Location = new System.Drawing.Point(265, 98);
            this.numericUpDownHighPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHighPort.Name = "numericUpDownHighPort";
            this.numericUpDownHighPort.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownHighPort.TabIndex = 6;
            this.numericUpDownHighPort.ValueChanged += new System.EventHandler(this.numericUpDownHighPort_ValueChanged);
            // 
            // numericUpDownLowPort
            // 
            this.numericUpDownLowPort.Location = new System.Drawing.Point(150, 98);
            this.numericUpDownLowPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownLowPort.Name = "numericUpDownLowPort";
            this.numericUpDownLowPort.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownLowPort.TabIndex = 4;
            this.numericUpDownLowPort.ValueChanged += new System.EventHandler(this.numericUpDownLowPort_ValueChanged);
            // 
            // labelProxyAddress
            // 
            this.labelProxyAddress.Location = new System.Drawing.Point(20, 40);
            this.labelProxyAddress.Name = "labelProxyAddress";
            this.labelProxyAddress.Size = new System.Drawing.Size(480, 20);
            this.labelProxyAddress.TabIndex = 1;
            this.labelProxyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProxyAddress.Visible = false;
            // 
            // labelPortal
            // 
            this.labelPortal.Location = new System.Drawing.Point(20, 15);
            this.labelPortal.Name = "labelPortal";
            this.labelPortal.Size = new System.Drawing.Size(480, 20);
            this.labelPortal.TabIndex = 0;
            this.labelPortal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMediaPorts
            // 
            this.labelMediaPorts.Location = new System.Drawing.Point(45, 100);
            this.labelMediaPorts.Name = "labelMediaPorts";
            this.labelMediaPorts.Size = new System.Drawing.Size(100, 20);
            this.labelMediaPorts.TabIndex = 3;
            // 
            // labelPortRangeTo
            // 
            this.labelPortRangeTo.AutoSize = true;
            this.labelPortRangeTo.Location = new System.Drawing.Point(240, 100);
            this.labelPortRangeTo.Name = "labelPortRangeTo";
            this.labelPortRangeTo.Size = new System.Drawing.Size(17, 13);
            this.labelPortRangeTo.TabIndex = 5;
            // 
            // pictureBoxMediaPorts
            // 
            this.pictureBoxMediaPorts.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMediaPorts.Image = Properties.Resources.InfoIcon;
            this.pictureBoxMediaPorts.Location = new System.Drawing.Point(20, 70);
            this.pictureBoxMediaPorts.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pictureBoxMediaPorts.Name = "pictureBoxMediaPorts";
            this.pictureBoxMediaPorts.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxMediaPorts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMediaPorts.TabIndex = 10;
            this.pictureBoxMediaPorts.TabStop = false;
            // 
            // checkBoxConferencePort
            // 
            this.checkBoxConferencePort.Location = new System.Drawing.Point(45, 130);
            this.checkBoxConferencePort.Name = "checkBoxConferencePort";
            this.checkBoxConferencePort.Size = new System.Drawing.Size(300, 20);
            this.checkBoxConferencePort.TabIndex = 7;
            this.checkBoxConferencePort.UseVisualStyleBackColor = true;
            this.checkBoxConferencePort.Visible = false;
            // 
            // labelMediaPortsRange
            // 
            this.labelMediaPortsRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMediaPortsRange.Location = new System.Drawing.Point(45, 70);
            this.labelMediaPortsRange.Name = "labelMediaPortsRange";
            this.labelMediaPortsRange.Size = new System.Drawing.Size(200, 20);
            this.labelMediaPortsRange.TabIndex = 2;
            // 
            // pictureBoxProxy
            // 
            this.pictureBoxProxy.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxProxy.Image = Properties.Resources.InfoIcon;
            this.pictureBoxProxy.Location = new System.Drawing.Point(20, 170);
            this.pictureBoxProxy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pictureBoxProxy.Name = "pictureBoxProxy";
            this.pictureBoxProxy.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxProxy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProxy.TabIndex = 11;
            this.pictureBoxProxy.TabStop = false;
            // 
            // labelMediaPortsTitle
            // 
            this.labelMediaPortsTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMediaPortsTitle.Location = new System.Drawing.Point(45, 170);
            this.labelMediaPortsTitle.Name = "labelMediaPortsTitle";
            this.labelMediaPortsTitle.Size = new System.Drawing.Size(200, 20);
            this.labelMediaPortsTitle.TabIndex = 12;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.ColumnCount = 5;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.Controls.Add(this.panelButtonsLeft, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonApply, 1, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonUseRecommended, 3, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.panelButtonsRight, 4, 0);
            this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(0, 370);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanelButtons.RowCount = 5;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(520, 50);
            this.tableLayoutPanelButtons.TabIndex = 1;
            // 
            // panelButtonsLeft
            // 
            this.panelButtonsLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tableLayoutPanelButtons.SetRowSpan(this.panelButtonsLeft, 5);
            this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonsLeft.Name = "panelButtonsLeft";
            this.panelButtonsLeft.Size = new System.Drawing.Size(125, 50);
            this.panelButtonsLeft.TabIndex = 0;
            // 
            // buttonApply
            // 
            this.buttonApply.ButtonColor = (uint)Properties.Settings.Default.ButtonColor.ToArgb();
            this.buttonApply.BorderRadius = 5;
            this.buttonApply.HoverFadeTime = ((uint)(200));
            this.buttonApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonApply.FlatAppearance.BorderSize = 0;
            this.buttonApply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonApply.ForeColor = System.Drawing.Color.White;
            this.buttonApply.Location = new System.Drawing.Point(125, 10);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(110, 30);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonUseRecommended
            // 
            this.buttonUseRecommended.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.buttonUseRecommended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUseRecommended.FlatAppearance.BorderSize = 0;
            this.buttonUseRecommended.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.buttonUseRecommended.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUseRecommended.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUseRecommended.ForeColor = System.Drawing.Color.White;
            this.buttonUseRecommended.Location = new System.Drawing.Point(245, 10);
            this.buttonUseRecommended.Margin = new System.Windows.Forms.Padding(0);
            this.buttonUseRecommended.Name = "buttonUseRecommended";
            this.buttonUseRecommended.Size = new System.Drawing.Size(150, 30);
            this.buttonUseRecommended.TabIndex = 2;
            this.buttonUseRecommended.UseVisualStyleBackColor = false;
            this.buttonUseRecommended.Click += new System.EventHandler(this.buttonUseRecommended_Click);
            // 
            // panelButtonsRight
            // 
            this.panelButtonsRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tableLayoutPanelButtons.SetRowSpan(this.panelButtonsRight, 5);
            this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonsRight.Location = new System.Drawing.Point(395, 0);
            this.panelButtonsRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonsRight.Name = "panelButtonsRight";
            this.panelButtonsRight.Size = new System.Drawing.Size(125, 50);
            this.panelButtonsRight.TabIndex = 3;
            // 
            // NetworkSettingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Properties.Settings.Default.TextColor;
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "NetworkSettingPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(520, 420);
            this.Load += new System.EventHandler(this.NetworkSettingPage_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelProxy.ResumeLayout(false);
            this.panelProxy.PerformLayout();
            this.panelProxyStatic.ResumeLayout(false);
            this.panelProxyStatic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMediaPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProxy)).EndInit();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loaded by NetworkSettingPage_Load and mutated by buttonApply_Click, which passes it by
        /// ref to the UtilitiesRepository helpers. Apply replaces it with a fresh read after each
        /// write.
        /// </summary>
        private VidyoClientRequestConfiguration _clientConfiguration;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelProxyAddress;
        private System.Windows.Forms.Label labelPortal;
        private System.Windows.Forms.Label labelMediaPorts;
        private System.Windows.Forms.Label labelPortRangeTo;
        private System.Windows.Forms.PictureBox pictureBoxMediaPorts;
        private System.Windows.Forms.CheckBox checkBoxConferencePort;
        private System.Windows.Forms.Label labelMediaPortsRange;
        private System.Windows.Forms.PictureBox pictureBoxProxy;
        private System.Windows.Forms.Label labelMediaPortsTitle;
        private System.Windows.Forms.NumericUpDown numericUpDownHighPort;
        private System.Windows.Forms.NumericUpDown numericUpDownLowPort;
        private System.Windows.Forms.Panel panelProxy;
        private System.Windows.Forms.TextBox textBoxPacUrl;
        private System.Windows.Forms.CheckBox checkBoxProxyScript;
        private System.Windows.Forms.CheckBox checkBoxProxyStaticServer;
        private System.Windows.Forms.CheckBox checkBoxProxyAutoDetect;
        private System.Windows.Forms.RadioButton radioButtonProxy;
        private System.Windows.Forms.Panel panelProxyStatic;
        private System.Windows.Forms.Label labelProxyServer;
        private System.Windows.Forms.TextBox textBoxProxyPort;
        private System.Windows.Forms.TextBox textBoxProxyAddress;
        private System.Windows.Forms.Label labelProxyPort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Panel panelButtonsLeft;
        private GreenButton buttonApply;
        private System.Windows.Forms.Button buttonUseRecommended;
        private System.Windows.Forms.Panel panelButtonsRight;
        /// <summary>
        /// The smallest gap the spinner handlers keep between the low and high ports.
        /// </summary>
        const int MIN_PORT_RANGE = 50;
        /// <summary>
        /// Lower bound that Apply checks the low port against; the high handler also uses it as its
        /// floor.
        /// </summary>
        const int MIN_MEDIA_PORT = 0;
        /// <summary>
        /// Upper bound that Apply checks the high port against; the low handler also uses it as its
        /// ceiling.
        /// </summary>
        const int MAX_MEDIA_PORT = 10999;
    }
}
