using System.Windows.Forms;

namespace Minolor
{
    public static class ActivationHelper
    {
        /// <summary>
        /// Shows the dialog modally over the active window.
        /// </summary>
        public static void activateModalDialog(Form dialog)
        {
            dialog.ShowDialog(Form.ActiveForm);
        }
    }
}
