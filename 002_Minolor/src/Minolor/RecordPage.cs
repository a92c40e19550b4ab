/*
 * A settings page for recording, shown inside a form, plus a wave stream that replays its source
 * from the start. RecordPage's constructor builds the controls and fills in localized text. Its
 * Load handler reads the stored values into the controls through fillPageContent. SavePage writes
 * them back to Program.recorder, the config file and the OptionManager, then closes the parent
 * form. LoopStream only forwards to the stream it wraps, and restarts that stream whenever a read
 * runs off its end.
 */
using System;
using System.Windows.Forms;
using Minolor.Business.Options;
using MinolorClient.CustomException;
using MinolorClient.Business.Directory;
using NAudio.Wave;
using DialogResultCs = System.Windows.Forms.DialogResult;

namespace Minolor
{
    /// <summary>
    /// Reads fill the caller's buffer by wrapping around the source, while Length and Position
    /// still describe the source itself.
    /// </summary>
    public class LoopStream : WaveStream
    {
        private WaveStream _sourceStream;
        private bool _enableLooping;

        public LoopStream(WaveStream sourceStream)
        {
            this._sourceStream = sourceStream;
            // Looping is on from the start; set EnableLooping to false to play the source once.
            this._enableLooping = true;
        }

        public bool EnableLooping
        {
            get => _enableLooping;
            set => _enableLooping = value;
        }

        public override WaveFormat WaveFormat => _sourceStream.WaveFormat;

        /// <summary>
        /// Length is one pass of the source, so a looping stream never reaches it through Position.
        /// </summary>
        public override long Length => _sourceStream.Length;

        public override long Position
        {
            get => _sourceStream.Position;
            set => _sourceStream.Position = value;
        }

        /// <summary>
        /// Loops on the source until count bytes are read. Example: a 1000-byte source at position
        /// 900 with count 300 first reads 100 bytes, then gets 0. Position is 1000, so it rewinds
        /// to 0 and reads the last 200, returning 300.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int totalBytesRead = 0;

            while (totalBytesRead < count)
            {
                int bytesRead = _sourceStream.Read(buffer, offset + totalBytesRead, count - totalBytesRead);
                if (bytesRead == 0)
                {
                    // A zero-byte read at position 0 means the source holds nothing, so stopping
                    // here keeps an empty source from spinning forever.
                    if (_sourceStream.Position == 0 || !_enableLooping)
                    {
                        break;
                    }

                    // Loop
                    _sourceStream.Position = 0;
                }
                totalBytesRead += bytesRead;
            }

