using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The message dialog as a confirmation: the first button answers OK, the second Cancel.
    /// </summary>
    public class ConfirmForm : MessageForm
    {
        public ConfirmForm(string message, string title, string yesText, string noText)
            : base(title, message, yesText, DialogResult.OK, noText, DialogResult.Cancel)
        {
        }
    }
}
