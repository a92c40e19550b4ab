// Stand-in for the user32.dll bindings of MinolorClient (User32.ShowWindow, AllowSetForegroundWindow, ReleaseCapture,
// SendMessage): this machine has no user32, so the calls act on this program's own windows through
// System.Windows.Forms; a window of another process is not reachable here and is left alone.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MinolorClient
{
    public static class User32
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Restores and activates the program's own form with this handle. False when no open form
        /// of this program has it (a window of another process).
        /// </summary>
        public static bool ShowWindow(IntPtr hWnd)
        {
            Form form = FindForm(hWnd);
            if (form == null)
                return false;
            form.Invoke(new MethodInvoker(() =>
            {
                if (form.WindowState == FormWindowState.Minimized)
                    form.WindowState = FormWindowState.Normal;
                form.Show();
                form.Activate();
            }));
            return true;
        }

        /// <summary>
        /// There is no foreground lock on this machine to lift for another process, so nothing is
        /// granted.
        /// </summary>
        public static bool AllowSetForegroundWindow(int processId)
        {
            return false;
        }

        /// <summary>
        /// Takes the mouse capture from whichever control of the program's open forms holds it.
        /// </summary>
        public static bool ReleaseCapture()
        {
            foreach (Form form in Application.OpenForms)
                Release(form);
            return true;
        }

        /// <summary>
        /// Only WM_NCLBUTTONDOWN on the caption is understood: the form is moved with the mouse
        /// until the left button is let go, as the caption drag loop of Windows does. Other
        /// messages, and handles that are not a form of this program, give zero.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Form form = FindForm(hWnd);
            if (form == null || msg != WM_NCLBUTTONDOWN || wParam != HT_CAPTION)
                return IntPtr.Zero;
            Point cursor = Cursor.Position;
            Point location = form.Location;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                form.Location = new Point(location.X + Cursor.Position.X - cursor.X, location.Y + Cursor.Position.Y - cursor.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return IntPtr.Zero;
        }

        private static Form FindForm(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.IsHandleCreated && form.Handle == hWnd)
                    return form;
            }
            return null;
        }

        private static void Release(Control control)
        {
            if (control.Capture)
                control.Capture = false;
            foreach (Control child in control.Controls)
                Release(child);
        }
    }
}
