using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// Paints a soft shadow on a borderless pop-up around its content panel: the content's bounds,
    /// grown by the spread, moved by the depth in the given direction (degrees, 0 = right,
    /// counter-clockwise) and blurred over BlurRadius pixels.
    /// </summary>
    public class Dropshadow
    {
        private readonly Form owner;
        private readonly Control content;

        public int Depth { get; set; }
        public int Direction { get; set; }
        public int BlurRadius { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int ShadowSpread { get; set; }
        public bool ShadowEnabled { get; set; } = true;

        public int ShadowBlur
        {
            get { return BlurRadius; }
            set { BlurRadius = value; }
        }

        public Color ShadowColor
        {
            get { return Color; }
            set { Color = value; }
        }

        public Dropshadow(Form owner, Control content)
        {
            this.owner = owner;
            this.content = content;
            owner.Paint += new PaintEventHandler(PaintShadow);
            owner.Invalidate();
        }

        private void PaintShadow(object sender, PaintEventArgs e)
        {
            if (!ShadowEnabled || content.IsDisposed)
                return;
            double angle = Direction * Math.PI / 180;
            Rectangle rect = content.Bounds;
            rect.Offset((int)Math.Round(Depth * Math.Cos(angle)), -(int)Math.Round(Depth * Math.Sin(angle)));
            rect.Inflate(ShadowSpread, ShadowSpread);
            int blur = Math.Max(1, BlurRadius);
            // Rings from the outside in, each a little darker, give the blurred edge.
            for (int i = blur; i > 0; i--)
            {
                Rectangle ring = Rectangle.Inflate(rect, i, i);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(Math.Min(255, 80 / blur), Color)))
                {
                    e.Graphics.FillRectangle(brush, ring);
                }
            }
        }
    }
}
