/*
 * A tab control that, outside design mode, answers the adjust-rectangle message itself instead of
 * letting the native control resize the page area. It then paints its client area in the system
 * control colour.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minolor.Controls
{
    /// <summary>
    /// Summary description for CrispTabControl.
    /// </summary>
    class CrispTabControl : TabControl
    {
        private const int TCM_ADJUSTRECT = 0x1300 + 40;
        public CrispTabControl()
        {
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler is skipped here, so the rectangle passed in the message is left
            // unadjusted and pages keep the full area.
            if (m.Msg == TCM_ADJUSTRECT)
            {
                if (!DesignMode)
                {
                    m.Result = (IntPtr)12;
                    return;
                }
            }
            base.WndProc(ref m);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!Visible)
                return;

            // Update the controls background...
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
        }
    }
}
