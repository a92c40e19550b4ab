/*
 * Shows the outcome of a password change on the user settings page H. The success and failure
 * callbacks do the same steps on H's UI thread. Each hides the loading icon and fills in the
 * report label, then shows it. They differ only in the label colour and the localized message key.
 * Each has two layers of handlers. The outer one catches failures from Program.Invoke itself, and
 * the inner one catches failures while updating the controls. J is never read in either callback.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using System;
    using MinolorClient;

    internal class GUIUserAccount : UserAccount
    {
        /// <summary>
        /// The settings page whose loading icon and report label carry the result. It must be
        /// attached from outside before a callback arrives.
        /// </summary>
        public Minolor.UserSettingPage H;
        public Minolor.MainPage J;

        public GUIUserAccount(MinolorClient.MinolorClientClass client) : base(client)
        {
        }

        protected override void OnPasswordChangedSuccessfull()
        {
            try
            {
                Program.Invoke(this.H, delegate{
                    try
                    {
                        // Hiding the icon before showing the label replaces the pending indicator
                        // with the result in a single UI pass.
                        H.loadingIcon1.Visible = false;
                        H.reportLabel.ForeColor = Minolor.Themes.MinolorTheme.SuccessColor;
                        H.reportLabel.Text = Program.Lang(STG_0.RQO);
                        H.reportLabel.Visible = true;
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
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        protected override void OnPasswordChangedFailed()
        {
            try
            {
                Program.Invoke(this.H, delegate {
                    try
                    {
                        H.loadingIcon1.Visible = false;
                        // The error colour and the SQO message key are the only differences from
                        // the success path above.
                        H.reportLabel.ForeColor = Minolor.Themes.MinolorTheme.ErrorColor;
                        H.reportLabel.Text = Program.Lang(STG_0.SQO);
                        H.reportLabel.Visible = true;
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
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }
    }
}
