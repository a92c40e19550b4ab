/*
 * Builds a fixed-size progress window centred on the screen, with a message label, a bar and a
 * cancel button at absolute positions in a 400 by 136 client area. The bar and button are public
 * fields, so the owner can set progress and react to cancel. The button's DialogResult of Cancel
 * closes the window when it is shown with ShowDialog. Right-to-left text and mirrored layout
 * follow Program.rtl.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// Progress window: a message, a progress bar (progressBar1) and a cancel button
    /// (greenButton1) that closes it with Cancel. The owner sets the bar and closes the window.
    /// </summary>
    public class ProgressDialog : Form
    {
        public ProgressBar progressBar1;
        public GreenButton greenButton1;
        private Label messageLabel;

        public ProgressDialog(string message, string caption)
        {
            this.messageLabel = new Label();
            this.progressBar1 = new ProgressBar();
            this.greenButton1 = new GreenButton();
            this.SuspendLayout();

            // Margins are 12 pixels. The label spans 12 to 52 vertically, the bar 58 to 80 and the
            // button 92 to 124, leaving 12 pixels to the bottom of the 136-pixel client area.
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Size = new Size(376, 40);
            this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.messageLabel.Text = message;

            this.progressBar1.Location = new Point(12, 58);
            this.progressBar1.Size = new Size(376, 22);
            this.progressBar1.Name = "progressBar1";

            // The button's right edge, 288 + 100 = 388, lines up with the label and bar, which
            // span 12 + 376 = 388.
            this.greenButton1.Location = new Point(288, 92);
            this.greenButton1.Size = new Size(100, 32);
            this.greenButton1.Name = "greenButton1";
            this.greenButton1.Text = Program.Lang("Cancel");
            this.greenButton1.DialogResult = DialogResult.Cancel;

            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 136);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.greenButton1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.RightToLeft = Program.rtl ? RightToLeft.Yes : RightToLeft.No;
            // When rtl is on, RightToLeftLayout mirrors the absolute positions, so the button
            // moves to the left side.
            this.RightToLeftLayout = Program.rtl;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = caption;
            this.ResumeLayout(false);
        }
    }
}
