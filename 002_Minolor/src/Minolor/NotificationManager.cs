namespace Minolor
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A small note at the bottom right of the screen that stays until it is hidden or replaced,
    /// and error messages. The note is shown on the main window's thread, from whatever thread asks.
    /// </summary>
    internal class NotificationManager
    {
        public static readonly NotificationManager Instance = new NotificationManager();

        private Form note;
        private Label noteLabel;

        public void Show(string text)
        {
            Program.Invoke(Program.mainForm, () =>
            {
                if (note == null || note.IsDisposed)
                {
                    note = new Form
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        ShowInTaskbar = false,
                        TopMost = true,
                        StartPosition = FormStartPosition.Manual,
                        Size = new Size(300, 60)
                    };
                    noteLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                    note.Controls.Add(noteLabel);
                }
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                note.Location = new Point(area.Right - note.Width - 10, area.Bottom - note.Height - 10);
                noteLabel.Text = text;
                note.Show();
            });
        }

        public void Hide()
        {
            Program.Invoke(Program.mainForm, () =>
            {
                if (note != null && !note.IsDisposed)
                    note.Hide();
            });
        }

        public static DialogResult showError(string text)
        {
            return MessageBox.Show(text, Program.Lang("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
