using System.Windows.Forms;

namespace Minolor
{
    public static class WindowHelper
    {
        /// <summary>
        /// Moves the form with the mouse, as a drag of its caption, starting from a press on the
        /// control.
        /// </summary>
        public static void DragForm(Control control, Form form)
        {
            MinolorClient.User32.ReleaseCapture();
            MinolorClient.User32.SendMessage(form.Handle, MinolorClient.User32.WM_NCLBUTTONDOWN, MinolorClient.User32.HT_CAPTION, 0);
        }
    }
}
