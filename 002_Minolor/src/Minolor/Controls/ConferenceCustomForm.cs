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
    /// Every window in this application should be inherited from this window.
    /// </summary>
    public class ConferenceCustomForm : FadingForm
    {
        // Privates:
        private IContainer components;
        private Panel titlebar;
        private PictureBox pbClose;
        private PictureBox pbLogo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConferenceCustomForm"/> class.
        /// </summary>
        public ConferenceCustomForm()
        {
            // Builds the title bar, logo and close button first; every later step in this
            // constructor touches them.
            this.InitializeComponent();

            // Setting WindowStyles:
            this.SetStyle(
                ControlStyles.OptimizedDoubleBuffer | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.SupportsTransparentBackColor, 
                true);

            this.SetStyle(
                ControlStyles.Selectable, 
                true);

            // Applies right to left support if needed. 
            this.ChangeFormStyleForRtlMode();

            // The title bar and its children inherit this value, so it is set before the theme is
            // applied to them.
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;

            // Applies the current theme once at construction, passing this form as the sender.
            this.DynamicAppTheme_ChangeEvent(
                this, 
                ResourceController.GetDynamicTheme());

            // Setting theme header:
            if (ResourceController.VidyoTheme_HeaderColor.A > 0)
            {
                // Only a header colour with non-zero alpha replaces the default top bar colour; a
                // fully transparent one leaves the default.
                this.titlebar.BackColor = ResourceController.VidyoTheme_HeaderColor;

                // The themed inactive close image goes in with the themed header, so the icon
                // matches that background until the mouse first leaves it.
                this.pbClose.Image = ResourceController.VidyoTheme_WindowCloseInactive;
            }
        }

        /// <summary>
        /// Occurs when the close icon is clicked.
        /// </summary>
        public event EventHandler CloseIconEventHandler;

        /// <summary>
        /// Gets or sets TitleBar visibility.
        /// </summary>
        public bool TitleBar
        {
            get
            {
                return this.titlebar.Visible;
            }

            set
            {
                this.titlebar.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable close box].
        /// </summary>
        /// <value><c>true</c> if [enable close box]; otherwise, <c>false</c>.</value>
        public bool CloseBox
        {
            get
            {
                return this.pbClose.Visible;
            }

            set
            {
                this.pbClose.Visible = value;
            }
        }

        /// <summary>
        /// Gets the header color.
        /// </summary>
        public Color HeaderColor
        {
            get
            {
                return this.titlebar.BackColor;
            }
        }

        /// <summary>
        /// Gets the create parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;

                // 0x00000008 is WS_EX_TOPMOST, so every window built on this form is created
                // topmost.
                baseParams.ExStyle |= 0x00000008;

                return baseParams;
            }
        }

        /// <summary>
        /// Moves the form.
        /// </summary>
        public void MoveForm()
        {
            // The mouse capture is released first; otherwise the window keeps the capture and the
            // system drag never starts.
            MinolorClient.User32.ReleaseCapture();

            // Lets the system drag the window by its caption.
            MinolorClient.User32.SendMessage(this.Handle, MinolorClient.User32.WM_NCLBUTTONDOWN, MinolorClient.User32.HT_CAPTION, 0);
        }

        /// <summary>
        /// Handles the Click event of the Close button control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Logs the click before any handler runs, so the entry is written even if a handler
            // throws.
            LogManager.Log(LogSender.ConferenceCustomForm, "Close button, Click event clicked.", LogType.Info, LoggedFor.Debuging);

            // Subscribers are told before the form closes, while it is still usable.
            this.OnCloseClicked();

            // Close runs after the handlers even when there are no subscribers.
            this.Close();
        }

        /// <summary>
        /// Called when [close clicked].
        /// </summary>
        private void OnCloseClicked()
        {
            // Copies the delegate so that a subscriber removed on another thread cannot null it
            // between the check and the call.
            EventHandler closeClicked = this.CloseIconEventHandler;

            if (closeClicked == null)
            {
                return;
            }

            // Subscribers always get a null sender, not this form.
            closeClicked(null, EventArgs.Empty);
        }

        /// <summary>
        /// Handles the MouseEnter event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Called on every hover; a failure is logged and the current image stays.
                this.pbClose.Image = ResourceController.VidyoTheme_WindowCloseActive;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the MouseLeave event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // When no themed inactive image is set, the default image from construction is put
                // back.
                if (ResourceController.VidyoTheme_WindowCloseInactive == null)
                {
                    this.pbClose.Image = ResourceController.Get_DefaultVidyoTheme_WindowCloseInactive();
                }
                else
                {
                    this.pbClose.Image = ResourceController.VidyoTheme_WindowCloseInactive;
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(true);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:HandleCreated" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Runs on every handle creation, including when the handle is recreated, not only the
            // first time.
            WinAPIHelper.__Show(this.Handle);
        }

        /// <summary>
        /// Changes the form style for share mode.
        /// </summary>
        /// <param name="goToShareMode">if set to <c>true</c> [go to share mode].</param>
        public void ChangeFormStyleForShareMode(bool goToShareMode)
        {
            if (goToShareMode)
            {
                // Gold marks share mode; the other branch restores the theme's top bar colour.
                this.titlebar.BackColor = Color.Gold;

                // Logo
                this.pbLogo.Visible = false;

                // Header
                this.titlebar.Height = 25;

                // Close button visibility
                this.pbClose.Visible = false;

                // Close button state
                this.pbClose.Enabled = false;
            }
            else
            {
                // Leaving share mode shows the logo and the close button again and enables the
                // close button.
                this.titlebar.BackColor = ResourceController.GetTopBarColor();

                // Logo
                this.pbLogo.Visible = true;

                // Header
                this.titlebar.Height = 25;

                // Close button visibility
                this.pbClose.Visible = true;

                // Close button state
                this.pbClose.Enabled = true;
            }
        }

        // Supporting code:
        #region MouseDown

        /// <summary>
        /// Handles the MouseDown event of the titlebar control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A press of the left button starts a drag of the window from the title
                // bar.
                this.MoveForm();
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the pbLogo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void pbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.MoveForm();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are freed here, and only when called from Dispose, not from
            // the finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConferenceCustomForm));
            this.titlebar = new Panel();
            this.pbClose = new PictureBox();
            this.pbLogo = new PictureBox();
            this.titlebar.SuspendLayout();
            ((ISupportInitialize)this.pbClose).BeginInit();
            ((ISupportInitialize)this.pbLogo).BeginInit();
            this.SuspendLayout();
            // 
            // titlebar
            // 
            this.titlebar.BackColor = ResourceController.GetTopBarColor();
            this.titlebar.BackgroundImageLayout = ImageLayout.Stretch;
            this.titlebar.Controls.Add(this.pbLogo);
            this.titlebar.Controls.Add(this.pbClose);
            this.titlebar.Dock = DockStyle.Top;
            this.titlebar.Location = new Point(0, 0);
            this.titlebar.Margin = new Padding(3, 4, 3, 4);
            this.titlebar.Name = "titlebar";
            this.titlebar.Padding = new Padding(3, 0, 0, 0);
            this.titlebar.Size = new Size(600, 25);
            this.titlebar.TabIndex = 0;
            this.titlebar.Visible = false;
            this.titlebar.MouseDown += new MouseEventHandler(this.titlebar_MouseDown);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.BackgroundImageLayout = ImageLayout.Center;
            this.pbClose.Cursor = Cursors.Hand;
            this.pbClose.Dock = DockStyle.Right;
            this.pbClose.Image = ResourceController.Get_DefaultVidyoTheme_WindowCloseInactive();
            this.pbClose.Location = new Point(575, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(25, 25);
            this.pbClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.Visible = false;
            this.pbClose.Click += new EventHandler(this.btnClose_Click);
            this.pbClose.MouseEnter += new EventHandler(this.btnClose_MouseEnter);
            this.pbClose.MouseLeave += new EventHandler(this.btnClose_MouseLeave);
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.pbLogo.BackgroundImage = (Image)resources.GetObject("pbLogo.BackgroundImage");
            this.pbLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pbLogo.Location = new Point(3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(20, 20);
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            this.pbLogo.Visible = false;
            this.pbLogo.MouseDown += new MouseEventHandler(this.pbLogo_MouseDown);
            // 
            // ConferenceCustomForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.titlebar);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = ResourceController.GetTextColor();
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ConferenceCustomForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ConferenceCustomForm";
            this.titlebar.ResumeLayout(false);
            ((ISupportInitialize)this.pbClose).EndInit();
            ((ISupportInitialize)this.pbLogo).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
