namespace Minolor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// The form is borderless in both paths. When desktop composition is on at handle creation, it
    /// also extends the DWM frame and pins its size to width and height.
    /// </summary>
    public class AeroForm : Form
    {
        // DWMの処理のために，Forms.Formを継承して独自クラスを作成した
        int width = 750;
        int height = 336;

        private bool aeroEnabled = false;                   //variable for checking Aero is Enables
        /// <summary>
        /// Set after the first CreateParams read, so composition is checked once. aeroEnabled keeps
        /// that result even if composition is toggled later.
        /// </summary>
        private bool checkAeroEnableLater = false;          //variable for checking Aero is enabled later

        /// <summary>
        /// With PreserveSig false, a failing HRESULT is thrown as an exception and the bool result
        /// comes from the out parameter.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]      //importing DWM class to extends the client area into the glass part
        static extern void DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGIN pMarInset);
        [DllImport("dwmapi.dll", PreserveSig = false)]      //importing DWM class to check if Aero is enabled on window
        static extern bool DwmIsCompositionEnabled();

        // コンストラクタ 1
        public AeroForm() : base()
        {

        }
        // コンストラクタ 2
        public AeroForm(int width, int height) : this()
        {
            this.width = width;
            this.height = height;
            this.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// Skips non-client painting while Aero is enabled
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //Aero のときは背景整形をやめて，ウインドウの大きさを変更できるようにした
            if ((this.aeroEnabled) && (m.Msg == 0x0085))
            {
                // Dropping the message without calling base.WndProc means the default non-client
                // area is not painted.
                return;
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// Will check if the Aero is enabled or not in the OS
        /// </summary>
        /// <returns></returns>
        private bool CheckAeroEnabled()
        {
            // dwmapi.dll exists only from major version 6, so the call must stay behind this
            // check.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                return DwmIsCompositionEnabled();
            }
            return false;
        }


        /// <summary>
        /// Creating the Parameters for creation
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (!checkAeroEnableLater)
                {
                    aeroEnabled = this.CheckAeroEnabled();
                    checkAeroEnableLater = true;
                }
                CreateParams cp = base.CreateParams;
                if (!aeroEnabled)
                {
                    // Double-buffers child painting only when composition is off.
                    cp.ExStyle |= 0x02000000;        // WS_EX_COMPOSITED
                }
                cp.ExStyle |= 0x00080000;           // WS_EX_LAYERED
                cp.ExStyle |= 0x00000100;           //WS_EX_WINDOWEDGE
                return cp;
            }
        }

        /// <summary>
        /// If the window is a Form window then this function will create the glass area on window
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (aeroEnabled)
            {
                FormBorderStyle = FormBorderStyle.None;
                AllowTransparency = false;
                Opacity = 1;
                DoubleBuffered = true;
                // Reapplies the stored size after the border style change above.
                Size = new System.Drawing.Size(width, height);
                MARGIN margins = new MARGIN();
                margins.leftWidth = 0;
                margins.rightWidth = 0;
                margins.topHeight = 0;
                margins.bottomHeight = 0;
                // The handle already exists in OnLoad. A failing call throws out of OnLoad.
                AeroForm.DwmExtendFrameIntoClientArea(this.Handle, ref margins);
            }
            else
            {
                FormBorderStyle = FormBorderStyle.None;
            }
        }

        //Overriding the OnPaint for Custom usage
        protected override void OnPaint(PaintEventArgs e)
        {
            // 独自フォームの大きさを決める
            if (aeroEnabled)
            {
                // Any other size, including a user resize, is undone on the next paint.
                this.Size = new System.Drawing.Size(width, height);
            }
            base.OnPaint(e);
        }

        //Margin's structure for storing the values
        private struct MARGIN
        {
            /// <summary>
            /// The field order must stay left, right, top, bottom to match the native MARGINS
            /// layout.
            /// </summary>
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }
    }
}
