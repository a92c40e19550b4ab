using System;

namespace Minolor.Controls
{
    /// <summary>
    /// Window calls of the Windows API that this machine has no counterpart for.
    /// </summary>
    public static class wind32_Message_detail
    {
        /// <summary>
        /// The drop shadow Windows draws around a borderless window; there is none to turn on here.
        /// </summary>
        public static void EnableShadow(IntPtr handle)
        {
        }
    }
}
