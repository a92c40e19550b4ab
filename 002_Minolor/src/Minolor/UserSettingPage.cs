/*
 * Lets a user change their password or log out. The constructor fills the labels with localized
 * text from Program.Lang and sets the reading direction from Program.rtl. A save click checks
 * three things in order: the old password is present, the new password's strength is at least 2,
 * and the repeat matches. Only after all three does it start ChangePassword on
 * Program.userAccount. A failed check shows a localized message in reportLabel instead. Resizing
 * picks a background for panel1 from the control width and the primary screen height.
 */
using System;
using System.Windows.Forms;
using Minolor.Business;
using Minolor.Infrastructure;
using System.Runtime.CompilerServices;
namespace Minolor
{
    public partial class UserSettingPage : UserControl
    {
        public UserSettingPage()
        {
            // Any exception during setup goes to Program.HandleException instead of escaping the
            // constructor.
            try
            {
                this.InitializeComponent();
                SaveButton.Text = Program.Lang("HF01b");
                reportLabel.Text = Program.Lang("HF007");
                logoutButton.Text = Program.Lang("HF01f");
                oldPassLabel.Text = Program.Lang("HF004") + ":";
                repeatNewPassLabel.Text = Program.Lang("HF006") + ":";
                NewPasslabel.Text = Program.Lang("HF005") + ":";
                logoutLabel.Text = Program.Lang("HF01c");
                this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

       private void LogoutButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The session is signed out before the hosting form is closed.
                Program.sessionManager.SignOut();
                this.FindForm().Close();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {

                // This hides any earlier message, so only the result of this click is shown.
                reportLabel.Visible = false;
                if (!string.IsNullOrEmpty(oldPassTextbox.Text))
                {
                    // A strength of 0 or 1 is rejected and the HF020 message is shown.
                    if (MinolorEncryptDecrypt.PasswordStrength(newpassTextbox.Text) >= 2)
                    {
                        if (newpassTextbox.Text == RepeatNewPassTextBox.Text)
                        {
                            // The loading icon is shown and this control is assigned to
                            // Program.userAccount.H before the call. The icon is never hidden
                            // here.
                            loadingIcon1.Visible = true;
                            Program.userAccount.H = this;
                            Program.userAccount.ChangePassword(oldPassTextbox.Text, newpassTextbox.Text);
                        }
                        else
                        {
                            reportLabel.ForeColor = Themes.MinolorTheme.ErrorColor;
                            reportLabel.Text = Program.Lang("HF01d");
                            reportLabel.Visible = true;
                        }
                    }
                    else
                    {
                        reportLabel.ForeColor = Themes.MinolorTheme.ErrorColor;
                        reportLabel.Text = Program.Lang("HF020");
                        reportLabel.Visible = true;
                    }
                }
                else
                {
                    reportLabel.ForeColor = Themes.MinolorTheme.ErrorColor;
                    reportLabel.Text = Program.Lang("HF021");
                    reportLabel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void UserSettingPage_Resize(object sender, EventArgs e)
        {
            // Screens shorter than 768 pixels get different middle-width images. Width is tested
            // from widest down. For example, 600 picks bg_490, 500 picks the second branch, and
            // 420 picks the third. A width of 380 or less leaves the current background unchanged.
            // The <= 660 test in the second branch can only matter for widths from 441 to 520,
            // because wider sizes are already taken.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                if (this.Size.Width > 520)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_490;

                }
                else if (this.Size.Width > 440 && this.Size.Width <= 660)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_380_350;

                }
                else if (this.Size.Width > 380)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_330_350;

                }
            }
            else
            {
                if (this.Size.Width > 520)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_490;

                }
                else if (this.Size.Width > 440 && this.Size.Width <= 660)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_430;

                }
                else if (this.Size.Width > 380)
                {
                    this.panel1.BackgroundImage = global::Minolor.Properties.Resources.bg_380;

                }
            }
        }

        /// <summary>
        /// Reads as true exactly when the logout button is disabled.
        /// </summary>
        public bool IsInChangedPassword
        {
            get { return !logoutButton.Enabled; }
            set
            {
                // Setting true disables logout, switches the logout label to 8-point italic, and
                // swaps in the HF00f and HF025 texts. Setting false only re-enables the button.
                this.logoutButton.Enabled = value ? false : true;
                if (value)
                {
                    this.logoutLabel.Font = new System.Drawing.Font(this.logoutLabel.Font.Name, 8, System.Drawing.FontStyle.Italic);
                    SaveButton.Text = Program.Lang("HF00f");
                    this.logoutLabel.Text = Program.Lang("HF025");
                }

            }
        }

        private void RepeatNewPassTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void newpassTextbox_TextChanged(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
