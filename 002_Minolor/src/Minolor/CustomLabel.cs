/*
 * Label that swaps its text and back colours while the pointer is over it or a button is pressed,
 * and can draw a solid border and a bottom line. The hiding ForeColor and BackColor properties
 * store the normal colours in their own fields, so the mouse handlers can put them back after
 * applying the over or click colours. Enter applies the over colours, down applies the click
 * colours, and both leave and up restore the normal ones. The border and line are painted after
 * the base label, and the hover border is picked from the cursor position at paint time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minolor
{
    public class CustomLabel : Label
    {
        /// <summary>
        /// Normal colours put back on mouse leave and mouse up; they stay Color.Empty until set
        /// through this class's ForeColor and BackColor, not through Label's.
        /// </summary>
        private Color _foreColor;
        private Color _backColor;

        /// <summary>
        /// Text colours applied while the pointer is over the label and while it is pressed; empty
        /// unless set.
        /// </summary>
        private Color _oForeColor;
        private Color _cForeColor;

        /// <summary>
        /// Back colours for hover and press, paired with the text colours above.
        /// </summary>
        private Color _oBackColor;
        private Color _cBackColor;

        public CustomLabel()
        {
        }

        public Color ForeColorOver
        {
            get
            {
                return this._oForeColor;
            }
            set
            {
                this._oForeColor = value;
            }
        }

        public Color ForeColorClick
        {
            get
            {
                return this._cForeColor;
            }
            set
            {
                this._cForeColor = value;
            }
        }

        public Color BackColorOver
        {
            get
            {
                return this._oBackColor;
            }
            set
            {
                this._oBackColor = value;
            }
        }

        public Color BackColorClick
        {
            get
            {
                return this._cBackColor;
            }
            set
            {
                this._cBackColor = value;
            }
        }

        /// <summary>
        /// Hides Label.ForeColor with new, so this setter runs only when the label is typed as
        /// CustomLabel. A write through a Label or Control reference changes the base colour but
        /// not _foreColor, and the next leave or mouse up puts the stored value back.
        /// </summary>
        new public Color ForeColor
        {
            get
            {
                return this._foreColor;
            }

            set
            {
                this._foreColor = value;
                base.ForeColor = value;
            }
        }

        new public Color BackColor
        {
            get
            {
                return this._backColor;
            }

            set
            {
                this._backColor = value;
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Applies the over colours to the base control and leaves the stored normal colours alone
        /// so leave can restore them; if the over colours were never set, the base is given
        /// Color.Empty.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._oForeColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._oBackColor;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._foreColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._backColor;

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Press colours replace whatever hover colours are showing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._cForeColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._cBackColor;

            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Mouse up goes to the normal colours, not the over colours, even while the pointer is
        /// still on the label; the over colours come back only on the next enter.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._foreColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._backColor;

            base.OnMouseUp(mevent);
        }

        private Color _borderColor;
        private Color _borderHoverColor;
        private Color _bottomLineColor;

        /// <summary>
        /// The border drawn around the label; none when empty.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The border while the mouse is over the label; BorderColor when empty.
        /// </summary>
        public Color BorderHoverColor
        {
            get
            {
                return this._borderHoverColor;
            }
            set
            {
                this._borderHoverColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A line drawn along the bottom of the label; none when empty.
        /// </summary>
        public Color BottomLineColor
        {
            get
            {
                return this._bottomLineColor;
            }
            set
            {
                this._bottomLineColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Alias of BackColorOver; both names read and write the same field, as HoverForeColor does
        /// for ForeColorOver.
        /// </summary>
        public Color HoverBackColor
        {
            get
            {
                return this.BackColorOver;
            }
            set
            {
                this.BackColorOver = value;
            }
        }

        public Color HoverForeColor
        {
            get
            {
                return this.ForeColorOver;
            }
            set
            {
                this.ForeColorOver = value;
            }
        }

        /// <summary>
        /// The colour of the text when the mouse is not over the label (ForeColor).
        /// </summary>
        public Color LeaveForeColor
        {
            get
            {
                return this.ForeColor;
            }
            set
            {
                this.ForeColor = value;
            }
        }

        /// <summary>
        /// Paints the label first, then draws the border and the bottom line on top so text and
        /// background don't cover them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color border = this._borderColor;
            // The hover border comes from where the cursor is during this paint, not from the
            // enter and leave handlers, so it shows only when a repaint happens while the pointer
            // is inside the client area.
            if (!this._borderHoverColor.IsEmpty && this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
            {
                border = this._borderHoverColor;
            }
            if (!border.IsEmpty)
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, border, ButtonBorderStyle.Solid);
            }
            if (!this._bottomLineColor.IsEmpty)
            {
                using (Pen pen = new Pen(this._bottomLineColor))
                {
                    // Example: with Height 20 the line runs along row 19, the last pixel row, from
                    // x 0 to x equal to Width.
                    e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
                }
            }
        }
    }
}
