using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The message dialog showing a message with an OK button.
    /// </summary>
    public static class SimpleMessageForm
    {
        public static DialogResult Show(string message)
        {
            return MessageForm.ShowMessage(message);
        }
    }
}
