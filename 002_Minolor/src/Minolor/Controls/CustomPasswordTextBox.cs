/*
 * Wraps a borderless TextBox and a clickable picture in a two-column table layout so that they act
 * as one password field. Clicking the picture toggles the TextBox's masking and swaps the icon to
 * match. Releasing Enter inside the TextBox raises KeyEnterWasPressed. Text and TextAlign pass
 * straight through to the inner TextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Controls
{
    using Minolor.Infrastructure.Helpers;
    using Minolor.Infrastructure.Log;

    /// <summary>
    /// Custom password text box.
    /// </summary>
    public class CustomPasswordTextBox : UserControl
    {
        // Privates:
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Sits in the auto-sized middle row between two 50% rows, which centres it vertically in
        /// the control.
        /// </summary>
        private TextBox txtPassword;
        /// <summary>
        /// Spans all three rows of the fixed 30-pixel right column.
        /// </summary>
        private PictureBox pbChangeVisibility;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPasswordTextBox"/> class.
        /// </summary>
        public CustomPasswordTextBox()
        {
            this.InitializeComponent();
            // Wired after InitializeComponent because the picture box is created there; the
            // designer code attaches no Click handler itself.
            this.pbChangeVisibility.Click += this.pbChangeVisibility_Click;
        }

        /// <summary>
        /// Occurs when [key enter was pressed].
        /// </summary>
        public event EventHandler KeyEnterWasPressed;

        /// <summary>
        /// Handles the Click event of the pbChangeVisibility control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void pbChangeVisibility_Click(object sender, EventArgs e)
        {
            try
            {
                // The masking flag on the TextBox is the only toggle state. It starts as true,
                // with the inactive icon, so the first click unmasks the text and shows the active
                // icon.
                if (this.txtPassword.UseSystemPasswordChar)
                {
                    this.txtPassword.UseSystemPasswordChar = false;
                    Bitmap img1 = ResourceController.ProcessBitmap(ResourceController.VidyoTheme_PasswordActive);

                    this.pbChangeVisibility.Image = img1;
                }
                else
                {
                    this.txtPassword.UseSystemPasswordChar = true;
                    Bitmap img2 = ResourceController.ProcessBitmap(ResourceController.VidyoTheme_PasswordInactive);

                    this.pbChangeVisibility.Image = img2;
                }
            }
            catch (ThreadAbortException)
            {
                // Errors raised while swapping the icon go to the Program handlers and do not
                // escape the click handler.
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get
            {
                // Returns the typed characters whether or not they are masked on screen.
                return this.txtPassword.Text;
            }

            set
            {
                this.txtPassword.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text align.
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.txtPassword.TextAlign;
            }

            set
            {
                this.txtPassword.TextAlign = value;
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the txtPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot cause a null invocation.
                EventHandler keyEnterWasPressed = this.KeyEnterWasPressed;

                if (keyEnterWasPressed == null)
                {
                    return;
                }

                // The sender is this control, not the inner TextBox.
                keyEnterWasPressed(this, EventArgs.Empty);
            }
        }

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtPassword = new TextBox();
            this.pbChangeVisibility = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.pbChangeVisibility).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = SystemColors.Window;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pbChangeVisibility, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(200, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtPassword.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtPassword.BorderStyle = BorderStyle.None;
            this.txtPassword.Dock = DockStyle.Fill;
            this.txtPassword.Location = new Point(3, 8);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(164, 13);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyUp += new KeyEventHandler(this.txtPassword_KeyUp);
            // 
            // pbChangeVisibility
            // 
            this.pbChangeVisibility.Cursor = Cursors.Hand;
            this.pbChangeVisibility.Dock = DockStyle.Fill;
            this.pbChangeVisibility.Image = ResourceController.VidyoTheme_PasswordInactive;
            this.pbChangeVisibility.Location = new Point(172, 2);
            this.pbChangeVisibility.Margin = new Padding(2);
            this.pbChangeVisibility.Name = "pbChangeVisibility";
            this.tableLayoutPanel1.SetRowSpan(this.pbChangeVisibility, 3);
            this.pbChangeVisibility.Size = new Size(26, 26);
            this.pbChangeVisibility.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbChangeVisibility.TabIndex = 1;
            this.pbChangeVisibility.TabStop = false;
            // 
            // CustomPasswordTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "CustomPasswordTextBox";
            this.Padding = new Padding(1);
            this.RightToLeft = RightToLeft.No;
            this.Size = new Size(200, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.pbChangeVisibility).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
