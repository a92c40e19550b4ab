using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The message dialog: a message (OK), or a question with a caption (Yes/No).
    /// </summary>
    public static class MessageBoxForm
    {
        public static DialogResult Show(string message)
        {
            return MessageForm.ShowMessage(message);
        }

        public static DialogResult Show(string message, string caption)
        {
            return QuestionForm.ShowDialog(message, caption);
        }
    }
}
