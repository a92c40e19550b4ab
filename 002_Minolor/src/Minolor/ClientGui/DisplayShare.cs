using System.Drawing;
using System.Windows.Forms;

namespace MinolorClient.Share
{
    /// <summary>
    /// The compact "sharing" layout of the conference window: keeps the normal layout while a
    /// share is on, names the monitor being shared and gives it back when the share stops.
    /// </summary>
    public class DisplayShare
    {
        /// <summary>
        /// Width of the strip the conference window shrinks to while sharing.
        /// </summary>
        private const int SharingWidth = 640;

        private readonly float[] columnWidths;

        private bool sharing;

        private Size formSize;

        private Point formLocation;

        private int participantsLimit;

        private int timeLabelWidth;

        /// <summary>
        /// Captures the toolbar column widths, so they can be put back after sharing.
        /// </summary>
        public DisplayShare(TableLayoutColumnStyleCollection toolbarColumns)
        {
            columnWidths = new float[toolbarColumns.Count];
            for (int column = 0; column < columnWidths.Length; column++)
            {
                columnWidths[column] = toolbarColumns[column].Width;
            }
            MonitorIndex = -1;
        }

        /// <summary>
        /// The shared monitor, -1 when nothing is shared.
        /// </summary>
        public int MonitorIndex { get; set; }

        public bool ChatVisible { get; set; }

        public bool ShareIsActive()
        {
            return sharing;
        }

        public void SetSharing(bool share)
        {
            sharing = share;
        }

        /// <summary>
        /// The device name of the monitor at index; the primary monitor when there is no such
        /// monitor.
        /// </summary>
        public string Monitor(int index)
        {
            return GetScreen(index).DeviceName;
        }

        public void SaveFormSize(Size size)
        {
            formSize = size;
        }

        public Size GetFormSize()
        {
            return formSize;
        }

        public void SaveFormLocation(Point location)
        {
            formLocation = location;
        }

        public Point GetFormLocation()
        {
            return formLocation;
        }

        /// <summary>
        /// The top centre of the shared monitor's working area, where the strip goes.
        /// </summary>
        public Point GetSharingLocation()
        {
            Rectangle area = GetScreen(MonitorIndex).WorkingArea;
            return new Point(area.Left + (area.Width - SharingWidth) / 2, area.Top);
        }

        public void SaveParticipantsLimit(int limit)
        {
            participantsLimit = limit;
        }

        public void SaveTimeLabelWidth(int width)
        {
            timeLabelWidth = width;
        }

        public int GetTimeLabelWidth()
        {
            return timeLabelWidth;
        }

        /// <summary>
        /// The toolbar spans the window, so its width before sharing is the saved window width.
        /// </summary>
        public int GetToolbarWidth()
        {
            return formSize.Width;
        }

        public float GetColumnWidth(int column)
        {
            return columnWidths[column];
        }

        private static Screen GetScreen(int index)
        {
            Screen[] screens = Screen.AllScreens;
            return index >= 0 && index < screens.Length ? screens[index] : Screen.PrimaryScreen;
        }
    }
}
