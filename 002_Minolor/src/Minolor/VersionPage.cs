/*
 * A first-run page that shows localized version, date and agreement text and lets the user edit
 * the production server address kept in the executable's appSettings. The constructor fills the
 * labels and pre-fills the address box from configuration. The Next and Upgrade buttons both go
 * through WritePathToAppConfig, which saves the box's text and then closes the host form. Upgrade
 * then calls AutoUpdater.AutoUpdatingRequested. Each handler catches its own exceptions, so a
 * failed save is only logged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Minolor.Infrastructure.Log;
using Minolor.Business;
using System.Configuration;

namespace Minolor
{
    /// <summary>
    /// Displayed for the first-time users of Minolor. This page makes sure that certain settings such as
    /// the Minolor space are set correctly for the client.
    /// </summary>
    public class VersionPage : UserControl
    {
        public VersionPage()
        {
            try
            {
                // Must run before the label assignments below, because it creates every control
                // they write to.
                InitializeComponent();

                _TopLabel.Text = Program.Lang("SOFTWARE_ALPHA");
                _okButton.Text = Program.Lang("UPGRADE");
                _OkButton3.Text = Program.Lang("OK");
                _MessageLabel.Text = StringUtils.ReplaceParametersInString(Program.Lang("FIRST_MESSAGE"), Literals.MINOLOR_PRODUCTION_URL);
                _VersionLabel.Text = StringUtils.AppendParamsInString(Program.Lang("VERSION_NUMBER"), Literals.VERSION_NUMBER, LocalizationUtils.GetVersionNumber());
                DateTime updateDate = LocalizationUtils.ParseLocalizedDateValue(Literals.VERSION_DATE);
                _VersionDateLabel.Text = StringUtils.AppendParamsInString(Program.Lang("VERSION_DATE"), Literals.VERSION_NUMBER, LocalizationUtils.ConvertDateToLocal(ref updateDate));
                _AgreementTextLabel.Text = StringUtils.ReplaceParametersInString(Program.Lang("IN_ORDER_TO_USE"), Literals.VERSION_NUMBER);
                Label agreementLabel = _AgreementTextLabel;
                // A second substitution fills the placeholder left in the agreement text, using
                // the default terms URL when AppGlobals.TermsUrl is null.
                agreementLabel.Text = StringUtils.ReplaceParametersInString(agreementLabel.Text, AppGlobals.TermsUrl ?? Literals.DEFAULT_TERMS_URL);
                // The upgrade button is shown only when AppGlobals.IsLatestVersion is false.
                _okButton.Visible = !AppGlobals.IsLatestVersion;
                // Overrides the fixed RightToLeft.Yes that InitializeComponent sets on the page.
                RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;

                // Setting Minolor production URL
                string currentValue = ConfigurationManager.AppSettings[Literals.MINOLOR_PRODUCTION_URL];

                if (!String.IsNullOrEmpty(currentValue))
                {
                    if (currentValue.Contains(Literals.HTTP_START))
                    {
                        var val = currentValue.Split(new char[] { '/' });
                        _URLInputTextBox.Text = val[2];
                    }
                    else
                    {
                        _URLInputTextBox.Text = currentValue;
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Cancels a pending abort so the UI thread keeps running.
                Thread.ResetAbort();
            }
            catch (System.Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.FindForm().Close();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (System.Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void UpgradeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The save runs, and closes the form, before the updater is called. Save errors
                // are logged inside, so the updater is called even if the save fails.
                WritePathToAppConfig();
                AutoUpdater.AutoUpdatingRequested(false, "", "", "");
            }
            catch (System.Threading.ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (System.Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                WritePathToAppConfig();
            }
            catch (System.Exception ex)
            {
                LogManager.LogException(ex);
            }
        }

        private void WritePathToAppConfig()
        {
            try
            {
                Configuration theConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // If the key is missing from appSettings, the indexer yields null and this throws.
                // The catch below only logs it.
                theConfig.AppSettings.Settings[Literals.MINOLOR_PRODUCTION_URL].Value = _URLInputTextBox.Text;
                theConfig.Save(ConfigurationSaveMode.Modified);
                // Without the refresh, later ConfigurationManager.AppSettings reads would still
                // return the cached old value.
                ConfigurationManager.RefreshSection(theConfig.AppSettings.SectionInformation.Name);
                // Closes the form through the OK handler, so every successful save also closes the
                // page.
                CancelButton_Click(null, EventArgs.Empty);

            }
            catch (Exception ex)
            {
                LogManager.LogException(ex);
            }
        }

        protected override void Dispose(bool disposing)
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
        /// Builds the layout. The constructor later replaces most label and button texts with
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            _MainPanel = new Panel();
            _MessageLabel = new Label();
            _URLInputTextBox = new TextBox();
            _AgreementTextLabel = new Label();
            _VersionDateLabel = new Label();
            _VersionLabel = new Label();
            _okButton = new GreenButton();
            _pictureBox1 = new PictureBox();
            _TopLabel = new Label();
            _TableLayoutPanel = new TableLayoutPanel();
            _ButtonsPanel = new Panel();
            _OkButton2 = new GreenButton();
            _OkButton3 = new Button();
            _URLPanel = new Panel();
            _MainPanel.SuspendLayout();
            ((ISupportInitialize)_pictureBox1).BeginInit();
            _TableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // MainPanel
            // 
            _MainPanel.AutoScroll = true;
            _MainPanel.Controls.Add(_URLInputTextBox);
            _MainPanel.Controls.Add(_MessageLabel);
            _MainPanel.Controls.Add(_AgreementTextLabel);
            _MainPanel.Controls.Add(_VersionDateLabel);
            _MainPanel.Controls.Add(_VersionLabel);
            _MainPanel.Controls.Add(_okButton);
            _MainPanel.Controls.Add(_pictureBox1);
            _MainPanel.Controls.Add(_TopLabel);
            _MainPanel.Dock = DockStyle.Fill;
            _MainPanel.Location = new Point(0, 0);
            _MainPanel.Name = "_MainPanel";
            _MainPanel.Size = new Size(561, 448);
            _MainPanel.TabIndex = 0;
            // 
            // _MessageLabel
            // 
            _MessageLabel.Location = new Point(10, 52);
            _MessageLabel.Name = "_MessageLabel";
            _MessageLabel.Size = new Size(490, 104);
            _MessageLabel.TabIndex = 2;
            // 
            // URLInputTextBox
            // 
            _URLInputTextBox.Location = new Point(47, 253);
            _URLInputTextBox.Name = "_URLInputTextBox";
            _URLInputTextBox.RightToLeft = RightToLeft.No;
            _URLInputTextBox.Size = new Size(485, 36);
            _URLInputTextBox.TabIndex = 26;
            // 
            // AgreementTextLabel
            // 
            _AgreementTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _AgreementTextLabel.Location = new Point(28, 370);
            _AgreementTextLabel.Name = "_AgreementTextLabel";
            _AgreementTextLabel.Size = new Size(490, 52);
            _AgreementTextLabel.TabIndex = 7000;
            // 
            // VersionDateLabel
            // 
            _VersionDateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _VersionDateLabel.Location = new Point(28, 208);
            _VersionDateLabel.Name = "_VersionDateLabel";
            _VersionDateLabel.Size = new Size(499, 52);
            _VersionDateLabel.TabIndex = 7001;
            // 
            // VersionLabel
            // 
            _VersionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _VersionLabel.Location = new Point(28, 156);
            _VersionLabel.Name = "_VersionLabel";
            _VersionLabel.Size = new Size(499, 52);
            _VersionLabel.TabIndex = 7001;
            // 
            // okButton
            // 
            _okButton.BackgroundImage = ResourceImages.PopupButtons;
            _okButton.BackgroundImageLayout = ImageLayout.Stretch;
            _okButton.DownColor = ColorUtils.FromRGB(66, 139, 202);
            _okButton.DownColor2 = ColorUtils.White;
            _okButton.FlatAppearance.BorderSize = 0;
            _okButton.FlatAppearance.BorderColor = ColorUtils.White;
            _okButton.FlatAppearance.MouseOverBackColor = ColorUtils.White;
            _okButton.FlatStyle = FlatStyle.Flat;
            _okButton.Font = FontUtils.CreateFont(Literals.FONT_NAME, 10F, FontStyle.Bold);
            _okButton.ForeColor = ColorUtils.White;
            _okButton.Location = new Point(353, 0);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(125, 44);
            _okButton.TabIndex = 0;
            _okButton.Text = "UPGRADE";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += new EventHandler(UpgradeButton_Click);
            // 
            // pictureBox1
            // 
            _pictureBox1.BackColor = Color.Transparent;
            _pictureBox1.Image = ResourceImages.Logo2;
            _pictureBox1.Location = new Point(282, 13);
            _pictureBox1.Margin = new Padding(23, 28, 3, 3);
            _pictureBox1.Name = "_pictureBox1";
            _pictureBox1.Size = new Size(104, 36);
            _pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            _pictureBox1.TabIndex = 6;
            _pictureBox1.TabStop = false;
            // 
            // TopLabel
            // 
            _TopLabel.Font = new Font(Literals.FONT_NAME, 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _TopLabel.Location = new Point(4, 4);
            _TopLabel.Name = "_TopLabel";
            _TopLabel.Size = new Size(553, 37);
            _TopLabel.TabIndex = 3;
            _TopLabel.Text = "Alpha !!Software!!";
            // 
            // TableLayoutPanel
            // 
            _TableLayoutPanel.ColumnCount = 2;
            _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.Controls.Add(_ButtonsPanel, 0, 1);
            _TableLayoutPanel.Controls.Add(_OkButton2, 1, 0);
            _TableLayoutPanel.Controls.Add(_OkButton3, 0, 0);
            _TableLayoutPanel.Controls.Add(_URLPanel, 1, 1);
            _TableLayoutPanel.Dock = DockStyle.Bottom;
            _TableLayoutPanel.Location = new Point(0, 400);
            _TableLayoutPanel.Name = "_TableLayoutPanel";
            _TableLayoutPanel.RightToLeft = RightToLeft.Yes;
            _TableLayoutPanel.RowCount = 2;
            _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _TableLayoutPanel.Size = new Size(561, 48);
            _TableLayoutPanel.TabIndex = 4;
            // 
            // _ButtonsPanel
            // 
            _ButtonsPanel.BackColor = ColorUtils.FromRGB(243, 243, 243);
            _TableLayoutPanel.SetColumnSpan(_ButtonsPanel, 2);
            _ButtonsPanel.Dock = DockStyle.Fill;
            _ButtonsPanel.Location = new Point(3, 23);
            _ButtonsPanel.Margin = new Padding(0);
            _ButtonsPanel.Name = "_ButtonsPanel";
            _ButtonsPanel.Size = new Size(555, 56);
            _ButtonsPanel.TabIndex = 6000;
            // 
            // OkButton2
            // 
            _OkButton2.BackgroundImage = ResourceImages.PopupButtons;
            _OkButton2.DownColor = ColorUtils.FromRGB(92, 184, 92);
            _OkButton2.DownColor2 = ColorUtils.White;
            _OkButton2.Dock = DockStyle.Fill;
            _OkButton2.FlatAppearance.BorderSize = 0;
            _OkButton2.FlatAppearance.MouseOverBackColor = ResourceImages.ButtonHoverColor;
            _OkButton2.FlatStyle = FlatStyle.Flat;
            _OkButton2.Font = FontUtils.CreateFont(Literals.FONT_NAME, 10F, FontStyle.Bold);
            _OkButton2.ForeColor = ColorUtils.White;
            _OkButton2.Location = new Point(-11, 17);
            _OkButton2.Margin = new Padding(0);
            _OkButton2.Name = "_OkButton2";
            _OkButton2.Size = new Size(100, 36);
            _OkButton2.TabIndex = 1000;
            _OkButton2.Text = Program.Lang("NEXT");
            _OkButton2.UseVisualStyleBackColor = true;
            _OkButton2.Click += new EventHandler(NextButton_Click);
            // 
            // OkButton3
            // 
            _OkButton3.BackColor = ColorUtils.FromRGB(92, 184, 92);
            _OkButton3.Dock = DockStyle.Fill;
            _OkButton3.FlatAppearance.BorderSize = 0;
            _OkButton3.FlatAppearance.MouseOverBackColor = ColorUtils.FromRGB(92, 184, 92);
            _OkButton3.FlatStyle = FlatStyle.Flat;
            _OkButton3.Font = new Font(Literals.FONT_NAME, 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _OkButton3.ForeColor = ColorUtils.White;
            _OkButton3.Location = new Point(-11, 17);
            _OkButton3.Margin = new Padding(0);
            _OkButton3.Name = "_OkButton3";
            _OkButton3.Size = new Size(100, 36);
            _OkButton3.TabIndex = 1000;
            _OkButton3.Text = "OK";
            _OkButton3.UseVisualStyleBackColor = false;
            _OkButton3.Click += new EventHandler(CancelButton_Click);
            // 
            // URLPanel
            // 
            _URLPanel.BackColor = ColorUtils.FromRGB(243, 243, 243);
            _TableLayoutPanel.SetColumnSpan(_URLPanel, 2);
            _URLPanel.Dock = DockStyle.Fill;
            _URLPanel.Location = new Point(0, 0);
            _URLPanel.Margin = new Padding(0);
            _URLPanel.Name = "_URLPanel";
            _URLPanel.Size = new Size(460, 56);
            _URLPanel.TabIndex = 0;
            // 
            // VersionPage
            // 
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = ColorUtils.FromRGB(255, 255, 255);
            Controls.Add(_MainPanel);
            Controls.Add(_TableLayoutPanel);
            Font = new Font(Literals.FONT_NAME, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = ResourceImages.TextColor;
            Name = "VersionPage";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(561, 448);
            _MainPanel.ResumeLayout(false);
            _MainPanel.PerformLayout();
            ((ISupportInitialize)_pictureBox1).EndInit();
            _TableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);


        }


        private IContainer components;  // Holds all components for this page
        private Panel _MainPanel;
        private PictureBox _pictureBox1;
        private Label _TopLabel, _MessageLabel, _AgreementTextLabel, _VersionLabel, _VersionDateLabel;
        private TableLayoutPanel _TableLayoutPanel;
        private Panel _ButtonsPanel;
        /// <summary>
        /// The upgrade button, which is wired to UpgradeButton_Click.
        /// </summary>
        private GreenButton _okButton;
        private Button _OkButton3;
        /// <summary>
        /// Holds the host, or the full setting, that WritePathToAppConfig saves.
        /// </summary>
        private TextBox _URLInputTextBox;
        private Panel _URLPanel;
        private GreenButton _OkButton2;
    }
}
