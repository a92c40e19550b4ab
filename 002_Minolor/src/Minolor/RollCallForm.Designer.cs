namespace Minolor
{
    partial class RollCallForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.closeButton = new Minolor.GreenButton();
            this.printButton = new Minolor.GreenButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.participantColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.joinTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.durationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exitTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentDurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.buttonSave = new Minolor.GreenButton();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.closeButton);
            this.panelBottom.Controls.Add(this.printButton);
            this.panelBottom.Controls.Add(this.dataGridView);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1584, 853);
            this.panelBottom.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = global::Minolor.Properties.Resources.CancelBasic;
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeButton.BorderRadius = 0;
            this.closeButton.ButtonColor = ((uint)(0u));
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Location = new System.Drawing.Point(1320, 24);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(36, 32);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = global::Minolor.Properties.Resources.PrintBasic;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.printButton.BorderRadius = 0;
            this.printButton.ButtonColor = ((uint)(0u));
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.printButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.ForeColor = System.Drawing.Color.White;
            this.printButton.Location = new System.Drawing.Point(1264, 24);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(36, 32);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.participantColumn,
            this.joinTimeColumn,
            this.entryTimeColumn,
            this.durationColumn,
            this.exitTimeColumn,
            this.parentDurationColumn});
            this.dataGridView.Location = new System.Drawing.Point(16, 120);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(1024, 210);
            this.dataGridView.TabIndex = 0;
            // 
            // participantColumn
            // 
            this.participantColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.participantColumn.HeaderText = "Participant's Name";
            this.participantColumn.Name = "participantColumn";
            this.participantColumn.ReadOnly = true;
            // 
            // joinTimeColumn
            // 
            this.joinTimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridViewCellStyle1.NullValue = "";
            this.joinTimeColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.joinTimeColumn.HeaderText = "Entry Time";
            this.joinTimeColumn.Name = "joinTimeColumn";
            this.joinTimeColumn.ReadOnly = true;
            // 
            // entryTimeColumn
            // 
            this.entryTimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Format = "dd/MM/yyyy hh:mm:ss";
            this.entryTimeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.entryTimeColumn.HeaderText = "Entry Time";
            this.entryTimeColumn.Name = "entryTimeColumn";
            this.entryTimeColumn.ReadOnly = true;
            this.entryTimeColumn.Visible = false;
            // 
            // durationColumn
            // 
            this.durationColumn.HeaderText = "Client Duration";
            this.durationColumn.Name = "durationColumn";
            this.durationColumn.ReadOnly = true;
            this.durationColumn.Visible = false;
            // 
            // exitTimeColumn
            // 
            this.exitTimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Format = "dd/MM/yyyy HH:mm:ss";
            this.exitTimeColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.exitTimeColumn.HeaderText = "Exit Time";
            this.exitTimeColumn.Name = "exitTimeColumn";
            this.exitTimeColumn.ReadOnly = true;
            // 
            // parentDurationColumn
            // 
            this.parentDurationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.NullValue = "";
            this.parentDurationColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.parentDurationColumn.HeaderText = "Parent Duration";
            this.parentDurationColumn.Name = "parentDurationColumn";
            this.parentDurationColumn.ReadOnly = true;
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "html";
            this.saveFileDialog.FileName = "RollCall";
            this.saveFileDialog.Filter = "HTML files|*.html";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 3000;
            this.timerUpdate.Tick += new System.EventHandler(this.TimerUpdate_Tick);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = global::Minolor.Properties.Resources.SaveMini2;
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSave.BorderRadius = 0;
            this.buttonSave.ButtonColor = ((uint)(0u));
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(1376, 24);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(36, 32);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // RollCallForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1584, 853);
            this.ControlBox = false;
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RollCallForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "Roll Call";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RollCallForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.RollCallForm_VisibleChanged);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.DataGridView dataGridView;
        private GreenButton printButton;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn participantColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn joinTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn durationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn exitTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentDurationColumn;
        private System.Windows.Forms.PrintDialog printDialog;
        private GreenButton closeButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Timer timerUpdate;
        private GreenButton buttonSave;
    }
}
