using System.Diagnostics;
using System.Windows.Forms;

namespace Minolor
{
    public static class URLUtility
    {
        /// <summary>
        /// Opens the address in the system's browser.
        /// </summary>
        public static void OpenURL(Control owner, string url)
        {
            Process.Start(url);
        }
    }
}
