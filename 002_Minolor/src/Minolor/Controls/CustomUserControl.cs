using System.Windows.Forms;

namespace Minolor.Controls
{
    /// <summary>
    /// Base of the pages shown inside the main window.
    /// </summary>
    public class CustomUserControl : UserControl
    {
    }
}
