namespace Minolor
{
    partial class RecordNameForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordNameForm));
            this.RenameRecordPanel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.btnCancelRename = new Minolor.GreenButton();
            this.Saveinfo_btn = new Minolor.GreenButton();
            this.RenameRecordPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RenameRecordPanel
            // 
            this.RenameRecordPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RenameRecordPanel.Controls.Add(this.lblTitle);
            this.RenameRecordPanel.Controls.Add(this.nameTextBox);
            this.RenameRecordPanel.Controls.Add(this.btnCancelRename);
            this.RenameRecordPanel.Controls.Add(this.Saveinfo_btn);
            this.RenameRecordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenameRecordPanel.Location = new System.Drawing.Point(15, 47);
            this.RenameRecordPanel.Name = "RenameRecordPanel";
            this.RenameRecordPanel.Size = new System.Drawing.Size(365, 138);
            this.RenameRecordPanel.TabIndex = 0;
            // 
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(12, 37);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(334, 20);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "제목 :";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.White;
            this.nameTextBox.Location = new System.Drawing.Point(12, 60);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nameTextBox.Size = new System.Drawing.Size(334, 23);
            this.nameTextBox.TabIndex = 24;
            //
            // btnCancelRename
            // 
            this.btnCancelRename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancelRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelRename.FlatAppearance.BorderSize = 0;
            this.btnCancelRename.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelRename.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelRename.Location = new System.Drawing.Point(179, 100);
            this.btnCancelRename.Name = "btnCancelRename";
            this.btnCancelRename.Size = new System.Drawing.Size(156, 26);
            this.btnCancelRename.TabIndex = 13;
            this.btnCancelRename.Text = "Restore";
            this.btnCancelRename.Click += new System.EventHandler(this.btnCancelRename_Click);
            // 
            // Saveinfo_btn
            // 
            this.Saveinfo_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Saveinfo_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Saveinfo_btn.FlatAppearance.BorderSize = 0;
            this.Saveinfo_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Saveinfo_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Saveinfo_btn.Location = new System.Drawing.Point(15, 100);
            this.Saveinfo_btn.Name = "Saveinfo_btn";
            this.Saveinfo_btn.Size = new System.Drawing.Size(156, 26);
            this.Saveinfo_btn.TabIndex = 14;
            this.Saveinfo_btn.Text = "Save";
            this.Saveinfo_btn.Click += new System.EventHandler(this.Saveinfo_btn_Click);
            // 
            // RecordNameForm
            // 
            this.AcceptButton = this.Saveinfo_btn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(395, 200);
            this.ControlBox = false;
            this.Controls.Add(this.RenameRecordPanel);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RecordNameForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "Input Form";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.RenameRecordPanel, 0);
            this.RenameRecordPanel.ResumeLayout(false);
            this.RenameRecordPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel RenameRecordPanel;
        private GreenButton btnCancelRename;
        private GreenButton Saveinfo_btn;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label lblTitle;
    }
}
