using System.Windows.Forms;

namespace Minolor
{
    public static class ClipboardManager
    {
        /// <summary>
        /// Copies the link of the current conference's room; nothing when no room is joined.
        /// </summary>
        public static void set(Form owner)
        {
            ClientApplication.ConferenceBriefInfo brief = ClientApplication.ConferenceBrief;
            if (brief != null && !string.IsNullOrEmpty(brief.Room.URL))
            {
                Clipboard.SetText(brief.Room.URL);
            }
        }
    }
}
