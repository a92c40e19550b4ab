namespace Minolor
{
    partial class RoomSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnRoomRecording = new System.Windows.Forms.Button();
            this.btnWebURLOpen = new System.Windows.Forms.Button();
            this.groupBoxRoomPIN = new System.Windows.Forms.GroupBox();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.buttonOk = new GreenButton();
            this.lblExtensionPin = new System.Windows.Forms.Label();
            this.lblRoomPIN = new System.Windows.Forms.Label();
            this.txtMeetingNameWithPrefix = new System.Windows.Forms.TextBox();
            this.txtMeetingName = new System.Windows.Forms.TextBox();
            this.groupBoxVidyoSetting = new System.Windows.Forms.GroupBox();
            this.btnWebcastURLDiabled = new System.Windows.Forms.Button();
            this.btnStopRecording = new System.Windows.Forms.Button();
            this.btnRecordsList = new GreenButton();
            this.lblRoomURL = new System.Windows.Forms.Label();
            this.txt_RoomURL = new System.Windows.Forms.TextBox();
            this.btnRecordMeeting = new GreenButton();
            this.lblRecorderPrefix = new System.Windows.Forms.Label();
            this.recordingPrefixesComboBox = new System.Windows.Forms.ComboBox();
            this.btnPortalSetting = new System.Windows.Forms.Button();
            this.buttonCancel = new GreenButton();
            this.lblWebcast = new System.Windows.Forms.Label();
            this.txtWebcastURL = new System.Windows.Forms.TextBox();
            this.panelMain.SuspendLayout();
            this.groupBoxRoomPIN.SuspendLayout();
            this.groupBoxVidyoSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.btnRoomRecording);
            this.panelMain.Controls.Add(this.btnWebURLOpen);
            this.panelMain.Controls.Add(this.groupBoxRoomPIN);
            this.panelMain.Controls.Add(this.groupBoxVidyoSetting);
            this.panelMain.Controls.Add(this.btnPortalSetting);
            this.panelMain.Controls.Add(this.buttonCancel);
            this.panelMain.Controls.Add(this.lblWebcast);
            this.panelMain.Controls.Add(this.txtWebcastURL);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(520, 430);
            this.panelMain.TabIndex = 0;
            // 
            // btnRoomRecording
            // 
            this.btnRoomRecording.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btnRoomRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRoomRecording.FlatAppearance.BorderSize = 0;
            this.btnRoomRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomRecording.ForeColor = System.Drawing.Color.White;
            this.btnRoomRecording.Location = new System.Drawing.Point(20, 385);
            this.btnRoomRecording.Name = "btnRoomRecording";
            this.btnRoomRecording.Size = new System.Drawing.Size(150, 32);
            this.btnRoomRecording.TabIndex = 4;
            this.btnRoomRecording.Text = "";
            this.btnRoomRecording.UseVisualStyleBackColor = false;
            this.btnRoomRecording.Click += new System.EventHandler(this.btnRoomRecording_Click);
            // 
            // btnWebURLOpen
            // 
            this.btnWebURLOpen.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btnWebURLOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWebURLOpen.Enabled = false;
            this.btnWebURLOpen.FlatAppearance.BorderSize = 0;
            this.btnWebURLOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebURLOpen.ForeColor = System.Drawing.Color.White;
            this.btnWebURLOpen.Location = new System.Drawing.Point(400, 18);
            this.btnWebURLOpen.Name = "btnWebURLOpen";
            this.btnWebURLOpen.Size = new System.Drawing.Size(100, 26);
            this.btnWebURLOpen.TabIndex = 7;
            this.btnWebURLOpen.Text = "";
            this.btnWebURLOpen.UseVisualStyleBackColor = false;
            this.btnWebURLOpen.Click += new System.EventHandler(this.btn_PortalSetting_Click_1);
            // 
            // groupBoxRoomPIN
            // 
            this.groupBoxRoomPIN.Controls.Add(this.lblErrorMessage);
            this.groupBoxRoomPIN.Controls.Add(this.buttonOk);
            this.groupBoxRoomPIN.Controls.Add(this.lblExtensionPin);
            this.groupBoxRoomPIN.Controls.Add(this.lblRoomPIN);
            this.groupBoxRoomPIN.Controls.Add(this.txtMeetingNameWithPrefix);
            this.groupBoxRoomPIN.Controls.Add(this.txtMeetingName);
            this.groupBoxRoomPIN.Location = new System.Drawing.Point(20, 60);
            this.groupBoxRoomPIN.Name = "groupBoxRoomPIN";
            this.groupBoxRoomPIN.Size = new System.Drawing.Size(480, 120);
            this.groupBoxRoomPIN.TabIndex = 2;
            this.groupBoxRoomPIN.TabStop = false;
            this.groupBoxRoomPIN.Text = "";
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(15, 90);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(450, 20);
            this.lblErrorMessage.TabIndex = 5;
            this.lblErrorMessage.Text = "";
            this.lblErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorMessage.Visible = false;
            // 
            // buttonOk
            // 
            this.buttonOk.ButtonColor = (uint)ThemeManager.CurrentTheme.MainColor.ToArgb();
            this.buttonOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOk.CornerRadius = 10;
            this.buttonOk.ColorArgb = ((uint)(0U));
            this.buttonOk.FlatAppearance.BorderSize = 0;
            this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonOk.ForeColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(380, 50);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 30);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // lblExtensionPin
            // 
            this.lblExtensionPin.Location = new System.Drawing.Point(15, 58);
            this.lblExtensionPin.Name = "lblExtensionPin";
            this.lblExtensionPin.Size = new System.Drawing.Size(110, 20);
            this.lblExtensionPin.TabIndex = 2;
            this.lblExtensionPin.Text = "";
            this.lblExtensionPin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoomPIN
            // 
            this.lblRoomPIN.Location = new System.Drawing.Point(15, 28);
            this.lblRoomPIN.Name = "lblRoomPIN";
            this.lblRoomPIN.Size = new System.Drawing.Size(110, 20);
            this.lblRoomPIN.TabIndex = 0;
            this.lblRoomPIN.Text = "";
            // 
            // txtMeetingNameWithPrefix
            // 
            this.txtMeetingNameWithPrefix.Location = new System.Drawing.Point(135, 58);
            this.txtMeetingNameWithPrefix.Name = "txtMeetingNameWithPrefix";
            this.txtMeetingNameWithPrefix.PasswordChar = '*';
            this.txtMeetingNameWithPrefix.Size = new System.Drawing.Size(220, 21);
            this.txtMeetingNameWithPrefix.TabIndex = 3;
            this.txtMeetingNameWithPrefix.UseSystemPasswordChar = true;
            // 
            // txtMeetingName
            // 
            this.txtMeetingName.Location = new System.Drawing.Point(135, 28);
            this.txtMeetingName.Name = "txtMeetingName";
            this.txtMeetingName.PasswordChar = '*';
            this.txtMeetingName.Size = new System.Drawing.Size(220, 21);
            this.txtMeetingName.TabIndex = 1;
            this.txtMeetingName.UseSystemPasswordChar = true;
            // 
            // groupBoxVidyoSetting
            // 
            this.groupBoxVidyoSetting.Controls.Add(this.btnWebcastURLDiabled);
            this.groupBoxVidyoSetting.Controls.Add(this.btnStopRecording);
            this.groupBoxVidyoSetting.Controls.Add(this.btnRecordsList);
            this.groupBoxVidyoSetting.Controls.Add(this.lblRoomURL);
            this.groupBoxVidyoSetting.Controls.Add(this.txt_RoomURL);
            this.groupBoxVidyoSetting.Controls.Add(this.btnRecordMeeting);
            this.groupBoxVidyoSetting.Controls.Add(this.lblRecorderPrefix);
            this.groupBoxVidyoSetting.Controls.Add(this.recordingPrefixesComboBox);
            this.groupBoxVidyoSetting.Enabled = false;
            this.groupBoxVidyoSetting.Location = new System.Drawing.Point(20, 190);
            this.groupBoxVidyoSetting.Name = "groupBoxVidyoSetting";
            this.groupBoxVidyoSetting.Size = new System.Drawing.Size(480, 185);
            this.groupBoxVidyoSetting.TabIndex = 3;
            this.groupBoxVidyoSetting.TabStop = false;
            this.groupBoxVidyoSetting.Text = "";
            // 
            // btnWebcastURLDiabled
            // 
            this.btnWebcastURLDiabled.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btnWebcastURLDiabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWebcastURLDiabled.Enabled = false;
            this.btnWebcastURLDiabled.FlatAppearance.BorderSize = 0;
            this.btnWebcastURLDiabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebcastURLDiabled.ForeColor = System.Drawing.Color.White;
            this.btnWebcastURLDiabled.Location = new System.Drawing.Point(370, 106);
            this.btnWebcastURLDiabled.Name = "btnWebcastURLDiabled";
            this.btnWebcastURLDiabled.Size = new System.Drawing.Size(95, 28);
            this.btnWebcastURLDiabled.TabIndex = 7;
            this.btnWebcastURLDiabled.Text = "";
            this.btnWebcastURLDiabled.UseVisualStyleBackColor = false;
            this.btnWebcastURLDiabled.Click += new System.EventHandler(this.btnWebcastURLDiabled_Click);
            // 
            // btnStopRecording
            // 
            this.btnStopRecording.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btnStopRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStopRecording.FlatAppearance.BorderSize = 0;
            this.btnStopRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopRecording.ForeColor = System.Drawing.Color.White;
            this.btnStopRecording.Location = new System.Drawing.Point(135, 65);
            this.btnStopRecording.Name = "btnStopRecording";
            this.btnStopRecording.Size = new System.Drawing.Size(150, 28);
            this.btnStopRecording.TabIndex = 3;
            this.btnStopRecording.Text = "";
            this.btnStopRecording.UseVisualStyleBackColor = false;
            this.btnStopRecording.Click += new System.EventHandler(this.StopRecording);
            // 
            // btnRecordsList
            // 
            this.btnRecordsList.ButtonColor = (uint)ThemeManager.CurrentTheme.MainColor.ToArgb();
            this.btnRecordsList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecordsList.CornerRadius = 10;
            this.btnRecordsList.ColorArgb = ((uint)(0U));
            this.btnRecordsList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecordsList.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRecordsList.ForeColor = System.Drawing.Color.White;
            this.btnRecordsList.Location = new System.Drawing.Point(370, 65);
            this.btnRecordsList.Name = "btnRecordsList";
            this.btnRecordsList.Size = new System.Drawing.Size(95, 30);
            this.btnRecordsList.TabIndex = 4;
            this.btnRecordsList.Text = "";
            this.btnRecordsList.UseVisualStyleBackColor = false;
            this.btnRecordsList.Click += new System.EventHandler(this.btnRecordsList_Click);
            // 
            // lblRoomURL
            // 
            this.lblRoomURL.Location = new System.Drawing.Point(15, 110);
            this.lblRoomURL.Name = "lblRoomURL";
            this.lblRoomURL.Size = new System.Drawing.Size(110, 20);
            this.lblRoomURL.TabIndex = 5;
            this.lblRoomURL.Text = "";
            this.lblRoomURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_RoomURL
            // 
            this.txt_RoomURL.Location = new System.Drawing.Point(135, 110);
            this.txt_RoomURL.Name = "txt_RoomURL";
            this.txt_RoomURL.ReadOnly = true;
            this.txt_RoomURL.Size = new System.Drawing.Size(220, 21);
            this.txt_RoomURL.TabIndex = 6;
            this.txt_RoomURL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HideErrorMesssageForLosingFocus);
            this.txt_RoomURL.Enter += new System.EventHandler(this.HideErrorMessageForTakingFocus);
            // 
            // btnRecordMeeting
            // 
            this.btnRecordMeeting.ButtonColor = (uint)ThemeManager.CurrentTheme.MainColor.ToArgb();
            this.btnRecordMeeting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecordMeeting.CornerRadius = 10;
            this.btnRecordMeeting.ColorArgb = ((uint)(0U));
            this.btnRecordMeeting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecordMeeting.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRecordMeeting.ForeColor = System.Drawing.Color.White;
            this.btnRecordMeeting.Location = new System.Drawing.Point(370, 25);
            this.btnRecordMeeting.Name = "btnRecordMeeting";
            this.btnRecordMeeting.Size = new System.Drawing.Size(95, 30);
            this.btnRecordMeeting.TabIndex = 2;
            this.btnRecordMeeting.Text = "";
            this.btnRecordMeeting.UseVisualStyleBackColor = false;
            this.btnRecordMeeting.Click += new System.EventHandler(this.btnRecordMeeting_Click);
            // 
            // lblRecorderPrefix
            // 
            this.lblRecorderPrefix.Location = new System.Drawing.Point(15, 30);
            this.lblRecorderPrefix.Name = "lblRecorderPrefix";
            this.lblRecorderPrefix.Size = new System.Drawing.Size(110, 20);
            this.lblRecorderPrefix.TabIndex = 0;
            this.lblRecorderPrefix.Text = "";
            this.lblRecorderPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // recordingPrefixesComboBox
            // 
            this.recordingPrefixesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recordingPrefixesComboBox.FormattingEnabled = true;
            this.recordingPrefixesComboBox.Location = new System.Drawing.Point(135, 28);
            this.recordingPrefixesComboBox.Name = "recordingPrefixesComboBox";
            this.recordingPrefixesComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.recordingPrefixesComboBox.Size = new System.Drawing.Size(220, 21);
            this.recordingPrefixesComboBox.TabIndex = 1;
            // 
            // btnPortalSetting
            // 
            this.btnPortalSetting.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btnPortalSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPortalSetting.Enabled = false;
            this.btnPortalSetting.FlatAppearance.BorderSize = 0;
            this.btnPortalSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPortalSetting.ForeColor = System.Drawing.Color.White;
            this.btnPortalSetting.Location = new System.Drawing.Point(180, 385);
            this.btnPortalSetting.Name = "btnPortalSetting";
            this.btnPortalSetting.Size = new System.Drawing.Size(150, 32);
            this.btnPortalSetting.TabIndex = 5;
            this.btnPortalSetting.Text = "";
            this.btnPortalSetting.UseVisualStyleBackColor = false;
            this.btnPortalSetting.Click += new System.EventHandler(this.LoadPortalSettingInformation);
            // 
            // buttonCancel
            // 
            this.buttonCancel.ButtonColor = (uint)ThemeManager.CurrentTheme.MainColor.ToArgb();
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancel.CornerRadius = 10;
            this.buttonCancel.ColorArgb = ((uint)(0U));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(400, 385);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 32);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lblWebcast
            // 
            this.lblWebcast.Enabled = false;
            this.lblWebcast.Location = new System.Drawing.Point(20, 22);
            this.lblWebcast.Name = "lblWebcast";
            this.lblWebcast.Size = new System.Drawing.Size(110, 20);
            this.lblWebcast.TabIndex = 0;
            this.lblWebcast.Text = "";
            this.lblWebcast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWebcastURL
            // 
            this.txtWebcastURL.Enabled = false;
            this.txtWebcastURL.Location = new System.Drawing.Point(135, 20);
            this.txtWebcastURL.Name = "txtWebcastURL";
            this.txtWebcastURL.ReadOnly = true;
            this.txtWebcastURL.Size = new System.Drawing.Size(255, 21);
            this.txtWebcastURL.TabIndex = 1;
            this.txtWebcastURL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HideErrorMesssageForLosingFocus);
            this.txtWebcastURL.Enter += new System.EventHandler(this.HideErrorMessageForTakingFocus);
            // 
            // RoomSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(520, 493);
            this.ControlBox = false;
            this.Controls.Add(this.panelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "RoomSettingsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.groupBoxRoomPIN.ResumeLayout(false);
            this.groupBoxRoomPIN.PerformLayout();
            this.groupBoxVidyoSetting.ResumeLayout(false);
            this.groupBoxVidyoSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private GreenButton buttonCancel;
        private System.Windows.Forms.Label lblWebcast;
        private System.Windows.Forms.TextBox txtWebcastURL;
        private System.Windows.Forms.Button btnPortalSetting;
        private System.Windows.Forms.GroupBox groupBoxVidyoSetting;
        private System.Windows.Forms.Label lblRecorderPrefix;
        private GreenButton btnRecordMeeting;
        private System.Windows.Forms.Label lblRoomURL;
        private System.Windows.Forms.TextBox txt_RoomURL;
        private System.Windows.Forms.GroupBox groupBoxRoomPIN;
        private System.Windows.Forms.Label lblErrorMessage;
        private GreenButton buttonOk;
        private System.Windows.Forms.Label lblExtensionPin;
        private System.Windows.Forms.Label lblRoomPIN;
        private System.Windows.Forms.TextBox txtMeetingNameWithPrefix;
        private System.Windows.Forms.TextBox txtMeetingName;
        private System.Windows.Forms.Button btnWebURLOpen;
        public System.Windows.Forms.ComboBox recordingPrefixesComboBox;
        private System.Windows.Forms.Button btnRoomRecording;
        private GreenButton btnRecordsList;
        private System.Windows.Forms.Button btnWebcastURLDiabled;
        private System.Windows.Forms.Button btnStopRecording;
    }
}
