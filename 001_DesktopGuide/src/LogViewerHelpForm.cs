/*
 * Builds a static help page showing a zoomed screenshot of the log viewer. Blue arrows and red
 * numbers 1 to 7 are placed over it, and a right-to-left column of numbered explanations sits
 * beside it. The constructor only runs InitializeComponent. That method also configures
 * prevButton, label1 and toolTip1, which it uses but never creates, so they must already exist
 * when it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopGuide
{
    public class LogViewerHelpForm : DesktopGuide.MyForm
    {
        private IContainer components;
        /// <summary>
        /// Holds the screenshot; Zoom mode fits the image into 652x412 while keeping its aspect
        /// ratio.
        /// </summary>
        private PictureBox main;
        private DesktopGuide.Controls.Arrow arrow11;
        private DesktopGuide.Controls.MyLabel label20;
        private DesktopGuide.Controls.Arrow arrow3;
        private DesktopGuide.Controls.MyLabel myLabel3;
        private DesktopGuide.Controls.Arrow arrow2;
        private DesktopGuide.Controls.MyLabel myLabel2;
        private DesktopGuide.Controls.Arrow arrow1;
        private DesktopGuide.Controls.MyLabel myLabel1;
        private DesktopGuide.Controls.Arrow arrow4;
        private DesktopGuide.Controls.MyLabel myLabel4;
        private DesktopGuide.Controls.Arrow arrow6;
        private DesktopGuide.Controls.MyLabel myLabel6;
        private DesktopGuide.Controls.Arrow arrow5;
        private DesktopGuide.Controls.MyLabel myLabel5;
        private DesktopGuide.Controls.MyLabel label2;
        private DesktopGuide.Controls.MyLabel myLabel7;
        private DesktopGuide.Controls.MyLabel myLabel8;
        private DesktopGuide.Controls.MyLabel label3;
        private DesktopGuide.Controls.MyLabel myLabel9;
        private DesktopGuide.Controls.MyLabel myLabel10;
        private DesktopGuide.Controls.MyLabel myLabel17;
        private DesktopGuide.Controls.MyLabel myLabel18;
        private DesktopGuide.Controls.MyLabel myLabel15;
        private DesktopGuide.Controls.MyLabel myLabel16;
        private DesktopGuide.Controls.MyLabel myLabel13;
        private DesktopGuide.Controls.MyLabel myLabel14;
        private DesktopGuide.Controls.MyLabel myLabel11;
        private DesktopGuide.Controls.MyLabel myLabel12;

        public LogViewerHelpForm()
        {
            InitializeComponent();
        }

        private void prevButton_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(control, 0) moves that control to the front, so controls moved later
        /// end up above earlier ones. Because main is moved early, the arrows and numbers moved
        /// after it are drawn over the screenshot.
        /// </summary>
        private void InitializeComponent()
        {
            this.main = new PictureBox();
            this.arrow11 = new DesktopGuide.Controls.Arrow();
            this.label20 = new DesktopGuide.Controls.MyLabel();
            this.arrow1 = new DesktopGuide.Controls.Arrow();
            this.myLabel1 = new DesktopGuide.Controls.MyLabel();
            this.arrow2 = new DesktopGuide.Controls.Arrow();
            this.myLabel2 = new DesktopGuide.Controls.MyLabel();
            this.arrow3 = new DesktopGuide.Controls.Arrow();
            this.myLabel3 = new DesktopGuide.Controls.MyLabel();
            this.arrow4 = new DesktopGuide.Controls.Arrow();
            this.myLabel4 = new DesktopGuide.Controls.MyLabel();
            this.arrow5 = new DesktopGuide.Controls.Arrow();
            this.myLabel5 = new DesktopGuide.Controls.MyLabel();
            this.arrow6 = new DesktopGuide.Controls.Arrow();
            this.myLabel6 = new DesktopGuide.Controls.MyLabel();
            this.label2 = new DesktopGuide.Controls.MyLabel();
            this.label3 = new DesktopGuide.Controls.MyLabel();
            this.myLabel7 = new DesktopGuide.Controls.MyLabel();
            this.myLabel8 = new DesktopGuide.Controls.MyLabel();
            this.myLabel9 = new DesktopGuide.Controls.MyLabel();
            this.myLabel10 = new DesktopGuide.Controls.MyLabel();
            this.myLabel11 = new DesktopGuide.Controls.MyLabel();
            this.myLabel12 = new DesktopGuide.Controls.MyLabel();
            this.myLabel13 = new DesktopGuide.Controls.MyLabel();
            this.myLabel14 = new DesktopGuide.Controls.MyLabel();
            this.myLabel15 = new DesktopGuide.Controls.MyLabel();
            this.myLabel16 = new DesktopGuide.Controls.MyLabel();
            this.myLabel17 = new DesktopGuide.Controls.MyLabel();
            this.myLabel18 = new DesktopGuide.Controls.MyLabel();
            ((ISupportInitialize)this.main).BeginInit();
            this.SuspendLayout();
            // 
            // prevButton
            // 
            this.toolTip1.SetToolTip(this.prevButton, "بازگشت به صفحه قبلی");
            // 
            // label1
            // 
            this.label1.Size = new Size(1034, 57);
            this.label1.Text = "راهنمای پنجره نمایش لاگ ها";
            // 
            // main
            // 
            this.main.BackColor = Color.Transparent;
            this.main.Image = DesktopGuide.Properties.Resources.Farsi_Show_Logs;
            this.main.Location = new Point(5, 122);
            this.main.Name = "main";
            this.main.Size = new Size(652, 412);
            this.main.SizeMode = PictureBoxSizeMode.Zoom;
            this.main.TabIndex = 22;
            this.main.TabStop = false;
            // 
            // arrow11
            // 
            this.arrow11._CapSize = 10F;
            this.arrow11._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow11._FilledCap = false;
            this.arrow11._LineWidth = 1F;
            this.arrow11._transparentParent = this;
            this.arrow11.BackColor = Color.Transparent;
            this.arrow11.ForeColor = Color.SteelBlue;
            this.arrow11.Location = new Point(19, 94);
            this.arrow11.Name = "arrow11";
            this.arrow11.Size = new Size(40, 88);
            this.arrow11.TabIndex = 47;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label20.ForeColor = Color.Red;
            this.label20.Location = new Point(31, 79);
            this.label20.Name = "label20";
            this.label20.Size = new Size(19, 21);
            this.label20.TabIndex = 48;
            this.label20.Text = "3";
            // 
            // arrow1
            // 
            this.arrow1._CapSize = 10F;
            this.arrow1._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow1._FilledCap = false;
            this.arrow1._LineWidth = 1F;
            this.arrow1._transparentParent = this;
            this.arrow1.BackColor = Color.Transparent;
            this.arrow1.ForeColor = Color.SteelBlue;
            this.arrow1.Location = new Point(240, 115);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new Size(26, 67);
            this.arrow1.TabIndex = 49;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel1.ForeColor = Color.Red;
            this.myLabel1.Location = new Point(244, 94);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new Size(19, 21);
            this.myLabel1.TabIndex = 50;
            this.myLabel1.Text = "6";
            // 
            // arrow2
            // 
            this.arrow2._CapSize = 10F;
            this.arrow2._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow2._FilledCap = false;
            this.arrow2._LineWidth = 1F;
            this.arrow2._transparentParent = this;
            this.arrow2.BackColor = Color.Transparent;
            this.arrow2.ForeColor = Color.SteelBlue;
            this.arrow2.Location = new Point(132, 115);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new Size(26, 67);
            this.arrow2.TabIndex = 51;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel2.ForeColor = Color.Red;
            this.myLabel2.Location = new Point(137, 94);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new Size(19, 21);
            this.myLabel2.TabIndex = 52;
            this.myLabel2.Text = "5";
            // 
            // arrow3
            // 
            this.arrow3._CapSize = 10F;
            this.arrow3._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow3._FilledCap = false;
            this.arrow3._LineWidth = 1F;
            this.arrow3._transparentParent = this;
            this.arrow3.BackColor = Color.Transparent;
            this.arrow3.ForeColor = Color.SteelBlue;
            this.arrow3.Location = new Point(164, 83);
            this.arrow3.Name = "arrow3";
            this.arrow3.Size = new Size(26, 67);
            this.arrow3.TabIndex = 49;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel3.ForeColor = Color.Red;
            this.myLabel3.Location = new Point(168, 66);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new Size(19, 21);
            this.myLabel3.TabIndex = 53;
            this.myLabel3.Text = "2";
            // 
            // arrow4
            // 
            this.arrow4._CapSize = 10F;
            this.arrow4._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow4._FilledCap = false;
            this.arrow4._LineWidth = 1F;
            this.arrow4._transparentParent = this;
            this.arrow4.BackColor = Color.Transparent;
            this.arrow4.ForeColor = Color.SteelBlue;
            this.arrow4.Location = new Point(97, 94);
            this.arrow4.Name = "arrow4";
            this.arrow4.Size = new Size(26, 92);
            this.arrow4.TabIndex = 49;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel4.ForeColor = Color.Red;
            this.myLabel4.Location = new Point(101, 67);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new Size(19, 21);
            this.myLabel4.TabIndex = 54;
            this.myLabel4.Text = "4";
            // 
            // arrow5
            // 
            this.arrow5._CapSize = 10F;
            this.arrow5._Direction = DesktopGuide.Controls.Arrow.Direction.RightToLeft;
            this.arrow5._FilledCap = false;
            this.arrow5._LineWidth = 1F;
            this.arrow5._transparentParent = this;
            this.arrow5.BackColor = Color.Transparent;
            this.arrow5.ForeColor = Color.SteelBlue;
            this.arrow5.Location = new Point(640, 174);
            this.arrow5.Name = "arrow5";
            this.arrow5.Size = new Size(44, 20);
            this.arrow5.TabIndex = 47;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel5.ForeColor = Color.Red;
            this.myLabel5.Location = new Point(684, 173);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new Size(19, 21);
            this.myLabel5.TabIndex = 55;
            this.myLabel5.Text = "7";
            // 
            // arrow6
            // 
            this.arrow6._CapSize = 10F;
            this.arrow6._Direction = DesktopGuide.Controls.Arrow.Direction.TopToButtom;
            this.arrow6._FilledCap = false;
            this.arrow6._LineWidth = 1F;
            this.arrow6._transparentParent = this;
            this.arrow6.BackColor = Color.Transparent;
            this.arrow6.ForeColor = Color.SteelBlue;
            this.arrow6.Location = new Point(65, 94);
            this.arrow6.Name = "arrow6";
            this.arrow6.Size = new Size(26, 67);
            this.arrow6.TabIndex = 49;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel6.ForeColor = Color.Red;
            this.myLabel6.Location = new Point(69, 71);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new Size(19, 21);
            this.myLabel6.TabIndex = 56;
            this.myLabel6.Text = "1";
            // 
            // label2
            // 
            this.label2.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(709, 66);
            this.label2.Name = "label2";
            this.label2.RightToLeft = RightToLeft.Yes;
            this.label2.Size = new Size(311, 64);
            this.label2.TabIndex = 57;
            this.label2.Text = "با انتخاب این گزینه می توانید لاگ ها را بر اساس شخصی که باید از آنها استفاده کند ، فیلتر کنید";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(1016, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 25);
            this.label3.TabIndex = 58;
            this.label3.Text = "-1";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel7.ForeColor = Color.Red;
            this.myLabel7.Location = new Point(1016, 145);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new Size(30, 25);
            this.myLabel7.TabIndex = 60;
            this.myLabel7.Text = "-2";
            // 
            // myLabel8
            // 
            this.myLabel8.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel8.Location = new Point(709, 145);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.RightToLeft = RightToLeft.Yes;
            this.myLabel8.Size = new Size(311, 64);
            this.myLabel8.TabIndex = 59;
            this.myLabel8.Text = "با زدن تیک این قسمت به صورت خود کار اسکرول به انتهای لیست انجام می شود";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel9.ForeColor = Color.Red;
            this.myLabel9.Location = new Point(1016, 214);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new Size(30, 25);
            this.myLabel9.TabIndex = 62;
            this.myLabel9.Text = "-3";
            // 
            // myLabel10
            // 
            this.myLabel10.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel10.Location = new Point(709, 214);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.RightToLeft = RightToLeft.Yes;
            this.myLabel10.Size = new Size(311, 64);
            this.myLabel10.TabIndex = 61;
            this.myLabel10.Text = "در این قسمت زمان اتفاق افتادن رویدا ها نمایش داده می شود";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel11.ForeColor = Color.Red;
            this.myLabel11.Location = new Point(1016, 264);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new Size(30, 25);
            this.myLabel11.TabIndex = 64;
            this.myLabel11.Text = "-4";
            // 
            // myLabel12
            // 
            this.myLabel12.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel12.Location = new Point(709, 264);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.RightToLeft = RightToLeft.Yes;
            this.myLabel12.Size = new Size(311, 64);
            this.myLabel12.TabIndex = 63;
            this.myLabel12.Text = "نشانگر قسمتی از نرم افزار است که رویداد در آن رخ داده است";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel13.ForeColor = Color.Red;
            this.myLabel13.Location = new Point(1016, 320);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new Size(30, 25);
            this.myLabel13.TabIndex = 66;
            this.myLabel13.Text = "-5";
            // 
            // myLabel14
            // 
            this.myLabel14.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel14.Location = new Point(709, 320);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.RightToLeft = RightToLeft.Yes;
            this.myLabel14.Size = new Size(311, 64);
            this.myLabel14.TabIndex = 65;
            this.myLabel14.Text = "در این قسمت نوع رویداد نمایش داده می شود. یک رویداد می تواند از نوع اخطار ، خطا و یا صرفا یک اطلاع باشد\r\n ";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel15.ForeColor = Color.Red;
            this.myLabel15.Location = new Point(1016, 396);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.Size = new Size(30, 25);
            this.myLabel15.TabIndex = 68;
            this.myLabel15.Text = "-6";
            // 
            // myLabel16
            // 
            this.myLabel16.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel16.Location = new Point(709, 396);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.RightToLeft = RightToLeft.Yes;
            this.myLabel16.Size = new Size(311, 35);
            this.myLabel16.TabIndex = 67;
            this.myLabel16.Text = "پیام رویداد در این قسمت نمایش داده می شود";
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel17.ForeColor = Color.Red;
            this.myLabel17.Location = new Point(1016, 442);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.Size = new Size(30, 25);
            this.myLabel17.TabIndex = 70;
            this.myLabel17.Text = "-7";
            // 
            // myLabel18
            // 
            this.myLabel18.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.myLabel18.Location = new Point(709, 442);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.RightToLeft = RightToLeft.Yes;
            this.myLabel18.Size = new Size(311, 65);
            this.myLabel18.TabIndex = 69;
            this.myLabel18.Text = "این قسمت نمایشگر این است که رویداد موجود مربوط به چه شخصی می باشد. رویداد می تواند مربوط به پشتیبان و یا کارشناس تولید باشد";
            // 
            // LogViewerHelpForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1049, 558);
            this.Controls.Add(this.myLabel17);
            this.Controls.Add(this.myLabel18);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.myLabel16);
            this.Controls.Add(this.myLabel13);
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.myLabel12);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.arrow6);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.arrow5);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.arrow4);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.arrow3);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.arrow2);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.arrow1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.arrow11);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.main);
            this.Name = "LogViewerHelpForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.prevButton, 0);
            this.Controls.SetChildIndex(this.main, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.arrow11, 0);
            this.Controls.SetChildIndex(this.myLabel1, 0);
            this.Controls.SetChildIndex(this.arrow1, 0);
            this.Controls.SetChildIndex(this.myLabel2, 0);
            this.Controls.SetChildIndex(this.arrow2, 0);
            this.Controls.SetChildIndex(this.myLabel3, 0);
            this.Controls.SetChildIndex(this.arrow3, 0);
            this.Controls.SetChildIndex(this.myLabel4, 0);
            this.Controls.SetChildIndex(this.arrow4, 0);
            this.Controls.SetChildIndex(this.myLabel5, 0);
            this.Controls.SetChildIndex(this.arrow5, 0);
            this.Controls.SetChildIndex(this.myLabel6, 0);
            this.Controls.SetChildIndex(this.arrow6, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.myLabel8, 0);
            this.Controls.SetChildIndex(this.myLabel7, 0);
            this.Controls.SetChildIndex(this.myLabel10, 0);
            this.Controls.SetChildIndex(this.myLabel9, 0);
            this.Controls.SetChildIndex(this.myLabel12, 0);
            this.Controls.SetChildIndex(this.myLabel11, 0);
            this.Controls.SetChildIndex(this.myLabel14, 0);
            this.Controls.SetChildIndex(this.myLabel13, 0);
            this.Controls.SetChildIndex(this.myLabel16, 0);
            this.Controls.SetChildIndex(this.myLabel15, 0);
            this.Controls.SetChildIndex(this.myLabel18, 0);
            this.Controls.SetChildIndex(this.myLabel17, 0);
            ((ISupportInitialize)this.main).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
