using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minolor
{
    public class CustomLabel : Label
    {
        private Color _foreColor;
        private Color _backColor;

        private Color _oForeColor;
        private Color _cForeColor;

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

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._cForeColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._cBackColor;

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            Color bforeColor = base.ForeColor;
            base.ForeColor = this._foreColor;

            Color bbackColor = base.BackColor;
            base.BackColor = this._backColor;

            base.OnMouseUp(mevent);
        }
    }
}
