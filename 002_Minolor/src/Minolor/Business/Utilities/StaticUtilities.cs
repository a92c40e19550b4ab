using System.Windows.Forms;

namespace Minolor.Business.Utilities
{
    public static class StaticUtilities
    {
        /// <summary>
        /// Opens the Windows firewall settings so the media ports can be allowed; this machine has
        /// no Windows firewall applet, so nothing opens.
        /// </summary>
        public static void ExecuteWindowsFirewallApplet(Form owner)
        {
        }
    }
}
