using System;
using System.Runtime.InteropServices;

namespace Minolor.Controls
{
    /// <summary>
    /// Declarations for drawing a bitmap onto a layered window, which must have the WS_EX_LAYERED
    /// extended style. Passing IntPtr.Zero to GetDC gives the screen DC. Each handle from GetDC
    /// must go back through ReleaseDC, and each handle from CreateCompatibleDC through DeleteDC. An
    /// object put into a DC with SelectObject should be swapped back out, using the handle it
    /// returned, before DeleteObject frees it. For per-pixel alpha, pass ULW_ALPHA with BlendOp
    /// AC_SRC_OVER, BlendFlags 0, SourceConstantAlpha 255 and AlphaFormat AC_SRC_ALPHA.
    /// </summary>
    internal static class NativeMethods
    {
        #region Import Section

        /// <summary>
        /// Defines the x- and y-coordinates of a point.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            /// <summary>
            /// X pixel
            /// </summary>
            public int X;
            /// <summary>
            /// Y pixel
            /// </summary>
            public int Y;

            /// <summary>
            /// Two sequential 32-bit ints, the same 8-byte layout as the Win32 POINT passed by ref
            /// to UpdateLayeredWindow.
            /// </summary>
            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// Defines the width and height of a rectangle.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SIZE
        {
            /// <summary>
            /// Width and height in pixels. UpdateLayeredWindow takes an area of this size from the
            /// source DC, starting at pptSrc.
            /// </summary>
            public int cx;
            public int cy;

            public SIZE(int cx, int cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        /// <summary>
        /// A pixel color with its alpha channel.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ARGB
        {

            /// <summary>
            /// With Pack = 1 and this field order, the struct is 4 bytes and matches a 32-bit pixel
            /// in memory on little-endian Windows. For example, the value 0x80800000 reads as Blue
            /// 0x00, Green 0x00, Red 0x80, Alpha 0x80.
            /// </summary>
            public readonly byte Blue;

            public readonly byte Green;

            public readonly byte Red;

            /// <summary>
            /// With AC_SRC_ALPHA, UpdateLayeredWindow expects the colour channels to be
            /// premultiplied by this alpha. Half-transparent pure red is therefore stored as Red
            /// 0x80, Alpha 0x80, not Red 0xFF.
            /// </summary>
            public readonly byte Alpha;
        }

        /// <summary>
        /// Win32 boolean result.
        /// </summary>
        public enum Bool : int
        {
            /// <summary>
            /// Int-sized so a Win32 BOOL return marshals into it. Success can be any nonzero value,
            /// so test against False rather than True.
            /// </summary>
            False = 0,
            True = 1,
        }

        /// <summary>
        /// Controls blending by specifying the blending functions for source and destination bitmaps.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            /// <summary>
            /// Contains a constant that specifies the source blend operation.
            /// </summary>
            public byte BlendOp;
            /// <summary>
            /// Must be zero.
            /// </summary>
            public byte BlendFlags;
            /// <summary>
            /// Contains a constant that specifies the alpha value used by the source blend operation
            /// </summary>
            public byte SourceConstantAlpha;
            /// <summary>
            /// Controls the way the source and destination bitmaps are interpreted.
            /// </summary>
            public byte AlphaFormat;
        }
        #region Const Declarations

        /// <summary>
        /// The supplied crKey is used as the transparency color key.
        /// </summary>
        public const int ULW_COLORKEY = 0x00000001;

        /// <summary>
        /// The supplied blend function is used for the translucency of the window.
        /// </summary>
        public const int ULW_ALPHA = 0x00000002;

        /// <summary>
        /// The window is drawn opaque.
        /// </summary>
        public const int ULW_OPAQUE = 0x00000004;

        /// <summary>
        /// The source bitmap has a per-pixel alpha channel.
        /// </summary>
        public const byte AC_SRC_ALPHA = 0x01;

        /// <summary>
        /// The source is placed over the destination.
        /// </summary>
        public const byte AC_SRC_OVER = 0x00;

        #endregion

        #region Import Declaration

        /// <summary>
        /// The UpdateLayeredWindow function updates the position, size, shape, content, and translucency of a layered window.
        /// </summary>
        /// <param name="hwnd">The hwnd (handle) parameter must identify a layered window.</param>
        /// <param name="hdcDst">A handle to a DC for the screen.</param>
        /// <param name="pptDst">A pointer to a POINT structure that specifies the new screen position of the layered window.</param>
        /// <param name="psize">A pointer to a SIZE structure that specifies the new size of the layered window.</param>
        /// <param name="hdcSrc">A handle to a DC for the surface that defines the layered window. This handle can be obtained by calling the CreateCompatibleDC function.</param>
        /// <param name="pptSrc">A pointer to a POINT structure that specifies the location of the layer in the device context.</param>
        /// <param name="crKey">The color key to be used when composing the layered window.</param>
        /// <param name="pblend">A structure that specifies the transparency value to be used when composing the layered window.</param>
        /// <param name="dwFlags">A combination of the ULW_ flags.</param>
        /// <returns>If the function succeeds, the return value is nonzero.</returns>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool UpdateLayeredWindow(
            IntPtr hwnd,
            IntPtr hdcDst,
            ref POINT pptDst,
            ref SIZE psize,
            IntPtr hdcSrc,
            ref POINT pptSrc,
            int crKey,
            ref BLENDFUNCTION pblend,
            int dwFlags);

