/*
 * Collects a problem description and contact details, then emails them with zipped log and XML
 * files. The constructor fills the contact fields from Program.myEntity and Program.phoneNumber.
 * ShowDialogWait shows the form modally with the static isVisible flag raised, and ShowDialogAsync
 * does the same on a new thread. Send checks the phone number, saves it to the config file, logs
 * the report and passes it to SendBugReport. SendBugReport builds the archive, starts a worker
 * that tries up to three SMTP setups, and blocks on a progress dialog until the worker closes it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using MinolorClient;
using Minolor.Controls;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Threads;
using Minolor.Business;

namespace Minolor
{
    public class BugReportForm : CustomForm
    {
        /// <summary>
        /// Holds the user ID from Program.myEntity, which goes into the report's "User ID" line. It
        /// stays empty when there is no user entity.
        /// </summary>
        private string mStrKey;

        /// <summary>
        /// Other code can read this to see whether ShowDialogWait currently has a form open inside
        /// ShowDialog.
        /// </summary>
        public static bool isVisible;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private GreenButton btnNo;
        private GreenButton btnBugReport;
        private Label lblFooter;
        private Label lblReport;
        private Label lblName;
        private Label lblEmail;
        private Label lblPhone;
        private TextBox txtReport;
        private TextBox txtPhone;
        private TextBox txtEmail;
        private TextBox txtName;
        private Label lblBugReport;

        /// <summary>
        /// details fills the description box, and the contact fields come from the signed-in user
        /// when Program.myEntity is set. The localized texts set here replace InitializeComponent's
        /// default label and button texts.
        /// </summary>
        public BugReportForm(string details = "")
        {
            this.mStrKey = "";
            try
            {
                this.InitializeComponent();
                this.lblReport.Text = Program.Lang("BugReportDescription");
                this.lblName.Text = Program.Lang("Name") + "*";
                this.lblEmail.Text = Program.Lang("Email") + "*";
                this.lblPhone.Text = Program.Lang("Phone") + "*";
                this.btnNo.Text = Program.Lang("Cancel");
                this.btnBugReport.Text = Program.Lang("SendBugReport");
                this.lblFooter.Text = Program.Lang("BugReportFooter");
                this.Text = Program.Lang("BugReportTitle");
                this.ControlBox = false;
                // The form has its own heading and Cancel button; the base form's title bar would
                // take the top of panel1 and push the Send and Cancel buttons out of sight.
                this.TitleBar = false;
                MinolorClient.VidyoPortalUserService.Entity user = Program.myEntity;
                if (user != null)
                {
                    this.txtName.Text = user.DisplayName;
                    this.txtEmail.Text = user.EmailAddress;
                    this.txtPhone.Text = Program.phoneNumber;
                    this.mStrKey = user.UserID;
                }
                this.txtReport.Text = details;
                // Send stays disabled unless Program.bugReport is true, while Cancel always stays
                // usable.
                this.btnBugReport.Enabled = Program.bugReport;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Blocks the calling thread until the form closes; isVisible is raised only around the
        /// modal call.
        /// </summary>
        public static void ShowDialogWait(string details = "")
        {
            try
            {
                BugReportForm.isVisible = true;
                new BugReportForm(details).ShowDialog();
                BugReportForm.isVisible = false;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public static void ShowDialogAsync(string details = "")
        {
            try
            {
                // The lambda captures details. ShowDialog runs its own message loop on the new
                // thread, so this method returns at once.
                ThreadManager.NewThreadStart(new ThreadStart(() => BugReportForm.ShowDialogWait(details)), null);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Phone is the only field checked; name, email and description may be empty.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtPhone.Text))
                {
                    MessageBox.Show(Program.Lang("PhoneRequired"));
                    return;
                }
                if (!ClsAppData.PhoneNumberRegex.IsMatch(this.txtPhone.Text))
                {
                    MessageBox.Show(Program.Lang("InvalidPhone"));
                    return;
                }
                // The number is saved before sending, so it stays stored and fills the field next
                // time even if every send attempt fails.
                Program.phoneNumber = this.txtPhone.Text;
                Program.WriteConfigFile();
                // The lines are separated by CRLF, for example "Name: X", "Email: x@y", "User ID:
                // 7", "Phone: 555", "Description:", then the free text. SendBugReport later turns
                // each CRLF into <br/>.
                string str = string.Concat(new string[]
                {
                    "Name: ",
                    this.txtName.Text,
                    "\r\nEmail: ",
                    this.txtEmail.Text,
                    "\r\nUser ID: ",
                    this.mStrKey,
                    "\r\nPhone: ",
                    this.txtPhone.Text,
                    "\r\nDescription:\r\n",
                    this.txtReport.Text
                });
                LogManager.Log(LogSender.BugReport, "Bug report: " + str, LogType.Info, LoggedFor.Support);
                // The form is hidden so that only the progress dialog shows during sending.
                // SendBugReport returns only after that dialog closes, and then this form closes.
                this.Hide();
                BugReportForm.SendBugReport(str, true);
                this.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds the archive on the calling thread, then sends it on a worker thread while the
        /// calling thread waits in the progress dialog's ShowDialog. highPriority marks the mail as
        /// High priority.
        /// </summary>
        private static void SendBugReport(string report, bool highPriority)
        {
            // The timestamp uses the current culture's date format, and every retry reuses the
            // same subject.
            string subject = "Bug report " + DateTime.Now.ToString();
            string body = string.Format("<html><body>{0}</body></html>", report.Replace("\r\n", "<br/>"));
            List<string> files = new List<string>();
            if (File.Exists(Program.DataDirectory + "\\client.log"))
            {
                files.Add(Program.DataDirectory + "\\client.log");
            }
            // Directory.GetFiles throws when a folder is missing; that exception leaves this
            // method before any dialog appears and reaches btnOK_Click's handler.
            files.AddRange(Directory.GetFiles(Program.DataDirectory, "*.xml"));
            files.AddRange(Directory.GetFiles(Program.DataDirectory + "\\Vidyo", "*.log"));
            string zipPath = Program.DataDirectory + "\\BugReport.zip";
            // Every report uses this same archive path, and the file is deleted only after a send
            // succeeds.
            ZipCompress.Compress(zipPath, files.ToArray(), true);
            ProgressDialog3 frmProgress = new ProgressDialog3(Program.Lang("SendingBugReport") + "\r\n" + Program.Lang("PleaseWait"), Program.Lang("SendingBugReportTitle"));
            ThreadManager.NewThreadStart(new ThreadStart(() =>
            {
                try
                {
                    // attempt chooses the SMTP setup: 0 reads host, port and SSL from the
                    // BugReportSmtp app settings, while 1 and 2 use fixed accounts and hosts. Each
                    // failure moves 0 to 1 and 1 to 2. A failure at 2 asks the user: Retry starts
                    // again at 0, and Cancel ends the loop.
                    int attempt = 0;
                    while (true)
                    {
                        string account;
                        string host;
                        int port;
                        string password;
                        bool enableSsl;
                        if (attempt == 0)
                        {
                            account = "bugreport@mail.example";
                            host = ConfigurationManager.AppSettings["BugReportSmtpHost"];
                            // These parse calls run before the inner try. A missing or malformed
                            // setting therefore throws to the outer handler, which ends the send
                            // without trying setups 1 and 2.
                            port = int.Parse(ConfigurationManager.AppSettings["BugReportSmtpPort"]);
                            password = "<SMTP_PASSWORD>";
                            enableSsl = bool.Parse(ConfigurationManager.AppSettings["BugReportSmtpSsl"]);
                        }
                        else if (attempt == 1)
                        {
                            account = "bugreport@mail.example";
                            host = "smtp.mail.example";
                            port = 25;
                            password = "<SMTP_PASSWORD>";
                            enableSsl = true;
                        }
                        else
                        {
                            account = "bugreport@backup.example";
                            host = "smtp.backup.example";
                            port = 587;
                            password = "<BACKUP_SMTP_PASSWORD>";
                            enableSsl = true;
                        }
                        try
                        {
                            LogManager.Log(LogSender.BugReport, "Sending bug report from " + account + "...", LogType.Info, LoggedFor.Support);
                            // Disposing the message after each attempt also disposes its
                            // attachment, which releases the zip file before File.Delete or the
                            // next attempt.
                            using (MailMessage email = new MailMessage(account, "support@mail.example"))
                            {
                                email.Subject = subject;
                                email.Body = body;
                                email.IsBodyHtml = true;
                                email.Attachments.Clear();
                                email.Attachments.Add(new Attachment(zipPath));
                                if (highPriority)
                                {
                                    email.Priority = MailPriority.High;
                                }
                                SmtpClient smtp = new SmtpClient(host, port);
                                smtp.UseDefaultCredentials = false;
                                smtp.Credentials = new NetworkCredential(account, password);
                                smtp.EnableSsl = enableSsl;
                                smtp.Send(email);
                            }
                            File.Delete(zipPath);
                            if (frmProgress != null)
                            {
                                frmProgress.CloseForm();
                                // Setting it to null keeps the finally block from closing the
                                // dialog a second time.
                                frmProgress = null;
                            }
                            // Shown from the worker thread after the progress dialog has already
                            // closed.
                            MessageBox.Show(Program.Lang("BugReportSent"));
                            break;
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            LogManager.Log(LogSender.BugReport, ex.Message, LogType.Error, LoggedFor.Support);
                            if (attempt == 0)
                            {
                                attempt = 1;
                            }
                            else if (attempt == 1)
                            {
                                attempt = 2;
                            }
                            else if (MessageBox.Show(Program.Lang("SendBugReportFailed"), Program.Lang("SendBugReportFailedTitle"), MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                            {
                                attempt = 0;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    Program.HandleThreadException(false);
                }
                catch (Exception ex)
                {
                    Program.HandleException(ex);
                }
                finally
                {
                    // On the cancel and error paths the dialog is still open, and closing it here
                    // releases the ShowDialog call below.
                    if (frmProgress != null)
                    {
                        frmProgress.CloseForm();
                    }
                }
            }), null);
            // Blocks the calling thread until the worker calls CloseForm.
            frmProgress.ShowDialog();
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Drops every typed character that is neither a digit nor a control key such as Backspace.
        /// Text pasted through the context menu raises no KeyPress, so it is checked only by
        /// PhoneNumberRegex on Send.
        /// </summary>
        private void mtxtTelephoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (int)e.KeyChar != 8)
                e.Handled = true;
            if ((int)e.KeyChar == 40 && ((Control)sender).Text.IndexOf(')') > 2)
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label and button texts set here are replaced by localized text in the constructor;
        /// only lblBugReport keeps its default. The buttons are typed GreenButton, so BackColor,
        /// FlatStyle, ForeColor, UseVisualStyleBackColor and FlatAppearance writes go to
        /// GreenButton's hiding members and have no effect. Font is kept, but its weight follows
        /// the enabled state.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblBugReport = new Label();
            this.lblReport = new Label();
            this.lblName = new Label();
            this.lblEmail = new Label();
            this.lblPhone = new Label();
            this.txtReport = new TextBox();
            this.txtPhone = new TextBox();
            this.txtEmail = new TextBox();
            this.txtName = new TextBox();
            this.btnNo = new GreenButton();
            this.btnBugReport = new GreenButton();
            this.lblFooter = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.lblBugReport);
            this.panel1.Controls.Add(this.lblReport);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.txtReport);
            this.panel1.Controls.Add(this.txtPhone);
            this.panel1.Controls.Add(this.txtEmail);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.btnNo);
            this.panel1.Controls.Add(this.btnBugReport);
            this.panel1.Controls.Add(this.lblFooter);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(490, 440);
            this.panel1.TabIndex = 0;
            this.lblBugReport.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)0);
            this.lblBugReport.ForeColor = Color.DimGray;
            this.lblBugReport.Location = new Point(9, 49);
            this.lblBugReport.Name = "lblBugReport";
            this.lblBugReport.Size = new Size(451, 15);
            this.lblBugReport.TabIndex = 0;
            this.lblBugReport.Text = "Bug Report";
            this.lblBugReport.TextAlign = ContentAlignment.MiddleLeft;
            this.lblReport.Location = new Point(8, 73);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new Size(74, 15);
            this.lblReport.TabIndex = 2;
            this.lblReport.Text = "Description";
            this.lblReport.TextAlign = ContentAlignment.MiddleLeft;
            this.lblName.Location = new Point(8, 113);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(55, 17);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name*";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblEmail.Location = new Point(8, 143);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(55, 15);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Email*";
            this.lblEmail.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPhone.Location = new Point(8, 172);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(55, 15);
            this.lblPhone.TabIndex = 5;
            this.lblPhone.Text = "Phone*";
            this.lblPhone.TextAlign = ContentAlignment.MiddleLeft;
            this.txtReport.Location = new Point(150, 72);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.Size = new Size(329, 24);
            this.txtReport.TabIndex = 0;
            this.txtPhone.Location = new Point(150, 172);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(329, 20);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.KeyPress += new KeyPressEventHandler(this.mtxtTelephoneNumber_KeyPress);
            this.txtEmail.Location = new Point(150, 142);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(329, 20);
            this.txtEmail.TabIndex = 8;
            this.txtName.Location = new Point(150, 112);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(329, 20);
            this.txtName.TabIndex = 7;
            this.btnNo.BackColor = Properties.Settings.Default.ButtonColor;
            this.btnNo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNo.BorderSize = 0;
            this.btnNo.CornerRadius = 2U;
            this.btnNo.FlatAppearance.BorderSize = 0;
            this.btnNo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnNo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnNo.FlatStyle = FlatStyle.Flat;
            this.btnNo.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnNo.ForeColor = Color.White;
            this.btnNo.Location = new Point(260, 400);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(100, 30);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "Cancel";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new EventHandler(this.btnCancel_Click_1);
            this.btnBugReport.BackColor = Properties.Settings.Default.ButtonColor;
            this.btnBugReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBugReport.BorderSize = 0;
            this.btnBugReport.CornerRadius = 2U;
            this.btnBugReport.FlatAppearance.BorderSize = 0;
            this.btnBugReport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBugReport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBugReport.FlatStyle = FlatStyle.Flat;
            this.btnBugReport.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnBugReport.ForeColor = Color.White;
            this.btnBugReport.Location = new Point(150, 400);
            this.btnBugReport.Name = "btnBugReport";
            this.btnBugReport.Size = new Size(100, 30);
            this.btnBugReport.TabIndex = 1;
            this.btnBugReport.Text = "Send";
            this.btnBugReport.UseVisualStyleBackColor = false;
            this.btnBugReport.Click += new EventHandler(this.btnOK_Click);
            this.lblFooter.ForeColor = Color.DimGray;
            this.lblFooter.Location = new Point(8, 352);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new Size(474, 48);
            this.lblFooter.TabIndex = 20;
            this.lblFooter.Text = "";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(490, 440);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            this.MaximizeBox = false;
            this.Name = "BugReportForm";
            this.RightToLeft = RightToLeft.No;
            this.Text = "Bug Report";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
