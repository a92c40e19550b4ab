/*
 * A flat, borderless button with bold white 13-pixel Segoe UI text. Its hover and pressed colours
 * are read from ColorScheme.Current once, at construction.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Minolor.Infrastructure.MakeItRound;
using Minolor.Business;

namespace Minolor
{
    public class BlueButton: Button
    {
        public BlueButton()
        {
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = ColorScheme.Current.PressedColor;
            this.FlatAppearance.MouseOverBackColor = ColorScheme.Current.HoverColor;
            base.FlatStyle = FlatStyle.Flat;
            base.Font = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.White;
            // False lets BackColor, not the visual style, paint the button face.
            this.UseVisualStyleBackColor = false;
        }
    }
}
