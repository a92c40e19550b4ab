/*
 * Button with a flat, borderless look that swaps its background image on hover and on press. The
 * hiding BackgroundImage property keeps the normal image in its own field, so the mouse handlers
 * can restore it. Each swap happens only when the matching optional image is set. BorderColor and
 * HoverBackgroundImage pass straight through to the flat appearance and to the hover image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minolor
{
    public class CustomTextButton : Button
    {
        private Image _image;
        private Image _BackgroundHoverImage;
        private Image _BackgroundClickImage;
        
        /// <summary>
        /// With BorderSize 0 nothing shows for BorderColor until the size is raised.
        /// </summary>
        public CustomTextButton()
        {
            this.BackColor = Color.Transparent;
	        // ImageLayout.None draws the background image at its own size from the top-left
	        // corner.
	        this.BackgroundImageLayout = ImageLayout.None;
	        this.FlatAppearance.BorderColor = Color.Empty;
	        this.FlatAppearance.BorderSize = 0;
	        this.FlatStyle = FlatStyle.Flat;
	        this.ForeColor = Color.White;
	        this.UseVisualStyleBackColor = false;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
        }
        
        public Image BackgroundHoverImage
        {
          get
          {
            return this._BackgroundHoverImage;
          }
          set
          {
            this._BackgroundHoverImage = value;
          }
        }

        public Image BackgroundClickImage
        {
          get
          {
            return this._BackgroundClickImage;
          }
          set
          {
            this._BackgroundClickImage = value;
          }
        }
        
        /// <summary>
        /// Hides Button.BackgroundImage so the normal image is kept in _image for the mouse
        /// handlers to restore; setting it through a base reference skips that.
        /// </summary>
        new public Image BackgroundImage
        {
          get
          {
            return this._image;
          }
          set
          {
                this._image = value;
                base.BackgroundImage = value;
            }
        }
        
        protected override void OnMouseEnter(EventArgs e)
        {
          if ( this._BackgroundHoverImage != null )
            base.BackgroundImage = this._BackgroundHoverImage;
          base.OnMouseEnter(e);
        }
            
        protected override void OnMouseLeave (EventArgs e)
        {
          if ( this._BackgroundHoverImage != null )
            base.BackgroundImage = this._image;
          base.OnMouseLeave(e);
        }
            
        /// <summary>
        /// The click image replaces the hover image while the button is pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
          if ( this._BackgroundClickImage != null )
            base.BackgroundImage = this._BackgroundClickImage;
          base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Returns to the normal image rather than the hover image.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (this._BackgroundClickImage != null)
                base.BackgroundImage = this._image;
            base.OnMouseUp(mevent);
        }

        /// <summary>
        /// Reads and writes FlatAppearance directly, so no separate field holds it.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.FlatAppearance.BorderColor;
            }
            set
            {
                this.FlatAppearance.BorderColor = value;
            }
        }

        /// <summary>
        /// Alias of BackgroundHoverImage.
        /// </summary>
        public Image HoverBackgroundImage
        {
            get
            {
                return this.BackgroundHoverImage;
            }
            set
            {
                this.BackgroundHoverImage = value;
            }
        }
    }
}
