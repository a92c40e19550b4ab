namespace Minolor
{
    partial class RecordListForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm));
            this.RefreshButtonPanel = new System.Windows.Forms.Panel();
            this.RecordsPanel = new System.Windows.Forms.Panel();
            this.LoadingRecordsIcon = new Minolor.Controls.LoadingIcon();
            this.dgvRecords = new System.Windows.Forms.DataGridView();
            this.dgvcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSavedRecording = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDownloadLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RenameRecordButton = new Minolor.GreenButton();
            this.DeleteRecordButton = new Minolor.GreenButton();
            this.DownloadRecordButton = new Minolor.GreenButton();
            this.lblRecordList = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.RefreshButtonPanel.SuspendLayout();
            this.RecordsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // RefreshButtonPanel
            // 
            this.RefreshButtonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RefreshButtonPanel.Controls.Add(this.RecordsPanel);
            this.RefreshButtonPanel.Controls.Add(this.RenameRecordButton);
            this.RefreshButtonPanel.Controls.Add(this.DeleteRecordButton);
            this.RefreshButtonPanel.Controls.Add(this.DownloadRecordButton);
            this.RefreshButtonPanel.Controls.Add(this.lblRecordList);
            this.RefreshButtonPanel.Controls.Add(this.txtSearch);
            this.RefreshButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RefreshButtonPanel.Location = new System.Drawing.Point(15, 47);
            this.RefreshButtonPanel.Name = "RefreshButtonPanel";
            this.RefreshButtonPanel.Size = new System.Drawing.Size(469, 275);
            this.RefreshButtonPanel.TabIndex = 10;
            // 
            // RecordsPanel
            // 
            this.RecordsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RecordsPanel.Controls.Add(this.LoadingRecordsIcon);
            this.RecordsPanel.Controls.Add(this.dgvRecords);
            this.RecordsPanel.Location = new System.Drawing.Point(1, 32);
            this.RecordsPanel.Name = "RecordsPanel";
            this.RecordsPanel.Size = new System.Drawing.Size(465, 205);
            this.RecordsPanel.TabIndex = 11;
            // 
            // LoadingRecordsIcon
            // 
            this.LoadingRecordsIcon.BackColor = System.Drawing.Color.Transparent;
            this.LoadingRecordsIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadingRecordsIcon.AutoRotate = true;
            this.LoadingRecordsIcon.Location = new System.Drawing.Point(0, 0);
            this.LoadingRecordsIcon.Name = "LoadingRecordsIcon";
            this.LoadingRecordsIcon.Size = new System.Drawing.Size(463, 203);
            this.LoadingRecordsIcon.TabIndex = 14;
            // 
            // dgvRecords
            // 
            this.dgvRecords.AllowUserToAddRows = false;
            this.dgvRecords.AllowUserToDeleteRows = false;
            this.dgvRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcName,
            this.dgvcSavedRecording,
            this.dgvcDownloadLink});
            this.dgvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecords.Location = new System.Drawing.Point(0, 0);
            this.dgvRecords.MultiSelect = false;
            this.dgvRecords.Name = "dgvRecords";
            this.dgvRecords.ReadOnly = true;
            this.dgvRecords.RowHeadersVisible = false;
            this.dgvRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecords.Size = new System.Drawing.Size(463, 203);
            this.dgvRecords.TabIndex = 13;
            this.dgvRecords.Visible = false;
            // 
            // dgvcName
            // 
            this.dgvcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvcName.HeaderText = "Name";
            this.dgvcName.Name = "dgvcName";
            this.dgvcName.ReadOnly = true;
            // 
            // dgvcSavedRecording
            // 
            this.dgvcSavedRecording.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvcSavedRecording.HeaderText = "Saved Recording Date/Time";
            this.dgvcSavedRecording.Name = "dgvcSavedRecording";
            this.dgvcSavedRecording.ReadOnly = true;
            this.dgvcSavedRecording.Width = 150;
            // 
            // dgvcDownloadLink
            // 
            this.dgvcDownloadLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvcDownloadLink.HeaderText = "Download Link";
            this.dgvcDownloadLink.Name = "dgvcDownloadLink";
            this.dgvcDownloadLink.ReadOnly = true;
            this.dgvcDownloadLink.Width = 150;
            // 
            // RenameRecordButton
            // 
            this.RenameRecordButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RenameRecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RenameRecordButton.FlatAppearance.BorderSize = 0;
            this.RenameRecordButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RenameRecordButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RenameRecordButton.Location = new System.Drawing.Point(156, 238);
            this.RenameRecordButton.Name = "RenameRecordButton";
            this.RenameRecordButton.Size = new System.Drawing.Size(156, 35);
            this.RenameRecordButton.TabIndex = 13;
            this.RenameRecordButton.Text = "Rename";
            this.RenameRecordButton.Click += new System.EventHandler(this.renameRecordButton_Click);
            // 
            // DeleteRecordButton
            // 
            this.DeleteRecordButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteRecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteRecordButton.FlatAppearance.BorderSize = 0;
            this.DeleteRecordButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DeleteRecordButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DeleteRecordButton.Location = new System.Drawing.Point(311, 238);
            this.DeleteRecordButton.Name = "DeleteRecordButton";
            this.DeleteRecordButton.Size = new System.Drawing.Size(156, 35);
            this.DeleteRecordButton.TabIndex = 15;
            this.DeleteRecordButton.Text = "Delete";
            this.DeleteRecordButton.Click += new System.EventHandler(this.DeleteRecordButton_Click);
            // 
            // DownloadRecordButton
            // 
            this.DownloadRecordButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DownloadRecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DownloadRecordButton.FlatAppearance.BorderSize = 0;
            this.DownloadRecordButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DownloadRecordButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DownloadRecordButton.Location = new System.Drawing.Point(1, 238);
            this.DownloadRecordButton.Name = "DownloadRecordButton";
            this.DownloadRecordButton.Size = new System.Drawing.Size(156, 35);
            this.DownloadRecordButton.TabIndex = 14;
            this.DownloadRecordButton.Text = "View";
            this.DownloadRecordButton.Click += new System.EventHandler(this.downloadRecordButton_Click);
            // 
            // lblRecordList
            // 
            this.lblRecordList.Location = new System.Drawing.Point(3, 4);
            this.lblRecordList.Name = "lblRecordList";
            this.lblRecordList.Size = new System.Drawing.Size(60, 23);
            this.lblRecordList.TabIndex = 23;
            this.lblRecordList.Text = "제목 :";
            this.lblRecordList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.Location = new System.Drawing.Point(60, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSearch.Size = new System.Drawing.Size(256, 23);
            this.txtSearch.TabIndex = 24;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // RecordListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(499, 335);
            this.ControlBox = false;
            this.Controls.Add(this.RefreshButtonPanel);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "RecordListForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "Input Form";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.RefreshButtonPanel, 0);
            this.RefreshButtonPanel.ResumeLayout(false);
            this.RefreshButtonPanel.PerformLayout();
            this.RecordsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel RefreshButtonPanel;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblRecordList;
        private GreenButton RenameRecordButton;
        private GreenButton DeleteRecordButton;
        private GreenButton DownloadRecordButton;
        private System.Windows.Forms.Panel RecordsPanel;
        private Controls.LoadingIcon LoadingRecordsIcon;
        private System.Windows.Forms.DataGridView dgvRecords;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSavedRecording;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDownloadLink;
    }
}
