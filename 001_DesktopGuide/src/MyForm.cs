using System.Drawing;
using System.Windows.Forms;

namespace DesktopGuide
{
    /// <summary>
    /// Base of the help pages: a title label across the top, a back button at its left and a
    /// tooltip for the page's own hints. The page sets their texts and sizes.
    /// </summary>
    public class MyForm : Form
    {
        protected Label label1;
        protected Button prevButton;
        protected ToolTip toolTip1;

        public MyForm()
        {
            this.label1 = new Label();
            this.prevButton = new Button();
            this.toolTip1 = new ToolTip();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new Point(5, 5);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.Yes;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // prevButton
            // 
            this.prevButton.Location = new Point(10, 15);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new Size(40, 35);
            this.prevButton.Text = "<";
            // 
            // MyForm
            // 
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.prevButton);
            this.ResumeLayout(false);
        }
    }
}
