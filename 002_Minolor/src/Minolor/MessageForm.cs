using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The program's one message dialog: a text with one button (OK) or two (yes/no), optionally
    /// closing itself after a time. QuestionForm, ConfirmForm, EndConferenceForm, CallRatingForm,
    /// MessageBoxForm, MessageBoxEx and SimpleMessageForm are this dialog under their callers' names.
    /// </summary>
    public class MessageForm : Form
    {
        private Label messageLabel;
        private FlowLayoutPanel buttonPanel;
        private GreenButton yesButton;
        private GreenButton noButton;
        private Timer closeTimer;
        private bool timed;

        /// <summary>
        /// A message with one button that has the given text.
        /// </summary>
        public MessageForm(string buttonText, string message)
            : this(string.Empty, message, buttonText, DialogResult.OK, null, DialogResult.None)
        {
        }

        /// <summary>
        /// The dialog: a caption, a message, the first button and, when noText is not null, a
        /// second one. Each button closes the form with its result.
        /// </summary>
        protected MessageForm(string caption, string message, string yesText, DialogResult yesResult, string noText, DialogResult noResult)
        {
            this.messageLabel = new Label();
            this.buttonPanel = new FlowLayoutPanel();
            this.yesButton = new GreenButton();
            this.noButton = new GreenButton();
            this.closeTimer = new Timer();
            this.SuspendLayout();

            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.Padding = new Padding(12);
            this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.messageLabel.Text = message;

            this.yesButton.Size = new Size(100, 32);
            this.yesButton.Text = string.IsNullOrEmpty(yesText) ? "OK" : yesText;
            this.yesButton.DialogResult = yesResult;

            this.noButton.Size = new Size(100, 32);
            this.noButton.Text = noText;
            this.noButton.DialogResult = noResult;
            this.noButton.Visible = noText != null;

            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Height = 46;
            this.buttonPanel.Padding = new Padding(6);
            this.buttonPanel.Controls.Add(this.noButton);
            this.buttonPanel.Controls.Add(this.yesButton);

            this.yesButton.Click += new EventHandler(this.button_Click);
            this.noButton.Click += new EventHandler(this.button_Click);
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);

            this.AcceptButton = this.yesButton;
            this.CancelButton = noText != null ? this.noButton : this.yesButton;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 170);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.buttonPanel);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            this.RightToLeftLayout = Program.rtl;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = caption;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closes the form by itself after the given milliseconds, once shown.
        /// </summary>
        protected void CloseAfter(int milliseconds)
        {
            this.closeTimer.Interval = Math.Max(1, milliseconds);
            this.timed = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.timed)
            {
                this.closeTimer.Start();
            }
        }

        /// <summary>
        /// A button's DialogResult closes only a modal form; a form opened with Show is closed here.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (!this.Modal)
            {
                this.Close();
            }
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            if (this.Modal)
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// Shows a message with an OK button and waits for it.
        /// </summary>
        public static DialogResult ShowMessage(string message)
        {
            using (MessageForm form = GetMessageForm(string.Empty, message))
            {
                return form.ShowDialog();
            }
        }

        public static DialogResult ShowDialog(string message)
        {
            return ShowMessage(message);
        }

        /// <summary>
        /// Shows a message that closes by itself after the given seconds, and waits for it.
        /// </summary>
        public static DialogResult ShowTimedMessage(string message, int seconds)
        {
            using (MessageForm form = GetTimedMessageForm(message, seconds))
            {
                return form.ShowDialog();
            }
        }

        public static MessageForm GetMessageForm(string caption, string message)
        {
            return new MessageForm(caption, message, Program.Lang("OK"), DialogResult.OK, null, DialogResult.None);
        }

        public static MessageForm GetTimedMessageForm(string message, int seconds)
        {
            MessageForm form = GetMessageForm(string.Empty, message);
            form.CloseAfter(seconds * 1000);
            return form;
        }

        /// <summary>
        /// A notice without buttons that closes by itself after the given milliseconds.
        /// </summary>
        public static MessageForm PopUp(string message, int milliseconds)
        {
            MessageForm form = GetMessageForm(string.Empty, message);
            form.buttonPanel.Visible = false;
            // The callers shrink a pop-up to a quarter of its height; the text keeps the whole of it.
            form.messageLabel.Padding = new Padding(0);
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.CloseAfter(milliseconds);
            return form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
