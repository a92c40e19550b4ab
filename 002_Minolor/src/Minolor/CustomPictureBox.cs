/*
 * PictureBox that swaps its displayed image on hover and on press and can draw a solid border. The
 * hiding Image property keeps the normal image in its own field, so the mouse handlers can put it
 * back after showing the hover or click image. Each swap happens only when that optional image is
 * set. The control sizes itself to the image being shown and always reports empty text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minolor
{
    public class CustomPictureBox : PictureBox
    {
        /// <summary>
        /// Normal image; restored on leave and mouse up.
        /// </summary>
        private Image _image;
        private Image _HoverImage;
        private Image _ClickImage;

        public CustomPictureBox()
        {
            // AutoSize makes the control take the size of whichever image is showing, so hover or
            // click images of another size resize it.
            this.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        public Image HoverImage
        {
            get
            {
                return this._HoverImage;
            }
            set
            {
                this._HoverImage = value;
            }
        }

        public Image ClickImage
        {
            get
            {
                return this._ClickImage;
            }
            set
            {
                this._ClickImage = value;
            }
        }

        /// <summary>
        /// Hides PictureBox.Image; a write through a base reference skips _image, so the next
        /// restore shows the old stored image.
        /// </summary>
        new public Image Image
        {
            get
            {
                return this._image;
            }

            set
            {
                this._image = value;
                base.Image = value;
            }
        }

        /// <summary>
        /// The getter always returns an empty string, and the setter ignores value and clears
        /// base.Text.
        /// </summary>
        new public String Text { 
            get
            {
                return "";
            }

            set
            {
                base.Text = "";
            }
        }
        
        protected override void OnMouseEnter(EventArgs e)
        {
            if ( this._HoverImage != null )
            {
                base.Image = this._HoverImage;
            }
            
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave (EventArgs e)
        {
            if ( this._HoverImage != null )
            {
                base.Image = this._image;
            }
            
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if ( this._ClickImage != null )
            {
                base.Image = this._ClickImage;
            }
            
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Restores the normal image, not the hover image, even if the pointer is still over the
        /// control.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if ( this._ClickImage != null )
            {
                base.Image = this._image;
            }
            
            base.OnMouseUp(mevent);
        }

        private Color _borderColor;

        /// <summary>
        /// The border drawn around the picture; none when empty.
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
        /// The border is drawn after the base paint so it sits on top of the image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!this._borderColor.IsEmpty)
            {
                ControlPaint.DrawBorder(pe.Graphics, this.ClientRectangle, this._borderColor, ButtonBorderStyle.Solid);
            }
        }
    }
}
