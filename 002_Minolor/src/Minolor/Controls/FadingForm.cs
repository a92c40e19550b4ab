using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Controls
{
    /// <summary>
    /// Form that fades in by itself once shown: Opacity goes from 0 to 1 on a timer, so callers
    /// that wait for Opacity to reach 1 see the form fully shown.
    /// </summary>
    public class FadingForm : Form
    {
        private Timer fadeTimer;

        /// <summary>
        /// Mouse activity on the form; nothing in this form raises it.
        /// </summary>
        public event EventHandler MouseActivity;

        public FadingForm()
        {
            this.Opacity = 0;
            this.fadeTimer = new Timer();
            this.fadeTimer.Interval = 20;
            this.fadeTimer.Tick += new EventHandler(this.fadeTimer_Tick);
        }

        /// <summary>
        /// The caption of the form (its Text).
        /// </summary>
        public string CaptionText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// The caption of the form (its Text).
        /// </summary>
        public string Caption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// The image of the title; it also becomes the window icon.
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return this.titleIcon; }
            set
            {
                this.titleIcon = value;
                if (value != null)
                {
                    this.Icon = Icon.FromHandle(value.GetHicon());
                }
            }
        }
        private Bitmap titleIcon;

        /// <summary>
        /// Lays the form out right to left when the language is a right-to-left one.
        /// </summary>
        public void ChangeFormStyleForRtlMode()
        {
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            this.RightToLeftLayout = Program.rtl;
        }

        /// <summary>
        /// Applies a theme colour to the form's background; an empty colour keeps the current one.
        /// </summary>
        public void DynamicAppTheme_ChangeEvent(Form form, Color theme)
        {
            if (theme.A > 0)
            {
                form.BackColor = theme;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.fadeTimer.Start();
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity < 1)
            {
                this.Opacity = Math.Min(1, this.Opacity + 0.1);
            }
            if (this.Opacity >= 1)
            {
                this.fadeTimer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.fadeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
