/*
 * Drives the recording progress dialog and the conference and main forms from the base recorder's
 * callbacks. LA creates the dialog and stores it on Program.recorder, not on this instance.
 * Progress and CloseProgressDialog read this.HO, so they find that dialog only when this object is
 * Program.recorder. Every callback marshals onto the main form's UI thread with Program.Invoke.
 * RecordingStopped closes the dialog before telling the conference form.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using ClientSideRecorder;

    internal class GUIRecorder : Recorder
    {
        public Minolor.ProgressDialog HO;

        public GUIRecorder() : base(Application.StartupPath, System.Diagnostics.Process.GetCurrentProcess().Id)
        {
        }

        public void LA()
        {
            // The dialog's button is hidden, so the dialog is closed only by CloseProgressDialog
            // when recording stops.
            Program.recorder.HO = new Minolor.ProgressDialog(Program.Lang(String_0.CQO), "");
            Program.recorder.HO.greenButton1.Visible = false;
            Program.recorder.HO.Show();
        }

        protected override void RecordingStarted()
        {
            Program.Invoke(Program.mainForm, delegate{
                Program.mainForm.Refresh();
                Program.conferenceForm.RecordingStarted();
            });
        }

        protected override void RecordingStopped()
        {
            Program.Invoke(Program.mainForm, delegate{
                CloseProgressDialog();
                Program.conferenceForm.RecordingStopped();
            });
        }

        protected override void Progress(int percent)
        {
            Program.Invoke(Program.mainForm, delegate{
                // A value above the bar's maximum is dropped rather than clamped. For example, 120
                // against a maximum of 100 leaves the bar at its last value.
                if (percent <= HO.progressBar1.Maximum)
                {
                    HO.progressBar1.Value = percent;
                }
            });
        }

        protected override void ErrorOccured()
        {
            Program.Invoke(Program.mainForm, delegate{
                try
                {
                    if (MessageBox.Show(Program.Lang(String_0.XR), Program.Lang(String_0.VR)) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(String_0.WOO);
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    Program.HandleThreadException(false);
                }
                catch (Exception e)
                {
                    Program.HandleException(e);
                }
            });
        }

        private void CloseProgressDialog()
        {
            // Clearing HO after closing means a second stop callback skips the close. The main
            // form is activated whether or not a dialog existed.
            if (this.HO!=null) {
                this.HO.Close();
                HO = null;
            }
            
            Program.mainForm.Activate();
        }
    }

}
