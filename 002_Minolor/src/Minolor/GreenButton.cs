/*
 * A flat button whose colours and font weight follow its enabled state. DecorateCorners runs once
 * in the constructor and again on every EnabledChanged. It paints the button from
 * AppSettings.PlusColor when that colour has a nonzero alpha, and from ColorScheme.Current
 * otherwise. BackColor, FlatStyle, ForeColor, UseVisualStyleBackColor and FlatAppearance are
 * hidden by members whose setters drop the value, so outside code cannot override this look. The
 * other properties share mvarCornerRadius, forward to BorderSize, Text or DoubleBuffered, or
 * report current colours or fixed values and ignore writes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Minolor.Infrastructure.MakeItRound;

namespace Minolor
{
    public class GreenButton : Button
    {
        /// <summary>
        /// The single store behind CornerRadius and the five alias properties BorderRadius, Radius,
        /// Corners, CornerSmoothness and Curvature.
        /// </summary>
        uint mvarCornerRadius;

        /// <summary>
        /// The FlatAppearance of a separate Button, returned by the hiding FlatAppearance property.
        /// Edits made through it never reach this button's own appearance.
        /// </summary>
        FlatButtonAppearance mButtonAppearance;

        public GreenButton()
        {
            // Get the button background to match w/ its parents Back Color
            base.FlatAppearance.MouseDownBackColor = Color.Transparent;
            base.FlatAppearance.MouseOverBackColor = Color.Transparent;
            base.FlatAppearance.BorderSize = 0;
            base.BackColor = Color.Transparent;
            base.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            base.ForeColor = Color.White;
            base.UseVisualStyleBackColor = false;

            // Repaints on each enable or disable, so colours and font weight follow the state.
            this.EnabledChanged += new EventHandler(DecorateCorners);
            this.mButtonAppearance = new Button().FlatAppearance;
            // EnabledChanged does not fire for the starting state, so the colours are applied once
            // here.
            this.DecorateCorners();
        }
        #region Round Corners

        public uint CornerRadius
        {
            get { return mvarCornerRadius; }
            set { mvarCornerRadius = value; }
        }

        /// <summary>
        /// The getter returns the colour DecorateCorners applied. Writes, including those from
        /// designer code, are dropped.
        /// </summary>
        new public Color BackColor
        {
            get { return base.BackColor; }
            set
            {
            }
        }

        new public FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            set
            {
            }
        }

        new public Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
            }
        }

        new public bool UseVisualStyleBackColor
        {
            get { return base.UseVisualStyleBackColor; }
            set
            {
            }
        }

        /// <summary>
        /// Unlike the hidden FlatAppearance, this writes the button's real appearance, so the
        /// border width set here takes effect.
        /// </summary>
        public int BorderSize
        {
            get { return base.FlatAppearance.BorderSize; }
            set { base.FlatAppearance.BorderSize = value; }
        }

        new public FlatButtonAppearance FlatAppearance
        {
            get { return mButtonAppearance; }
            set
            {
            }
        }

        new public Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The given style is replaced, not combined. Setting Tahoma 12px Bold Italic on a
                // disabled button gives Tahoma 12px Regular.
                base.Font = new Font(value, this.Enabled ? FontStyle.Bold : FontStyle.Regular);
            }
        }
        private void DecorateCorners(object sender, EventArgs e)
        {
            this.DecorateCorners();
        }

        /// <summary>
        /// With PlusColor (200, 240, 10) and alpha above zero, pressed becomes (170, 210, 0) and
        /// hover (230, 255, 40). Each channel moves by 30 and is clamped to 0 to 255, and the
        /// three-argument FromArgb makes both colours opaque.
        /// </summary>
        private void DecorateCorners()
        {
            if (this.Enabled)
            {
                if (AppSettings.PlusColor.A > 0)
                {
                    base.BackColor = AppSettings.PlusColor;
                    base.FlatAppearance.MouseDownBackColor = Color.FromArgb(Math.Max(AppSettings.PlusColor.R - 30, 0), Math.Max(AppSettings.PlusColor.G - 30, 0), Math.Max(AppSettings.PlusColor.B - 30, 0));
                    base.FlatAppearance.MouseOverBackColor = Color.FromArgb(Math.Min(AppSettings.PlusColor.R + 30, 255), Math.Min(AppSettings.PlusColor.G + 30, 255), Math.Min(AppSettings.PlusColor.B + 30, 255));
                    // This branch leaves the font weight as it was, unlike the ColorScheme branch
                    // below.
                    return;
                }
                base.FlatAppearance.MouseOverBackColor = ColorScheme.Current.HoverColor;
                base.FlatAppearance.MouseDownBackColor = ColorScheme.Current.PressedColor;
                base.BackColor = ColorScheme.Current.ButtonColor;
                base.Font = new Font(base.Font, FontStyle.Bold);
                return;
            }
            // When disabled, the hover and pressed colours from the last enabled state remain.
            base.BackColor = ColorScheme.Current.DisabledButtonColor;
            base.Font = new Font(base.Font, FontStyle.Regular);
        }
        #endregion

        #region Designer properties of other versions

        /// <summary>
        /// The corner properties of other versions all set CornerRadius.
        /// </summary>
        public int BorderRadius
        {
            get { return (int)mvarCornerRadius; }
            set { mvarCornerRadius = (uint)value; }
        }

        /// <summary>
        /// Casting in the default unchecked context wraps values: setting -1 stores 4294967295, and
        /// reading it back gives -1.
        /// </summary>
        public int Radius
        {
            get { return (int)mvarCornerRadius; }
            set { mvarCornerRadius = (uint)value; }
        }

        public uint Corners
        {
            get { return mvarCornerRadius; }
            set { mvarCornerRadius = value; }
        }

        public uint CornerSmoothness
        {
            get { return mvarCornerRadius; }
            set { mvarCornerRadius = value; }
        }

        public uint Curvature
        {
            get { return mvarCornerRadius; }
            set { mvarCornerRadius = value; }
        }

        /// <summary>
        /// The border width properties of other versions all set BorderSize.
        /// </summary>
        public uint BorderWidth
        {
            get { return (uint)BorderSize; }
            set { BorderSize = (int)value; }
        }

        public int Border
        {
            get { return BorderSize; }
            set { BorderSize = value; }
        }

        public string ButtonText
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool DoubleBuf
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }

        /// <summary>
        /// Like BackColor, the colour and effect properties of other versions are discarded: the
        /// colours come from DecorateCorners.
        /// </summary>
        public uint BorderColor
        {
            get { return 0; }
            set
            {
            }
        }

        /// <summary>
        /// Returns the current back colour as a uint. Opaque white, whose ToArgb is -1, reads as
        /// 4294967295.
        /// </summary>
        public uint ButtonColor
        {
            get { return (uint)base.BackColor.ToArgb(); }
            set
            {
            }
        }

        public uint ColorArgb
        {
            get { return (uint)base.BackColor.ToArgb(); }
            set
            {
            }
        }

        public Color BaseColor
        {
            get { return base.BackColor; }
            set
            {
            }
        }

        public Color Color
        {
            get { return base.BackColor; }
            set
            {
            }
        }

        /// <summary>
        /// Reports the real pressed colour that DecorateCorners set, not a stored value.
        /// </summary>
        public Color DownColor
        {
            get { return base.FlatAppearance.MouseDownBackColor; }
            set
            {
            }
        }

        public Color DownColor2
        {
            get { return base.FlatAppearance.MouseDownBackColor; }
            set
            {
            }
        }

        public uint Shade
        {
            get { return 0; }
            set
            {
            }
        }

        public uint ShadowDepth
        {
            get { return 0; }
            set
            {
            }
        }

        public uint GradientLevel
        {
            get { return 0; }
            set
            {
            }
        }

        public uint HoverFadeTime
        {
            get { return 0; }
            set
            {
            }
        }

        public int AccelerateTransition
        {
            get { return 0; }
            set
            {
            }
        }

        public bool EnableRecieveSendMessage
        {
            get { return false; }
            set
            {
            }
        }

        public static class Colors
        {
            public static readonly Color Green = System.Drawing.Color.Green;
        }

        #endregion
    }
}
