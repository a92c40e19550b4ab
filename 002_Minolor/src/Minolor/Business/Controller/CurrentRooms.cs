using System.Windows.Forms;

using Minolor.Business.FormSizeManagers;

namespace Minolor.Business.Controller
{
    /// <summary>
    /// The conference room window while a room is rejoined.
    /// </summary>
    public static class CurrentRooms
    {
        /// <summary>
        /// Puts the window back to its normal state and default size.
        /// </summary>
        public static void ResetConferenceRoomForm(Form form)
        {
            form.WindowState = FormWindowState.Normal;
            ConferenceFormSizeManager.GetInstance().SetParametersInitialization();
        }

        public static void ShowConferenceRoomForm(Form form)
        {
            form.Show();
        }

        public static void SetWindowToForeground(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
            form.BringToFront();
        }
    }
}
