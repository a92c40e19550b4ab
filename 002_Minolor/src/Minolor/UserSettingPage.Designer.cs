using Minolor.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Minolor
{
    partial class UserSettingPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.reportLabel = new System.Windows.Forms.Label();
            this.SaveButton = new Minolor.GreenButton();
            this.NewPasslabel = new System.Windows.Forms.Label();
            this.loadingIcon1 = new Minolor.Controls.LoadingIcon();
            this.newpassTextbox = new System.Windows.Forms.TextBox();
            this.RepeatNewPassTextBox = new System.Windows.Forms.TextBox();
            this.oldPassTextbox = new System.Windows.Forms.TextBox();
            this.repeatNewPassLabel = new System.Windows.Forms.Label();
            this.oldPassLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.logoutLabel = new System.Windows.Forms.Label();
            this.buttonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.saveButtonPanel = new System.Windows.Forms.Panel();
            this.logoutButton = new System.Windows.Forms.Button();
            this.logoutButtonPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.buttonLayout.SuspendLayout();
            this.saveButtonPanel.SuspendLayout();
            this.logoutButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.reportLabel);
            this.panel1.Controls.Add(this.SaveButton);
            this.panel1.Controls.Add(this.NewPasslabel);
            this.panel1.Controls.Add(this.newpassTextbox);
            this.panel1.Controls.Add(this.RepeatNewPassTextBox);
            this.panel1.Controls.Add(this.oldPassTextbox);
            this.panel1.Controls.Add(this.repeatNewPassLabel);
            this.panel1.Controls.Add(this.oldPassLabel);
            this.panel1.Controls.Add(this.logoPictureBox);
            this.panel1.Controls.Add(this.logoutLabel);
            this.panel1.Controls.Add(this.loadingIcon1);
            this.panel1.Controls.Add(this.buttonLayout);
            this.ResizeRedraw = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 275);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // reportLabel
            // 
            this.reportLabel.Location = new System.Drawing.Point(39, 19);
            this.reportLabel.Name = "reportLabel";
            this.reportLabel.Size = new System.Drawing.Size(423, 47);
            this.reportLabel.TabIndex = 7;
            this.reportLabel.Text = "ErrorMessage";
            this.reportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reportLabel.Visible = false;
            // 
            // SaveButton
            // 
            this.SaveButton.AccelerateTransition = 6;
            this.SaveButton.BackColor = System.Drawing.Color.Transparent;
            this.SaveButton.BackgroundImage = global::Minolor.Properties.Resources.green_button_up;
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.Color = Minolor.GreenButton.Colors.Green;
            this.SaveButton.DoubleBuf = true;
            this.SaveButton.EnableRecieveSendMessage = false;
            this.SaveButton.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Bold);
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.ImageIndex = 0;
            this.SaveButton.Location = new System.Drawing.Point(42, 3);
            this.SaveButton.MaximumSize = new System.Drawing.Size(100, 36);
            this.SaveButton.MinimumSize = new System.Drawing.Size(100, 36);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(100, 36);
            this.SaveButton.TabIndex = 8;
            this.SaveButton.Text = "Save";
            this.SaveButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // NewPasslabel
            // 
            this.NewPasslabel.Location = new System.Drawing.Point(135, 70);
            this.NewPasslabel.Name = "NewPasslabel";
            this.NewPasslabel.Size = new System.Drawing.Size(100, 21);
            this.NewPasslabel.TabIndex = 0;
            this.NewPasslabel.Text = "New Password:";
            this.NewPasslabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loadingIcon1
            // 
            this.loadingIcon1.BackColor = System.Drawing.Color.Transparent;
            this.loadingIcon1.Location = new System.Drawing.Point(245, 179);
            this.loadingIcon1.Name = "loadingIcon1";
            this.loadingIcon1.Size = new System.Drawing.Size(36, 36);
            this.loadingIcon1.TabIndex = 98;
            this.loadingIcon1.TabStop = false;
            this.loadingIcon1.Visible = false;
            // 
            // newpassTextbox
            // 
            this.newpassTextbox.Location = new System.Drawing.Point(39, 68);
            this.newpassTextbox.Name = "newpassTextbox";
            this.newpassTextbox.PasswordChar = '*';
            this.newpassTextbox.Size = new System.Drawing.Size(90, 23);
            this.newpassTextbox.TabIndex = 3;
            this.newpassTextbox.TextChanged += new System.EventHandler(this.newpassTextbox_TextChanged);
            // 
            // RepeatNewPassTextBox
            // 
            this.RepeatNewPassTextBox.Location = new System.Drawing.Point(39, 120);
            this.RepeatNewPassTextBox.Name = "RepeatNewPassTextBox";
            this.RepeatNewPassTextBox.PasswordChar = '*';
            this.RepeatNewPassTextBox.Size = new System.Drawing.Size(90, 23);
            this.RepeatNewPassTextBox.TabIndex = 5;
            this.RepeatNewPassTextBox.TextChanged += new System.EventHandler(this.RepeatNewPassTextBox_TextChanged);
            // 
            // oldPassTextbox
            // 
            this.oldPassTextbox.Location = new System.Drawing.Point(39, 16);
            this.oldPassTextbox.Name = "oldPassTextbox";
            this.oldPassTextbox.PasswordChar = '*';
            this.oldPassTextbox.Size = new System.Drawing.Size(90, 23);
            this.oldPassTextbox.TabIndex = 1;
            // 
            // repeatNewPassLabel
            // 
            this.repeatNewPassLabel.Location = new System.Drawing.Point(135, 118);
            this.repeatNewPassLabel.Name = "repeatNewPassLabel";
            this.repeatNewPassLabel.Size = new System.Drawing.Size(100, 24);
            this.repeatNewPassLabel.TabIndex = 2;
            this.repeatNewPassLabel.Text = "Repeat New Password:";
            this.repeatNewPassLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oldPassLabel
            // 
            this.oldPassLabel.Location = new System.Drawing.Point(144, 18);
            this.oldPassLabel.Name = "oldPassLabel";
            this.oldPassLabel.Size = new System.Drawing.Size(87, 19);
            this.oldPassLabel.TabIndex = 4;
            this.oldPassLabel.Text = "Old Password:";
            this.oldPassLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.logoPictureBox.Image = global::Minolor.Properties.Resources.logo_336;
            this.logoPictureBox.Location = new System.Drawing.Point(8, 190);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(20, 30, 20, 30);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(110, 33);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 96;
            this.logoPictureBox.TabStop = false;
            // 
            // logoutLabel
            // 
            this.logoutLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.logoutLabel.AutoSize = true;
            this.logoutLabel.BackColor = System.Drawing.Color.Transparent;
            this.logoutLabel.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logoutLabel.Location = new System.Drawing.Point(336, 210);
            this.logoutLabel.Name = "logoutLabel";
            this.logoutLabel.Size = new System.Drawing.Size(110, 13);
            this.logoutLabel.TabIndex = 95;
            this.logoutLabel.Text = "Do you want to logout?";
            // 
            // buttonLayout
            // 
            this.buttonLayout.BackColor = System.Drawing.Color.Transparent;
            this.buttonLayout.ColumnCount = 3;
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonLayout.Controls.Add(this.saveButtonPanel, 0, 0);
            this.buttonLayout.Controls.Add(this.logoutButton, 2, 0);
            this.buttonLayout.Controls.Add(this.logoutButtonPanel, 2, 0);
            this.buttonLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonLayout.Location = new System.Drawing.Point(0, 227);
            this.buttonLayout.Margin = new System.Windows.Forms.Padding(0, 30, 0, 30);
            this.buttonLayout.Name = "buttonLayout";
            this.buttonLayout.RowCount = 1;
            this.buttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonLayout.Size = new System.Drawing.Size(493, 48);
            this.buttonLayout.TabIndex = 6;
            // 
            // saveButtonPanel
            // 
            this.saveButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButtonPanel.Controls.Add(this.SaveButton);
            this.saveButtonPanel.Location = new System.Drawing.Point(3, 3);
            this.saveButtonPanel.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
            this.saveButtonPanel.Name = "saveButtonPanel";
            this.saveButtonPanel.Padding = new System.Windows.Forms.Padding(30, 15, 30, 15);
            this.saveButtonPanel.Size = new System.Drawing.Size(184, 42);
            this.saveButtonPanel.TabIndex = 7;
            // 
            // logoutButton
            // 
            this.logoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoutButton.BackColor = System.Drawing.Color.Firebrick;
            this.logoutButton.BackgroundImage = global::Minolor.Properties.Resources.larger_red_button_up;
            this.logoutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoutButton.FlatAppearance.BorderSize = 0;
            this.logoutButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.logoutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.logoutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logoutButton.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logoutButton.ForeColor = System.Drawing.Color.White;
            this.logoutButton.Location = new System.Drawing.Point(0, 0);
            this.logoutButton.Margin = new System.Windows.Forms.Padding(30, 15, 30, 15);
            this.logoutButton.Name = "logoutButton";
            this.logoutButton.Padding = new System.Windows.Forms.Padding(2);
            this.logoutButton.Size = new System.Drawing.Size(185, 44);
            this.logoutButton.TabIndex = 94;
            this.logoutButton.Text = "Logout";
            this.logoutButton.UseVisualStyleBackColor = false;
            this.logoutButton.Click += new System.EventHandler(this.LogoutButton_Click);
            // 
            // logoutButtonPanel
            // 
            this.logoutButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoutButtonPanel.Controls.Add(this.logoutButton);
            this.logoutButtonPanel.Location = new System.Drawing.Point(306, 3);
            this.logoutButtonPanel.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
            this.logoutButtonPanel.Name = "logoutButtonPanel";
            this.logoutButtonPanel.Padding = new System.Windows.Forms.Padding(30, 15, 30, 15);
            this.logoutButtonPanel.Size = new System.Drawing.Size(184, 42);
            this.logoutButtonPanel.TabIndex = 7;
            // 
            // UserSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Minolor.Properties.Resources.List_background;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserSettingPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(493, 275);
            this.Resize += new System.EventHandler(this.UserSettingPage_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.buttonLayout.ResumeLayout(false);
            this.saveButtonPanel.ResumeLayout(false);
            this.logoutButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label reportLabel;
        private GreenButton SaveButton;
        private System.Windows.Forms.Label NewPasslabel;
        private System.Windows.Forms.TextBox newpassTextbox;
        private System.Windows.Forms.TextBox RepeatNewPassTextBox;
        private System.Windows.Forms.TextBox oldPassTextbox;
        private System.Windows.Forms.Label repeatNewPassLabel;
        private System.Windows.Forms.Label oldPassLabel;
        private PictureBox logoPictureBox;
        private Label logoutLabel;
        public LoadingIcon loadingIcon1;
        private TableLayoutPanel buttonLayout;
        private Panel saveButtonPanel;
        private Button logoutButton;
        private Panel logoutButtonPanel;
    }
}
