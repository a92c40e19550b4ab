using System.Windows.Forms;

namespace DesktopGuide.Controls
{
    /// <summary>
    /// Label of the help pages: a number or a note drawn over the screenshot.
    /// </summary>
    public class MyLabel : Label
    {
    }
}
