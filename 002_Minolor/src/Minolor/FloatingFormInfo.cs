/*
 * A borderless floating window that shows one localised caption on a white panel, framed by a
 * stretched background image. The owner calls SetPosition with an anchor control, and each call
 * toggles the window: it hides the window if shown, otherwise it places the window just above the
 * control and shows it. Back makes the inner panel visible again. Every method except Dispose and
 * the layout setup passes exceptions to Program, and thread aborts go to a separate handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    public class FloatingFormInfo : Form
    {
        /// <summary>
        /// When true, losing focus closes the form. It is false by default, so the form stays open
        /// when it loses focus.
        /// </summary>
        public bool closeOnDeactive = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelFormInfo;
        private System.Windows.Forms.Label labCaptionSwitchRotation;

        public FloatingFormInfo()
        {
            try
            {

                Minolor.Infrastructure.Log.LogManager.Log(Minolor.Infrastructure.Log.LogSender.MinolorClient, "FloatingFormInfo loaded", Minolor.Infrastructure.Log.LogType.Info, Minolor.Infrastructure.Log.LoggedFor.Programmer);
                
                // 폼 로딩
                InitializeComponent();
                // Set after InitializeComponent because the designer code sets RightToLeft to No
                // and would otherwise overwrite the program-wide setting.
                this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
                
                // Trim strips leading and trailing whitespace from the localised caption before it
                // is shown.
                this.labCaptionSwitchRotation.Text = Program.Lang("FLOATING_FORM_CAPTION_AREA_TEXT_1").Trim();

            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }
        }
        protected override void WndProc(ref Message m)
        {

            try
            {
                // WM_ACTIVATE is marked handled and returns before base.WndProc, so the base form
                // never processes activation messages. Every other message falls through to the
                // base call.
                if (m.Msg == 0x0006) // WM_ACTIVATE
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }

            base.WndProc(ref m);
        }


        private void FloatingForm_Load(object H, EventArgs J)
        {
            try
            {
                // Skipped in the designer, so the shadow is only attached at run time.
                if (!this.DesignMode)
                {
                    Dropshadow shadow = new Dropshadow(this, this.panelFormInfo);
                    shadow.ShadowBlur = 20;
                    shadow.ShadowSpread = -5;
                    shadow.ShadowColor = Color.Black;
                    shadow.ShadowEnabled = true;
                }
            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }
        }


        #region Method



        /// <summary>
        /// Set location of form
        /// </summary>
        /// <param name="control">This parameter will be set based on the contents of this control</param>
        public void SetPosition(Control control)
        {
            try
            {
                Program.Invoke(this, new MethodInvoker(delegate
                {
                    try
                    {
                        // A call while the form is shown only hides it, so a second call is needed
                        // to show it again at the control's current position.
                        if (this.Visible)
                        {
                            this.Hide();
                        }
                        else
                        {
                            // Example: a control whose top-left is at screen (500, 700) with width
                            // 100, under this 60-pixel-high form, gives (450, 640). The form's
                            // bottom edge then sits on the control's top edge.
                            Point point = control.PointToScreen(Point.Empty);

                            point.Y = point.Y - this.Height;
                            point.X = point.X - (control.Width / 2);

                            this.Location = point;

                            this.Visible = true;
                        }
                    }
                    catch (System.Threading.ThreadAbortException _E)
                    {
                        Program.HandleThreadException(0 == 1);

                    }
                    catch (Exception eReceived)
                    {
                        Program.HandleException(eReceived);
                    }
                }));
            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }
         }


        /// <summary>
        /// Show the information panel
        /// </summary>
        public void Back()
        {
            try
            {

                this.panelFormInfo.Visible = true;
            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }
        }

        //! The floating form has no close button, so it closes when it loses focus.
        private void FloatingForm_Deactivate(object H, EventArgs J)
        {
            try
            {
                if (this.closeOnDeactive == true)
                {

                    this.Close();
                }
            }
            catch (System.Threading.ThreadAbortException _E)
            {
                Program.HandleThreadException(0 == 1);

            }
            catch (Exception eReceived)
            {
                Program.HandleException(eReceived);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 300x60 borderless form holding a 280x40 white panel at (10, 10), which leaves a
        /// 10-pixel margin where the background image shows. BackColor and TransparencyKey are both
        /// magenta, so magenta areas are see-through.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFormInfo = new System.Windows.Forms.Panel();
            this.labCaptionSwitchRotation = new System.Windows.Forms.Label();
            this.panelFormInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFormInfo
            // 
            this.panelFormInfo.BackColor = System.Drawing.Color.White;
            this.panelFormInfo.Controls.Add(this.labCaptionSwitchRotation);
            this.panelFormInfo.Location = new System.Drawing.Point(10, 10);
            this.panelFormInfo.Name = "panelFormInfo";
            this.panelFormInfo.Size = new System.Drawing.Size(280, 40);
            this.panelFormInfo.TabIndex = 0;
            // 
            // labCaptionSwitchRotation
            // 
            this.labCaptionSwitchRotation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCaptionSwitchRotation.Location = new System.Drawing.Point(3, 10);
            this.labCaptionSwitchRotation.Name = "labCaptionSwitchRotation";
            this.labCaptionSwitchRotation.Size = new System.Drawing.Size(274, 20);
            this.labCaptionSwitchRotation.TabIndex = 0;
            this.labCaptionSwitchRotation.Text = "Caption";
            // 
            // FloatingFormInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Magenta;
            this.BackgroundImage = Properties.Resources.FloatingFormInfoBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.Controls.Add(this.panelFormInfo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FloatingFormInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FloatingFormInfo";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Deactivate += new System.EventHandler(this.FloatingForm_Deactivate);
            this.Load += new System.EventHandler(this.FloatingForm_Load);
            this.panelFormInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
