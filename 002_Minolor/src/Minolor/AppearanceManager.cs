namespace Minolor
{
    using System.Windows.Forms;

    /// <summary>
    /// Puts texts and buttons on the conference and progress windows.
    /// </summary>
    internal static class AppearanceManager
    {
        public static void AssignStringResource(Control control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// The button becomes the one that Escape presses.
        /// </summary>
        public static void SetCancelButton(Form form, IButtonControl button)
        {
            form.CancelButton = button;
        }
    }
}
