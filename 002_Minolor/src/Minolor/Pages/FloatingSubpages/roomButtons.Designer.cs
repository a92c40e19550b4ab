namespace Minolor.Pages.FloatingSubpages
{
    partial class roomButtons
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Minolor.GreenButton joinButton;
        private System.Windows.Forms.Label ownerLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Panel disconnectedPanel;
        private System.Windows.Forms.TextBox roomName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label disconnectedLabel;
        private Minolor.GreenButton guestModeButton;
        private System.Windows.Forms.Panel ownerPanel;
        private System.Windows.Forms.TextBox owner;
        private System.Windows.Forms.Label lowerTitle;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.ownerLabel = new System.Windows.Forms.Label();
            this.disconnectedPanel = new System.Windows.Forms.Panel();
            this.roomName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.disconnectedLabel = new System.Windows.Forms.Label();
            this.guestModeButton = new Minolor.GreenButton();
            this.joinButton = new Minolor.GreenButton();
            this.ownerPanel = new System.Windows.Forms.Panel();
            this.owner = new System.Windows.Forms.TextBox();
            this.lowerTitle = new System.Windows.Forms.Label();
            this.disconnectedPanel.SuspendLayout();
            this.ownerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabel.Location = new System.Drawing.Point(2, 2);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(364, 23);
            this.statusLabel.TabIndex = 6;
            // 
            // ownerLabel
            // 
            this.ownerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ownerLabel.Location = new System.Drawing.Point(2, 25);
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Size = new System.Drawing.Size(364, 23);
            this.ownerLabel.TabIndex = 7;
            // 
            // disconnectedPanel
            // 
            this.disconnectedPanel.Controls.Add(this.roomName);
            this.disconnectedPanel.Controls.Add(this.label1);
            this.disconnectedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.disconnectedPanel.Location = new System.Drawing.Point(2, 48);
            this.disconnectedPanel.Name = "disconnectedPanel";
            this.disconnectedPanel.Size = new System.Drawing.Size(364, 48);
            this.disconnectedPanel.TabIndex = 11;
            this.disconnectedPanel.Visible = false;
            // 
            // roomName
            // 
            this.roomName.Location = new System.Drawing.Point(177, 9);
            this.roomName.Name = "roomName";
            this.roomName.Size = new System.Drawing.Size(177, 20);
            this.roomName.TabIndex = 8;
            this.roomName.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(361, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 23);
            this.label1.TabIndex = 7;
            this.label1.Text = "Room Name:";
            // 
            // disconnectedLabel
            // 
            this.disconnectedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.disconnectedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disconnectedLabel.Location = new System.Drawing.Point(2, 96);
            this.disconnectedLabel.Name = "disconnectedLabel";
            this.disconnectedLabel.Size = new System.Drawing.Size(364, 45);
            this.disconnectedLabel.TabIndex = 12;
            this.disconnectedLabel.Text = "This meeting is not open. You may be able to join this meeting, but please go to " +
    "the meeting icon in your system tray on the lower right bottom corner and right " +
    "click on it. ";
            this.disconnectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // joinButton
            // 
            this.joinButton.BackgroundImage = new System.Drawing.Bitmap(global::Minolor.Properties.Resources.GreenButtonBackground);
            this.joinButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.joinButton.BorderRadius = 20;
            this.joinButton.BorderWidth = 1U;
            this.joinButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.joinButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.joinButton.FlatAppearance.BorderSize = 0;
            this.joinButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.joinButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.joinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.joinButton.ForeColor = System.Drawing.Color.White;
            this.joinButton.Location = new System.Drawing.Point(2, 141);
            this.joinButton.Name = "joinButton";
            this.joinButton.Size = new System.Drawing.Size(364, 57);
            this.joinButton.TabIndex = 13;
            this.joinButton.Text = "Join";
            this.joinButton.UseVisualStyleBackColor = true;
            this.joinButton.Click += new System.EventHandler(this.joinButton_Click);
            // 
            // guestModeButton
            // 
            this.guestModeButton.BackgroundImage = new System.Drawing.Bitmap(global::Minolor.Properties.Resources.GreenButtonBackground);
            this.guestModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.guestModeButton.BorderRadius = 6;
            this.guestModeButton.BorderWidth = 1U;
            this.guestModeButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.guestModeButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.guestModeButton.FlatAppearance.BorderSize = 0;
            this.guestModeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.guestModeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.guestModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.guestModeButton.ForeColor = System.Drawing.Color.White;
            this.guestModeButton.Location = new System.Drawing.Point(2, 198);
            this.guestModeButton.Name = "guestModeButton";
            this.guestModeButton.Size = new System.Drawing.Size(364, 36);
            this.guestModeButton.TabIndex = 17;
            this.guestModeButton.Text = "Guest Mode";
            this.guestModeButton.UseVisualStyleBackColor = true;
            this.guestModeButton.Click += new System.EventHandler(this.guestModeButton_Click);
            // 
            // ownerPanel
            // 
            this.ownerPanel.Controls.Add(this.owner);
            this.ownerPanel.Controls.Add(this.lowerTitle);
            this.ownerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ownerPanel.Location = new System.Drawing.Point(2, 234);
            this.ownerPanel.Name = "ownerPanel";
            this.ownerPanel.Size = new System.Drawing.Size(364, 42);
            this.ownerPanel.TabIndex = 16;
            this.ownerPanel.Visible = false;
            // 
            // owner
            // 
            this.owner.Location = new System.Drawing.Point(165, 9);
            this.owner.Name = "owner";
            this.owner.Size = new System.Drawing.Size(189, 20);
            this.owner.TabIndex = 8;
            this.owner.TabStop = false;
            // 
            // lowerTitle
            // 
            this.lowerTitle.Location = new System.Drawing.Point(354, 0);
            this.lowerTitle.Name = "lowerTitle";
            this.lowerTitle.Size = new System.Drawing.Size(0, 23);
            this.lowerTitle.TabIndex = 7;
            this.lowerTitle.Text = "Room Name:";
            // 
            // roomButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.guestModeButton);
            this.Controls.Add(this.joinButton);
            this.Controls.Add(this.disconnectedLabel);
            this.Controls.Add(this.ownerPanel);
            this.Controls.Add(this.disconnectedPanel);
            this.Controls.Add(this.ownerLabel);
            this.Controls.Add(this.statusLabel);
            this.Name = "roomButtons";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(368, 278);
            this.disconnectedPanel.ResumeLayout(false);
            this.disconnectedPanel.PerformLayout();
            this.ownerPanel.ResumeLayout(false);
            this.ownerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
