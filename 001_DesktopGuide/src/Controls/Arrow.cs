using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DesktopGuide.Controls
{
    /// <summary>
    /// A line across the control with an arrow head at its end, drawn in ForeColor, pointing from a
    /// note to the part of the screenshot it explains.
    /// </summary>
    public class Arrow : Control
    {
        public enum Direction
        {
            TopToButtom,
            RightToLeft
        }

        public float _CapSize { get; set; } = 10F;
        public Direction _Direction { get; set; } = Direction.TopToButtom;
        public bool _FilledCap { get; set; }
        public float _LineWidth { get; set; } = 1F;
        /// <summary>
        /// The control the arrow is drawn over; its background shows through the arrow's.
        /// </summary>
        public Control _transparentParent { get; set; }

        public Arrow()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point start;
            Point end;
            // The line runs through the middle of the control, so the head ends at its edge.
            if (_Direction == Direction.TopToButtom)
            {
                start = new Point(Width / 2, 0);
                end = new Point(Width / 2, Height - 1);
            }
            else
            {
                start = new Point(Width - 1, Height / 2);
                end = new Point(0, Height / 2);
            }
            using (Pen pen = new Pen(ForeColor, _LineWidth))
            {
                // The head size is given in pixels, and AdjustableArrowCap counts in line widths.
                pen.CustomEndCap = new AdjustableArrowCap(_CapSize / _LineWidth / 2, _CapSize / _LineWidth, _FilledCap);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawLine(pen, start, end);
            }
        }
    }
}
