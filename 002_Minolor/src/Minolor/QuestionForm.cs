using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The message dialog as a question: the first button answers OK, the second Cancel.
    /// </summary>
    public class QuestionForm : MessageForm
    {
        public QuestionForm(string title, string yesText, string message, string noText)
            : base(title, message, yesText, DialogResult.OK, noText, DialogResult.Cancel)
        {
        }

        /// <summary>
        /// Asks a yes/no question and waits: Yes or No.
        /// </summary>
        public static DialogResult ShowDialog(string message, string caption)
        {
            using (QuestionForm form = new QuestionForm(caption, Program.Lang("Yes"), message, Program.Lang("No")))
            {
                return form.ShowDialog() == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
            }
        }
    }
}
