using System;

namespace Minolor.Infrastructure.Helpers
{
    /// <summary>
    /// Window calls of the Windows API that this machine has no counterpart for.
    /// </summary>
    public static class WinAPIHelper
    {
        /// <summary>
        /// The Windows show style of a new window; WinForms shows the window itself here, so
        /// there is nothing to do.
        /// </summary>
        public static void __Show(IntPtr handle)
        {
        }
    }
}