        /// <summary>
        /// The GetDC function retrieves a handle to a display device context (DC) for the client area of a specified window or for the entire screen.
        /// </summary>
        /// <param name="hdc">A handle to the window whose DC is to be retrieved.</param>
        /// <returns>The handle of a DC for the specified window.</returns>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hdc);

        /// <summary>
        /// Releases a device context (DC), freeing it for use by other applications.
        /// </summary>
        /// <param name="hRef">The handle to the window whose DC is to be released.</param>
        /// <param name="hDc">A handle to the DC to be released.</param>
        /// <returns></returns>
        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hRef, IntPtr hDc);

        /// <summary>
        /// The CreateCompatibleDC function creates a memory device context (DC) compatible with the specified device.
        /// </summary>
        /// <param name="hDC">A handle to an existing DC.</param>
        /// <returns>If the function succeeds, the return value is the handle to a memory DC. If the function fails, the return value is NULL.</returns>
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        /// <summary>
        /// The DeleteDC function deletes the specified device context (DC).
        /// </summary>
        /// <param name="hdc">A handle to the device context.</param>
        /// <returns>If the function succeeds, the return value is nonzero. If the function fails, the return value is zero.</returns>
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Selects an object into the specified device context.
        /// </summary>
        /// <param name="hDC">A handle to the DC.</param>
        /// <param name="hObject">A handle to the object to be selected.</param>
        /// <returns>A handle to the object being replaced.</returns>
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        /// <summary>
        /// The DeleteObject function deletes a logical pen, brush, font, bitmap, region, or palette, freeing all system resources associated with the object. After the object is deleted, the specified handle is no longer valid. 
        /// </summary>
        /// <param name="hObject">A handle to a logical pen, brush, font, bitmap, region, or palette.</param>
        /// <returns>Returns nonzero if successful, or zero otherwise. </returns>
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern Bool DeleteObject(IntPtr hObject);

        #endregion

        #region Window position

        /// <summary>
        /// Places the window at the top of the Z order.
        /// </summary>
        public static readonly IntPtr HWND_TOP = IntPtr.Zero;

        /// <summary>
        /// Shows the window.
        /// </summary>
        public const uint SWP_SHOWWINDOW = 0x0040;

        /// <summary>
        /// SetWindowPos for this program's own windows, done through WinForms (this machine has no
        /// user32): sets the bounds of the control with the handle, brings it to the top for
        /// HWND_TOP and shows it for SWP_SHOWWINDOW. False for a handle that is no control of
        /// this program.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int width, int height, uint flags)
        {
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            control.SetBounds(x, y, width, height);
            if (hWndInsertAfter == HWND_TOP)
            {
                control.BringToFront();
            }
            if ((flags & SWP_SHOWWINDOW) != 0)
            {
                control.Show();
            }
            return true;
        }

        #endregion

        #endregion
    }
}
