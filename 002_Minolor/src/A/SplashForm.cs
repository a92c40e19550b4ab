/*
 * Builds a fixed-size, centred form without minimize or maximize buttons. The form takes its icon
 * from the application resource icon, or from JT.H when that is non-null. The same bitmap becomes
 * both the window icon and the title icon, and the background colour comes from the saved
 * settings. A failure during setup goes to Program's handlers, and the form keeps whatever was set
 * before it. Dispose frees the bitmap only when this form made it, and leaves JT.H to its owner.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Minolor.Controls;
    
    internal class SplashForm : CustomForm
    {
        
        private Bitmap iconBitmap;

        public SplashForm()
        {
            try
            {
                this.iconBitmap = Minolor.Properties.Resources.AppIcon.ToBitmap();

                // A non-null JT.H replaces the resource bitmap for both icons, so the Dispose
                // check below then finds nothing of its own to free.
                if (JT.H != null)
                {
                    this.iconBitmap = JT.H;
                }
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.AutoScaleMode = AutoScaleMode.None;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                base.Icon = Icon.FromHandle(this.iconBitmap.GetHicon());
                this.TitleIcon = this.iconBitmap;
                this.BackColor = Minolor.Properties.Settings.Default.BackgroundColor;
                
                // Set the start position of the form to the center of the screen.
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }

        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Clean up any components being used.
                    if(this.iconBitmap != null && !object.ReferenceEquals(this.iconBitmap, JT.H))
                    {
                        this.iconBitmap.Dispose();
                        iconBitmap = null;
                    }

                }
            }
            finally
            {
                // finally makes the base form dispose its own resources even if freeing the bitmap
                // throws.
                base.Dispose(disposing);
            }
        }
    }
}
