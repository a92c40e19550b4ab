/*
 * A borderless base form with a top title panel and a close picture. Pressing the left button on
 * the panel drags the window, and clicking the picture raises CloseIconEventHandler and then
 * closes the form. The constructor builds the controls, applies the right-to-left setting from
 * Program.rtl, and replaces the designer's title color and close icon with the session's values
 * when the session theme is nonzero. The close icon swaps between hover and normal images as the
 * pointer enters and leaves, and handle creation adds a window shadow.
 */
using Minolor.Business.LanguageResource;
using Minolor.Business.Theme;
using Minolor.Infrastructure;
using Minolor.Infrastructure.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Controls
{
    public class CustomForm : FadingForm
    {
        #region Event

        public event EventHandler CloseIconEventHandler;

        #endregion

        #region Constructor

        public CustomForm()
        {
            this.InitializeComponent();

            // UpdateStyles pushes the two changed style bits to the window straight away rather
            // than waiting for the next style refresh.
            this.SetStyle(ControlStyles.Selectable, false);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();

            //Direction you set for CustomForm.

            if (Program.rtl)
                this.RightToLeft = RightToLeft.Yes;
            else
                this.RightToLeft = RightToLeft.No;

            this.CaptionText = Program.language;

            // With Theme 0 the green title color and the theme's ChildCloseIcon from
            // InitializeComponent stay in place.
            if (Session.GetInstance().Theme != 0)
            {
                this.pnl_title.BackColor = Session.GetInstance().MuaIconColor;

                this.pct_closeButton.Image = Session.GetInstance().MuaChildCloseIcon;
            }
            
        }

        #endregion

        #region Properties
        /// <summary>
        /// Setting this to false has the same effect as HideTitlePanel.
        /// </summary>
        public bool TitleBar
        {
            get
            {
                return this.pnl_title.Visible;
            }
            set
            {
                this.pnl_title.Visible = value;
            }
        }
        public bool CloseBox
        {
            get
            {
                return this.pct_closeButton.Visible;
            }
            set
            {
                this.pct_closeButton.Visible = value;
            }
        }

        /// <summary>
        /// This is read-only, and it returns the session color once the constructor has applied it.
        /// </summary>
        public Color HeaderColor
        {
            get
            {
                return this.pnl_title.BackColor;
            }
        }

        /// <summary>
        /// The extra style bit is ORed onto whatever the base returns, each time a handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams res = base.CreateParams;
                res.Style |= 0x20000;
                return res;
            }
        }

        #endregion

        #region onClick

        /// <summary>
        /// Only the left button starts a drag, so right or middle presses on the panel do nothing.
        /// </summary>
        private void pnl_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.MoveForm();
            }
        }

        private void pct_closeButton_Click(object sender, EventArgs e)
        {
            LogManager.Log(LogSender.CustomForm, "All Connections has been closed!", LogType.Info, LoggedFor.User);
            // Subscribers are notified before Close, so they run while the form is still open.
            this.OnCloseClicked();

            this.Close();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The delegate is copied to a local first, so a subscriber removed after the null check
        /// cannot make the call fail. The sender is passed as null, so handlers cannot tell which
        /// form raised it.
        /// </summary>
        private void OnCloseClicked()
        {
            EventHandler handler = CloseIconEventHandler;

            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }

        private void pct_closeButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The hover image always comes from the current theme, even when the session
                // supplies its own close icon.
                this.pct_closeButton.Image = ThemeManagerAdapter.GetInstance().CurrentTheme.TitleCancelHoverButtonImage;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;
            }
            catch (Exception x)
            {
                Program.HandleException(x);
            }
        }

        private void pct_closeButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // This restores the session icon when one is set and otherwise falls back to the
                // theme's icon, matching what the constructor chose.
                if (Session.GetInstance().MuaChildCloseIcon == null)
                    this.pct_closeButton.Image = ThemeManagerAdapter.GetInstance().CurrentTheme.ChildCloseIcon;
                else
                    this.pct_closeButton.Image = Session.GetInstance().MuaChildCloseIcon;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;
            }
            catch (Exception x)
            {
                Program.HandleException(x);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // This runs after the base call, so it gets a valid Handle.
            wind32_Message_detail.EnableShadow(this.Handle);
        }

        public void MoveForm()
        {
            // Releasing the mouse capture and then sending a caption button-down message makes
            // Windows treat the press as a press on the title bar, so the system runs its own
            // window-move loop.
            MinolorClient.User32.ReleaseCapture();
            MinolorClient.User32.SendMessage(this.Handle, MinolorClient.User32.WM_NCLBUTTONDOWN, MinolorClient.User32.HT_CAPTION, 0);
        }
        public void ChangeCloseIconVisibility(bool visibility)
        {
            this.pct_closeButton.Visible = visibility;
            return;
        }
        public void HideTitlePanel()
        {
            this.pnl_title.Visible = false;
            return;
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private Panel pnl_title;
        private PictureBox pct_closeButton;
        private IContainer components;

        /// <summary>
        /// The close picture is docked right inside the top-docked title panel, and layout stays
        /// suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_title = new Panel();
            this.pct_closeButton = new PictureBox();

            this.pnl_title.SuspendLayout();
            ((ISupportInitialize)(this.pct_closeButton)).BeginInit();

            this.SuspendLayout();

            //pnl.Title
            this.pnl_title.BackColor = Color.FromArgb(104, 179, 88);
            this.pnl_title.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnl_title.Controls.Add(this.pct_closeButton);
            this.pnl_title.Dock = DockStyle.Top;
            this.pnl_title.Location = new Point(0, 0);
            this.pnl_title.Padding = new Padding(4, 4, 5, 5);
            this.pnl_title.Name = "pnl_title";
            this.pnl_title.Margin = new Padding(5, 4, 5, 4);
            this.pnl_title.Size = new Size(1355, 63);
            this.pnl_title.TabIndex = 0;
            this.pnl_title.Visible = true;
            this.pnl_title.MouseDown += new MouseEventHandler(this.pnl_title_MouseDown);

            //pct_closeButton
            this.pct_closeButton.BackColor = Color.Transparent;
            this.pct_closeButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.pct_closeButton.Dock = DockStyle.Right;
            this.pct_closeButton.Image = ThemeManagerAdapter.GetInstance().CurrentTheme.ChildCloseIcon;
            this.pct_closeButton.Location = new Point(1334, 4);
            this.pct_closeButton.Name = "pct_closeButton";
            this.pct_closeButton.Size = new Size(16, 58);
            this.pct_closeButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pct_closeButton.TabIndex = 1;
            this.pct_closeButton.TabStop = false;
            this.pct_closeButton.Cursor = Cursors.Hand;
            this.pct_closeButton.Visible = true;
            this.pct_closeButton.Click += new EventHandler(this.pct_closeButton_Click);
            this.pct_closeButton.MouseEnter += new EventHandler(this.pct_closeButton_MouseEnter);
            this.pct_closeButton.MouseLeave += new EventHandler(this.pct_closeButton_MouseLeave);

            //CustomForm
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1355, 768);
            this.Controls.Add(this.pnl_title);
            this.Font = new Font(LanguageResourceManagerAdapter.GetInstance().FontName, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.Name = "CustomForm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(5, 4, 5, 5);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CustomForm";
            this.DoubleBuffered = true;
            
            this.pnl_title.ResumeLayout(false);
            ((ISupportInitialize)(this.pct_closeButton)).EndInit();

            this.ResumeLayout(false);

        }

        #endregion
    }
}
