/*
 * Busy indicator that draws itself. A timer advances a frame counter and each tick repaints.
 * OnPaint then draws the matching resource frame, or the ImageSource image, as a square on the
 * left, or centred when there is no text, with the caption in the remaining width. The timer runs
 * only while spinning is wanted, the control is visible and its handle exists. The spinning
 * setter, visibility changes and handle creation each recompute that, and the alias properties all
 * route through IsSpinning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Controls
{
    /// <summary>
    /// Busy spinner with a caption: while visible and animating it cycles the frames
    /// loding0000..loding0049 of the resources, and draws its Text beside them.
    /// </summary>
    public class LoadingIcon : UserControl
    {
        /// <summary>
        /// Frames are numbered 0 to 49, so at 40 ms a tick one full turn takes 2 seconds.
        /// </summary>
        private const int FrameCount = 50;

        private Timer frameTimer;
        private int frame;
        private bool animate = true;
        private Color textColor = Color.DimGray;
        private Image imageSource;

        public LoadingIcon()
        {
            // UserPaint hands all drawing to OnPaint, and double buffering keeps the repaint on
            // every tick from flickering; SupportsTransparentBackColor lets BackColor be
            // transparent.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.frameTimer = new Timer();
            this.frameTimer.Interval = 40;
            this.frameTimer.Tick += new EventHandler(this.frameTimer_Tick);
        }

        /// <summary>
        /// The caption drawn beside the spinner.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        public Color TextColor
        {
            get { return this.textColor; }
            set
            {
                this.textColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// An image drawn in place of the frames.
        /// </summary>
        public Image ImageSource
        {
            get { return this.imageSource; }
            set
            {
                this.imageSource = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Whether the frames turn while the icon is visible.
        /// </summary>
        public bool IsSpinning
        {
            get { return this.animate; }
            set
            {
                this.animate = value;
                this.UpdateTimer();
            }
        }

        public bool IsRunning
        {
            get { return this.IsSpinning; }
            set { this.IsSpinning = value; }
        }

        public bool IsLoading
        {
            get { return this.IsSpinning; }
            set { this.IsSpinning = value; }
        }

        public bool AutoRotate
        {
            get { return this.IsSpinning; }
            set { this.IsSpinning = value; }
        }

        public bool UseAnimation
        {
            get { return this.IsSpinning; }
            set { this.IsSpinning = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.UpdateTimer();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.UpdateTimer();
        }

        private void UpdateTimer()
        {
            // Stopping the timer keeps the frame index, so when the control is shown again the
            // spin resumes from the frame where it stopped.
            this.frameTimer.Enabled = this.animate && this.Visible && this.IsHandleCreated;
        }

        private void frameTimer_Tick(object sender, EventArgs e)
        {
            // Wraps 49 back to 0, and the repaint then picks up the new frame.
            this.frame = (this.frame + 1) % FrameCount;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An ImageSource replaces the animation entirely. Otherwise the frame is looked up by
            // name: frame 7 gives loding0007. If no image is found, image stays null and only the
            // text is drawn, starting at x = 0.
            Image image = this.imageSource ?? (Image)Minolor.Properties.Resources.ResourceManager.GetObject("loding" + this.frame.ToString("0000"));
            // For a 200x40 client, side is 40. With text, the image sits at x 0 and the text gets
            // x 40 to 200; without text, the image is centred at x 80.
            int side = Math.Min(this.ClientSize.Height, this.ClientSize.Width);
            int x = 0;
            if (image != null && side > 0)
            {
                // The frame is square; with no text it is centred, otherwise the text follows it.
                if (string.IsNullOrEmpty(this.Text))
                {
                    x = (this.ClientSize.Width - side) / 2;
                }
                e.Graphics.DrawImage(image, new Rectangle(x, (this.ClientSize.Height - side) / 2, side, side));
                x += side;
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                // The width is clamped at zero so a control narrower than the image never yields a
                // negative rectangle; long captions end in an ellipsis.
                Rectangle textArea = new Rectangle(x, 0, Math.Max(0, this.ClientSize.Width - x), this.ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textArea, this.textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.frameTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
