/*
 * Shows a small progress window with a loading indicator that carries a message and a cancel
 * button that is visible only in simulation mode. ShowMessage creates and shows the form without
 * blocking and returns it. The caller can then change the text with SetMessage and end the window
 * with CloseDialog or CloseForm, both of which close through Program.Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    public class ProgressDialog3 : Minolor.Controls.CustomForm
    {       
        private System.ComponentModel.IContainer components;

        private Panel pDataAll;
        
        public ProgressDialog3(string message, string caption)
        {
            try
            {
                InitializeComponent();
                this.Text = caption;
                ProgressLabel.Text = message;

                cancelButton.Text = Program.Lang("Cancel");
                cancelButton.Visible = Config.IsSimulation;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            } 
        }

        public void CloseDialog()
        {
            Program.Invoke(this, () =>
            {
                Close();
            });
        }

        /// <summary>
        /// Closes the dialog (CloseDialog).
        /// </summary>
        public void CloseForm()
        {
            CloseDialog();
        }

        /// <summary>
        /// Makes the dialog with the message and caption, shows it and gives it back.
        /// </summary>
        public static ProgressDialog3 ShowMessage(string message, string caption)
        {
            ProgressDialog3 dialog = new ProgressDialog3(message, caption);
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Writes the label directly rather than through Program.Invoke as CloseDialog does, so it
        /// has to be called on the thread that created the form.
        /// </summary>
        public void SetMessage(string message)
        {
            ProgressLabel.Text = message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pDataAll = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            ProgressLabel = new Minolor.Controls.LoadingIcon();
            this.cancelButton = new Minolor.GreenButton();
            this.pDataAll.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.pDataAll.BackColor = UITheme.Multiparty.MiniVideoBackground;
            this.pDataAll.Controls.Add(this.tableLayoutPanel1);
            this.pDataAll.Dock = DockStyle.Fill;
            this.pDataAll.Location = new Point(1160, 720);
            this.pDataAll.Name = "pDataAll";
            this.pDataAll.Size = new Size(100, 30);
            this.pDataAll.TabIndex = 13;

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(ProgressLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(100, 30);
            this.tableLayoutPanel1.TabIndex = 0;

            this.ProgressLabel.BackColor = Color.Transparent;
            this.ProgressLabel.Dock = DockStyle.None;
            this.ProgressLabel.Location = new Point(423, 180);
            this.ProgressLabel.Margin = new Padding(3, 0, 3, 0);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(102, 69);
            this.ProgressLabel.TabIndex = 5;
            this.ProgressLabel.Text = "Loading";

            this.cancelButton.BackColor = Color.Silver;
            this.cancelButton.BackgroundImageLayout = ImageLayout.None;
            this.cancelButton.Dock = DockStyle.None;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cancelButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Font = new Font("Segoe UI", 9F);
            this.cancelButton.ForeColor = UITheme.Common.TextColor;
            this.cancelButton.Location = new Point(32510, 3);
            this.cancelButton.Margin = new Padding(6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(39, 25);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = Program.Lang("Cancel");
            this.cancelButton.UseVisualStyleBackColor = false;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Minolor.Properties.Resources.ClientBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(450, 150);
            this.ControlBox = false;
            this.Controls.Add(this.pDataAll);
            this.Font = new Font("Segoe UI", 12F);
            this.MaximizeBox = false;
            this.Name = "ProgressForm";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = Program.Lang("AppName");
            this.TopMost = true;
            this.Controls.SetChildIndex(this.pDataAll, 0);
            this.pDataAll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
        }

        TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// LoadingIcon that shows the message text; the constructor and SetMessage set it.
        /// </summary>
        Minolor.Controls.LoadingIcon ProgressLabel;
        public GreenButton cancelButton;
    }
}
