/*
 * A button that draws its pictures through BackgroundImage and swaps them on mouse events: a hover
 * image while the pointer is over it, a click image while a button is pressed, and the normal
 * Image otherwise. Each swap happens only when the matching image is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minolor.Controls
{
    public class CustomIconButton : Button
    {
        #region Properties

        private Image _imageHover;
        private Image _imageClick;
        private Image _image;

        public CustomIconButton()
        {
            
        }

        public Image HoverImage
        {
            get
            {
                return _imageHover;
            }
            set
            {
                _imageHover = value;
            }            
        }
        public Image ClickImage
        {
            get
            {
                return _imageClick;
            }
            set
            {
                _imageClick = value;
            }
        }
        /// <summary>
        /// This hides Button.Image rather than overriding it, so code that holds the control as a
        /// plain Button sets the base image, not this background picture.
        /// </summary>
        public new Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                this.BackgroundImage = value;
            }
        }
        #endregion

        #region Override

        protected override void OnMouseEnter(System.EventArgs e)
        {
            if (_imageHover != null)
            {
                this.BackgroundImage = _imageHover;
            }
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// This restores only when a hover image exists, because otherwise the background was never
        /// changed.
        /// </summary>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (_imageHover != null)
            {
                this.BackgroundImage = _image;
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (_imageClick != null)
            {
                this.BackgroundImage = _imageClick;
            }
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// On release this shows the normal image, not the hover image, even if the pointer is
        /// still over the button. It changes again only on the next leave or enter.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (_imageClick != null)
            {
                this.BackgroundImage = _image;
            }
            base.OnMouseUp(mevent);
        }
        #endregion
    }
}
