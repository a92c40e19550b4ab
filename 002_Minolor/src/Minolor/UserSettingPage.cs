using System;
using System.Windows.Forms;
using Minolor.Business;
using Minolor.Infrastructure;
using Minolor.FontManager;
using System.Runtime.CompilerServices;
namespace Minolor
{
    public partial class UserSettingPage : UserControl
    {
        public UserSettingPage()
        {
            try
            {
                this.InitializeComponent();
                SaveButton.Text = Resources.GetValue("HF01b");
                reportLabel.Text = Resources.GetValue("HF007");
                logoutButton.Text = Resources.GetValue("HF01f");
                oldPassLabel.Text = Resources.GetValue("HF004") + ":";
                repeatNewPassLabel.Text = Resources.GetValue("HF006") + ":";
                NewPasslabel.Text = Resources.GetValue("HF005") + ":";
                logoutLabel.Text = Resources.GetValue("HF01c");
                this.RightToLeft = Validation.RightToLeft() ? RightToLeft.Yes : RightToLeft.No;
            }
            catch (Exception ex)
            {
                ExceptionManager.ExeptionHandle(ex);
            }
        }

       private void LogoutButton_Click(object sender, EventArgs e)
        {
            try
            {
                AppUIManager.HandleLogout(this.FindForm());
            }
            catch (Exception ex)
            {
                ExceptionManager.ExeptionHandle(ex);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {

                reportLabel.Visible = false;
                if (SmartTextBox.isNotEmpty(oldPassTextbox.Text, ValidatorType.PASS_TYPE))
                {
                    if (MinolorEncryptDecrypt.PasswordStrength(newpassTextbox.Text) >= 2)
                    {
                        if (SmartTextBox.isRepeatPassMatched(newpassTextbox.Text, RepeatNewPassTextBox.Text))
                        {
                            loadingIcon1.Visible = true;
                            MinolorBusiness.GetInstance().setChangePassInterface(this);
                            MinolorBusiness.GetInstance().changePass(newpassTextbox.Text);
                        }
                        else
                        {
                            reportLabel.ForeColor = UIResources.UiAppearance.ERROR_MESSAGE_COLOR;
                            reportLabel.Text = Resources.GetValue("HF01d");
                            reportLabel.Visible = true;
                        }
                    }
                    else
                    {
                        reportLabel.ForeColor = UIResources.UiAppearance.ERROR_MESSAGE_COLOR;
                        reportLabel.Text = Resources.GetValue("HF020");
                        reportLabel.Visible = true;
                    }
                }
                else
                {
                    reportLabel.ForeColor = UIResources.UiAppearance.ERROR_MESSAGE_COLOR;
                    reportLabel.Text = Resources.GetValue("HF021");
                    reportLabel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ExeptionHandle(ex);
            }
        }

        private void UserSettingPage_Resize(object sender, EventArgs e)
        {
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

        public bool IsInChangedPassword
        {
            get { return logoutButton.Enabled; ; }
            set
            {
                this.logoutButton.Enabled = value ? false : true;
                if (value)
                {
                    this.logoutLabel.Font = new System.Drawing.Font(Resources.getFontName(), 8, System.Drawing.FontStyle.Italic);
                    SaveButton.Text = Resources.GetValue("HF00f");
                    this.logoutLabel.Text = Resources.GetValue("HF025");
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
