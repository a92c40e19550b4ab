using System.Windows.Forms;

namespace Minolor.Controls
{
    /// <summary>
    /// Text box of the chat history.
    /// </summary>
    public class myRichTextBox : RichTextBox
    {
    }
}
