/*
 * Shows a network test window with five rows of icon and localized text, a message area and three
 * buttons, each of which closes the form with its own DialogResult. The constructor builds the
 * controls through InitializeComponent, then fills the texts from Program.Lang and sets the
 * caption and message. okButton gives Yes, noButton gives Ignore, YesButton gives Cancel, and
 * CloseDialog gives Retry; each close runs through Program.Invoke with this form. Callers read
 * DialogResult to learn which path ended the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    public class NetworkTestDialog : Minolor.Controls.CustomForm
    {  
        private System.ComponentModel.IContainer components;

        private Panel pDataAll;

        public GreenButton okButton;
        public GreenButton noButton;
        public GreenButton YesButton;
        public Label messageLabel;

        public ProgressBar progressBar1;
        public Label labeltext;

        public NetworkTestDialog(string message, string caption)
        {
            try
            {
                // InitializeComponent has to run first, because it creates the labels and buttons
                // that the assignments below write to.
                InitializeComponent();             
                label1.Text = Strings.FormatUpperCase(Program.Lang("NTest"), Program.Lang("NTest1"));
                label2.Text = Strings.FormatUpperCase(Program.Lang("NTest"), Program.Lang("NTest2"));
                label3.Text = Strings.FormatUpperCase(Program.Lang("NTest"), Program.Lang("NTest3"));
                label4.Text = Strings.FormatUpperCase(Program.Lang("NTest"), Program.Lang("NTest4"));
                label5.Text = Strings.FormatUpperCase(Program.Lang("NTest"), Program.Lang("NTest5"));
                YesButton.Text = Program.Lang("Yes");
                okButton.Text = Program.Lang("NTestButtonOk");
                noButton.Text = Program.Lang("Cancel");
                this.Text = caption;
                messageLabel.Text = message;
                // YesButton can only be clicked when JoinConfig.AudioAvailable is true, and it
                // also starts hidden.
                YesButton.Enabled = YesButton.Enabled = JoinConfig.AudioAvailable ? true : false;         
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception e)
            {
                // Errors are passed to Program.HandleException and not rethrown, so the form can
                // still be built with only part of its text set.
                Program.HandleException(e);
            }
        }

        public void CloseDialog()
        {
            Program.Invoke(this, () =>
            {
                this.DialogResult = DialogResult.Retry;
                Close();
            });
        }

        private void okButton_Click(Object ed, EventArgs e)
        {
            Program.Invoke(this, () =>
            {
                this.DialogResult = DialogResult.Yes;
                Close();
            });
        }

        private void noButton_Click(Object ed, EventArgs e)
        {
            Program.Invoke(this, () =>
            {
                this.DialogResult = DialogResult.Ignore;
                Close();
            });
        }

        
        private void YesButton_Click(Object ed, EventArgs e)
        {
            Program.Invoke(this, () =>
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            });
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls while layout is suspended. pDataAll fills the form and holds a
        /// five-row table laid out right to left, with icons in column 0 and labels in column 1,
        /// plus the buttons, messageLabel, progress bar and labeltext. okButton, YesButton and
        /// labeltext start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            pDataAll = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            pictureBox5 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            okButton = new GreenButton();
            noButton = new GreenButton();
            YesButton = new GreenButton();
            messageLabel = new Label();
            progressBar1 = new ProgressBar();
            labeltext = new Label();

            this.pDataAll.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.pDataAll.BackColor = UITheme.Multiparty.MiniVideoBackground;
            this.pDataAll.Controls.Add(this.tableLayoutPanel1);
            this.pDataAll.Controls.Add(this.okButton);
            this.pDataAll.Controls.Add(this.noButton);
            this.pDataAll.Controls.Add(this.YesButton);
            this.pDataAll.Controls.Add(this.messageLabel);
            this.pDataAll.Controls.Add(this.progressBar1);
            this.pDataAll.Controls.Add(this.labeltext);
            this.pDataAll.Dock = DockStyle.Fill;
            this.pDataAll.Location = new Point(0, 0);
            this.pDataAll.Name = "pDataAll";
            this.pDataAll.Size = new Size(1200, 785);
            this.pDataAll.TabIndex = 13;

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RightToLeft = RightToLeft.Yes;
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new Size(1200, 785);
            this.tableLayoutPanel1.TabIndex = 0;

            this.pictureBox5.Dock = DockStyle.None;
            this.pictureBox5.Location = new Point(972, 631);
            this.pictureBox5.Margin = new Padding(30, 12, 30, 12);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(180, 102);
            this.pictureBox5.TabIndex = 10;
            this.pictureBox5.TabStop = false;

            this.pictureBox4.Dock = DockStyle.None;
            this.pictureBox4.Location = new Point(928, 475);
            this.pictureBox4.Margin = new Padding(30, 12, 30, 12);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(180, 102);
            this.pictureBox4.TabIndex = 9;
            this.pictureBox4.TabStop = false;

            this.pictureBox3.Dock = DockStyle.None;
            this.pictureBox3.Location = new Point(928, 319);
            this.pictureBox3.Margin = new Padding(30, 12, 30, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(180, 102);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;

            this.pictureBox2.Location = new Point(972, 163);
            this.pictureBox2.Margin = new Padding(30, 12, 30, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(180, 102);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;

            this.pictureBox1.Dock = DockStyle.None;
            this.pictureBox1.Location = new Point(1012, 7);
            this.pictureBox1.Margin = new Padding(30, 12, 30, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 102);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;

            this.label1.Dock = DockStyle.None;
            this.label1.Location = new Point(30, 12);
            this.label1.Margin = new Padding(30, 12, 30, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(940, 102);
            this.label1.TabIndex = 1;
            this.label1.Text = string.Empty;

            this.label2.Dock = DockStyle.None;
            this.label2.Location = new Point(30, 168);
            this.label2.Margin = new Padding(30, 12, 30, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(940, 102);
            this.label2.TabIndex = 2;
            this.label2.Text = string.Empty;

            this.label3.Dock = DockStyle.None;
            this.label3.Location = new Point(30, 324);
            this.label3.Margin = new Padding(30, 12, 30, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(940, 102);
            this.label3.TabIndex = 3;
            this.label3.Text = string.Empty;

            this.label4.Dock = DockStyle.None;
            this.label4.Location = new Point(30, 480);
            this.label4.Margin = new Padding(30, 12, 30, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(940, 102);
            this.label4.TabIndex = 4;
            this.label4.Text = string.Empty;

            this.label5.Dock = DockStyle.None;
            this.label5.Location = new Point(30, 636);
            this.label5.Margin = new Padding(30, 12, 30, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(940, 102);
            this.label5.TabIndex = 5;
            this.label5.Text = string.Empty;

            this.okButton.BackColor = UITheme.Common.GreenButtonBackground;
            this.okButton.BackgroundImageLayout = ImageLayout.None;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.okButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.okButton.FlatStyle = FlatStyle.Flat;
            this.okButton.Font = new Font("Segoe UI", 12F);
            this.okButton.ForeColor = UITheme.Common.TextColor;
            this.okButton.Location = new Point(1331, 647);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(460, 50);
            this.okButton.TabIndex = 3;
            this.okButton.Text = Program.Lang("NTestButtonOk");
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Visible = false;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            this.noButton.BackColor = UITheme.Common.GreenButtonBackground;
            this.noButton.BackgroundImageLayout = ImageLayout.None;
            this.noButton.FlatAppearance.BorderSize = 0;
            this.noButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.noButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.noButton.FlatStyle = FlatStyle.Flat;
            this.noButton.Font = new Font("Segoe UI", 12F);
            this.noButton.ForeColor = UITheme.Common.TextColor;
            this.noButton.Location = new Point(760, 447);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(100, 35);
            this.noButton.TabIndex = 2;
            this.noButton.Text = Program.Lang("Cancel");
            this.noButton.UseVisualStyleBackColor = false;
            this.noButton.Click += new System.EventHandler(this.noButton_Click);

            this.YesButton.BackColor = UITheme.Common.GreenButtonBackground;
            this.YesButton.BackgroundImageLayout = ImageLayout.None;
            this.YesButton.FlatAppearance.BorderSize = 0;
            this.YesButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.YesButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.YesButton.FlatStyle = FlatStyle.Flat;
            this.YesButton.Font = new Font("Segoe UI", 12F);
            this.YesButton.ForeColor = UITheme.Common.TextColor;
            this.YesButton.Location = new Point(760, 437);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(100, 35);
            this.YesButton.TabIndex = 1;
            this.YesButton.Text = Program.Lang("Yes");
            this.YesButton.UseVisualStyleBackColor = false;
            this.YesButton.Visible = false;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);

            this.messageLabel.BackColor = Color.Transparent;
            this.messageLabel.Dock = DockStyle.None;
            this.messageLabel.Location = new Point(30, 560);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Padding = new Padding(10, 5, 10, 10);
            this.messageLabel.Size = new System.Drawing.Size(1140, 215);
            this.messageLabel.TabIndex = 15;
            this.messageLabel.Text = Program.Lang("NTestDescDefault");
            this.messageLabel.TextAlign = ContentAlignment.TopLeft;

            this.progressBar1.Location = new Point(380, 420);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(440, 13);
            this.progressBar1.TabIndex = 8;

            this.labeltext.BackColor = Color.Transparent;
            this.labeltext.Location = new Point(380, 380);
            this.labeltext.Name = "labeltext";
            this.labeltext.Padding = new Padding(20, 5, 10, 10);
            this.labeltext.Size = new System.Drawing.Size(440, 50);
            this.labeltext.TabIndex = 0;
            this.labeltext.Text = Program.Lang("NTestloading");
            this.labeltext.TextAlign = ContentAlignment.MiddleCenter;
            this.labeltext.Visible = false;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Minolor.Properties.Resources.ClientBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1200, 785);
            this.ControlBox = false;
            this.Controls.Add(this.pDataAll);
            this.Font = new Font("Segoe UI", 12F);
            this.MaximizeBox = false;
            this.Name = "NetworktestForm";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = Program.Lang("AppName");
            this.TopMost = true;
            this.Controls.SetChildIndex(this.pDataAll, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pDataAll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
        }

        TableLayoutPanel tableLayoutPanel1;
        public PictureBox pictureBox5;
        public PictureBox pictureBox4;
        public PictureBox pictureBox3;
        public PictureBox pictureBox2;
        public PictureBox pictureBox1;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
    }
}