            return totalBytesRead;
        }
    }
    public class RecordPage : UserControl
    {
        /// <summary>
        /// Reads and writes the PublicRecordFolder and RecordFolder options for this page.
        /// </summary>
        private readonly OptionManager optionManager;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.PictureBox pictureBoxImagePath;
        private System.Windows.Forms.Label labelRecordFolder;
        private System.Windows.Forms.NumericUpDown numericUpDownISO;
        private System.Windows.Forms.Label labelImagePath;
        private System.Windows.Forms.CheckBox checkBoxRecordMicrophone;
        private System.Windows.Forms.Label labelExposureTime;
        private System.Windows.Forms.Label labelISO;
        private System.Windows.Forms.CheckBox checkBoxRecordPublicDefaultPath;
        private System.Windows.Forms.PictureBox pictureBoxSoundSettings;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Label labelSoundSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Panel panelTopLine;
        private GreenButton buttonConfigueDefault;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Panel panelBottomLine;

        /// <summary>
        /// InitializeComponent must come first, because the labels and buttons are null until it
        /// creates them. The Lang lookups then overwrite the designer's English text.
        /// </summary>
        public RecordPage()
        {
            try
            {
                InitializeComponent();

                optionManager = new OptionManager();

                RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                labelImagePath.Text = Program.Lang("ImagePath") + " :";
                labelRecordFolder.Text = Program.Lang("RecordFolder");
                labelISO.Text = Program.Lang("ISO");
                labelExposureTime.Text = Program.Lang("ExposureTime");
                labelSoundSettings.Text = Program.Lang("SoundSettings") + " :";
                checkBoxRecordMicrophone.Text = Program.Lang("RecordMicrophone");
                buttonConfigueDefault.Text = Program.Lang("Default");
                buttonApply.Text = Program.Lang("Apply");
                checkBoxRecordPublicDefaultPath.Text = Program.Lang("SetthedefaultrecordpathforPublicClient");
            }
            catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(false); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Runs on Load, copies saved state into the controls, and does nothing to persist it.
        /// </summary>
        private void fillPageContent()
        {
            try
            {
                // When recording is possible, the camera controller is updated before the stored
                // values are shown.
                if (RecordController.RecordControllerInstance.canRecord)
                {
                    RecordController.RecordControllerInstance.ChangeCameraValue(true);
                }

                numericUpDownISO.Value = Convert.ToDecimal(Program.recorder.FPS);
                checkBoxRecordMicrophone.Checked = Program.recorder.recordMicrophone;
                // A missing or empty option leaves the box unchecked. SavePage stores
                // bool.ToString(), so "True" or "False" reads back. Any other text makes
                // Convert.ToBoolean throw into the catch below.
                string value = optionManager.GetOption(Options.PublicRecordFolder);
                if (!String.IsNullOrEmpty(value))
                {
                    checkBoxRecordPublicDefaultPath.Checked = Convert.ToBoolean(value);
                }
                else
                {
                    checkBoxRecordPublicDefaultPath.Checked = false;
                }
                textBoxFolder.Text = optionManager.GetOption(Options.RecordFolder);
            }
            catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(false); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Assumes the page's direct parent is a Form; any other parent makes the cast throw, which
        /// HandleException receives.
        /// </summary>
        private void ClosePage(object sender, EventArgs e)
        {
            try
            {
                ((Form)Parent).Close();
            }
            catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(false); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Saves the FPS and microphone values, then the public flag, then checks the folder, then
        /// saves the folder and closes.
        /// </summary>
        private void SavePage(object sender, EventArgs e)
        {

            try
            {
                // Convert.ToByte rounds the decimal and throws if it falls outside the byte
                // range.
                Program.recorder.FPS = Convert.ToByte(numericUpDownISO.Value);
                Program.recorder.recordMicrophone = checkBoxRecordMicrophone.Checked;
                // Config.cfg keeps them ([RecFPS], [RecMic]); the next start reads them back.
                Program.WriteConfigFile();
                bool recordPublic = checkBoxRecordPublicDefaultPath.Checked;
                optionManager.SaveOption(Options.PublicRecordFolder, recordPublic.ToString());
                // The flag is already stored at this point. If the folder does not exist,
                // DefaultPathException skips saving RecordFolder and closing, and reaches the
                // general catch.
                if (checkBoxRecordPublicDefaultPath.Checked)
                {
                    if (!System.IO.Directory.Exists(textBoxFolder.Text))
                    {
                        throw new DefaultPathException(Program.Lang("RecordPathError"));
                    }
                }
                optionManager.SaveOption(Options.RecordFolder, textBoxFolder.Text);
                ClosePage(null, EventArgs.Empty);
            }
            catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(false); }
            catch (InvalidUrlException) {
                // Shows the localized InvalidUrl message and leaves the page open.
                DialogResultCs result = MessageBoxEx.Show(Program.Lang("InvalidUrl"));
            }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Skipped in the designer, where Program and the option store are not set up.
                if (!DesignMode)
                {
                    fillPageContent();
                }
            }
            catch (System.Threading.ThreadAbortException) { Program.HandleThreadException(false); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        
        protected override void  Dispose(bool disposing)
        {
 	        if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page: a scrolling content panel fills the top and a 44-pixel button strip
        /// is docked at the bottom. Both buttons' Click events run SavePage, and Load runs
        /// Page_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelContent = new System.Windows.Forms.Panel();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.labelSoundSettings = new System.Windows.Forms.Label();
            this.pictureBoxSoundSettings = new System.Windows.Forms.PictureBox();
            this.checkBoxRecordPublicDefaultPath = new System.Windows.Forms.CheckBox();
            this.labelExposureTime = new System.Windows.Forms.Label();
            this.labelISO = new System.Windows.Forms.Label();
            this.checkBoxRecordMicrophone = new System.Windows.Forms.CheckBox();
            this.numericUpDownISO = new System.Windows.Forms.NumericUpDown();
            this.labelImagePath = new System.Windows.Forms.Label();
            this.pictureBoxImagePath = new System.Windows.Forms.PictureBox();
            this.labelRecordFolder = new System.Windows.Forms.Label();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.buttonConfigueDefault = new GreenButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.panelBottomLine = new System.Windows.Forms.Panel();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSoundSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownISO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagePath)).BeginInit();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Controls.Add(this.textBoxFolder);
            this.panelContent.Controls.Add(this.labelSoundSettings);
            this.panelContent.Controls.Add(this.pictureBoxSoundSettings);
            this.panelContent.Controls.Add(this.checkBoxRecordPublicDefaultPath);
            this.panelContent.Controls.Add(this.labelExposureTime);
            this.panelContent.Controls.Add(this.labelISO);
            this.panelContent.Controls.Add(this.checkBoxRecordMicrophone);
            this.panelContent.Controls.Add(this.numericUpDownISO);
            this.panelContent.Controls.Add(this.labelImagePath);
            this.panelContent.Controls.Add(this.pictureBoxImagePath);
            this.panelContent.Controls.Add(this.labelRecordFolder);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(480, 286);
            this.panelContent.TabIndex = 0;
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(170, 45);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxFolder.Size = new System.Drawing.Size(280, 22);
            this.textBoxFolder.TabIndex = 1;
            // 
            // labelSoundSettings
            // 
            this.labelSoundSettings.Location = new System.Drawing.Point(30, 175);
            this.labelSoundSettings.Name = "labelSoundSettings";
            this.labelSoundSettings.Size = new System.Drawing.Size(200, 22);
            this.labelSoundSettings.TabIndex = 6;
            this.labelSoundSettings.Text = "Sound settings :";
            this.labelSoundSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSoundSettings
            // 
            this.pictureBoxSoundSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSoundSettings.Image = Properties.Resources.SectionIcon;
            this.pictureBoxSoundSettings.Location = new System.Drawing.Point(10, 178);
            this.pictureBoxSoundSettings.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pictureBoxSoundSettings.Name = "pictureBoxSoundSettings";
            this.pictureBoxSoundSettings.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSoundSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSoundSettings.TabIndex = 9;
            this.pictureBoxSoundSettings.TabStop = false;
            // 
            // checkBoxRecordPublicDefaultPath
            // 
            this.checkBoxRecordPublicDefaultPath.Location = new System.Drawing.Point(30, 135);
            this.checkBoxRecordPublicDefaultPath.Name = "checkBoxRecordPublicDefaultPath";
            this.checkBoxRecordPublicDefaultPath.Size = new System.Drawing.Size(420, 22);
            this.checkBoxRecordPublicDefaultPath.TabIndex = 5;
            this.checkBoxRecordPublicDefaultPath.Text = "Set the default record path for the public client";
            this.checkBoxRecordPublicDefaultPath.UseVisualStyleBackColor = true;
            // 
            // labelExposureTime
            // 
            this.labelExposureTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExposureTime.Location = new System.Drawing.Point(30, 105);
            this.labelExposureTime.Name = "labelExposureTime";
            this.labelExposureTime.Size = new System.Drawing.Size(130, 22);
            this.labelExposureTime.TabIndex = 4;
            this.labelExposureTime.Text = "Exposure time";
            this.labelExposureTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelISO
            // 
            this.labelISO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelISO.Location = new System.Drawing.Point(30, 75);
            this.labelISO.Name = "labelISO";
            this.labelISO.Size = new System.Drawing.Size(130, 22);
            this.labelISO.TabIndex = 2;
            this.labelISO.Text = "ISO";
            this.labelISO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxRecordMicrophone
            // 
            this.checkBoxRecordMicrophone.Checked = true;
            this.checkBoxRecordMicrophone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecordMicrophone.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRecordMicrophone.Location = new System.Drawing.Point(30, 205);
            this.checkBoxRecordMicrophone.Name = "checkBoxRecordMicrophone";
            this.checkBoxRecordMicrophone.Size = new System.Drawing.Size(300, 22);
            this.checkBoxRecordMicrophone.TabIndex = 7;
            this.checkBoxRecordMicrophone.Text = "Record microphone";
            this.checkBoxRecordMicrophone.UseVisualStyleBackColor = true;
            // 
            // numericUpDownISO
            // 
            this.numericUpDownISO.DecimalPlaces = 0;
            this.numericUpDownISO.Location = new System.Drawing.Point(170, 75);
            this.numericUpDownISO.Name = "numericUpDownISO";
            this.numericUpDownISO.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownISO.TabIndex = 3;
            this.numericUpDownISO.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelImagePath
            // 
            this.labelImagePath.Location = new System.Drawing.Point(30, 15);
            this.labelImagePath.Name = "labelImagePath";
            this.labelImagePath.Size = new System.Drawing.Size(200, 22);
            this.labelImagePath.TabIndex = 8;
            this.labelImagePath.Text = "Image path :";
            this.labelImagePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxImagePath
            // 
            this.pictureBoxImagePath.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxImagePath.Image = Properties.Resources.SectionIcon;
            this.pictureBoxImagePath.Location = new System.Drawing.Point(10, 18);
            this.pictureBoxImagePath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pictureBoxImagePath.Name = "pictureBoxImagePath";
            this.pictureBoxImagePath.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxImagePath.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImagePath.TabIndex = 10;
            this.pictureBoxImagePath.TabStop = false;
            // 
            // labelRecordFolder
            // 
            this.labelRecordFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecordFolder.Location = new System.Drawing.Point(30, 45);
            this.labelRecordFolder.Name = "labelRecordFolder";
            this.labelRecordFolder.Size = new System.Drawing.Size(130, 22);
            this.labelRecordFolder.TabIndex = 0;
            this.labelRecordFolder.Text = "Record folder";
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.ColumnCount = 5;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelButtons.Controls.Add(this.panelTopLine, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonConfigueDefault, 1, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonApply, 2, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.panelBottomLine, 0, 4);
            this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(0, 286);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanelButtons.RowCount = 5;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(480, 44);
            this.tableLayoutPanelButtons.TabIndex = 1;
            // 
            // panelTopLine
            // 
            this.panelTopLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.tableLayoutPanelButtons.SetColumnSpan(this.panelTopLine, 5);
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopLine.Location = new System.Drawing.Point(0, 0);
            this.panelTopLine.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(480, 1);
            this.panelTopLine.TabIndex = 0;
            // 
            // buttonConfigueDefault
            // 
            this.buttonConfigueDefault.BackColor = Properties.Settings.Default.GreenButtonColor;
            this.buttonConfigueDefault.BorderRadius = 5;
            this.buttonConfigueDefault.CornerSmoothness = ((uint)(10u));
            this.buttonConfigueDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonConfigueDefault.FlatAppearance.BorderSize = 1;
            this.buttonConfigueDefault.FlatAppearance.BorderColor = Properties.Settings.Default.GreenButtonBorderColor;
            this.buttonConfigueDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConfigueDefault.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConfigueDefault.ForeColor = System.Drawing.Color.White;
            this.buttonConfigueDefault.Location = new System.Drawing.Point(250, 7);
            this.buttonConfigueDefault.Margin = new System.Windows.Forms.Padding(0);
            this.buttonConfigueDefault.Name = "buttonConfigueDefault";
            this.buttonConfigueDefault.Size = new System.Drawing.Size(110, 30);
            this.buttonConfigueDefault.TabIndex = 1;
            this.buttonConfigueDefault.Text = Program.Lang("Default");
            this.buttonConfigueDefault.UseVisualStyleBackColor = false;
            this.buttonConfigueDefault.Click += new System.EventHandler(this.SavePage);
            // 
            // buttonApply
            // 
            this.buttonApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.buttonApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonApply.FlatAppearance.BorderSize = 1;
            this.buttonApply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApply.ForeColor = System.Drawing.Color.White;
            this.buttonApply.Location = new System.Drawing.Point(360, 7);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(110, 30);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.SavePage);
            // 
            // panelBottomLine
            // 
            this.panelBottomLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.tableLayoutPanelButtons.SetColumnSpan(this.panelBottomLine, 5);
            this.panelBottomLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomLine.Location = new System.Drawing.Point(0, 43);
            this.panelBottomLine.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomLine.Name = "panelBottomLine";
            this.panelBottomLine.Size = new System.Drawing.Size(480, 1);
            this.panelBottomLine.TabIndex = 3;
            // 
            // RecordPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Properties.Settings.Default.PageTextColor;
            this.Name = "RecordPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(480, 330);
            this.Load += new System.EventHandler(this.Page_Load);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSoundSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownISO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImagePath)).EndInit();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
