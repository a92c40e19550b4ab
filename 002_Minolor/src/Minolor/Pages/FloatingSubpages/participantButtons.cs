/*
 * Shows two buttons for one participant. One gives that participant the floor through the room tab
 * and then closes the floating card. The other switches the card to camera control. SetData must
 * be called with the participant's name before the talk button is used, and it enables that button
 * only while the room tab lists the name.
 */
using Minolor.Infrastructure.Enums;
using Minolor.Pages.MeetingSubpages;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Pages.FloatingSubpages
{
    /// <summary>
    /// The buttons of a participant's card: give the participant the floor (their hand status
    /// becomes Talking on the room tab), which closes the card, or control their camera.
    /// </summary>
    public class participantButtons : UserControl
    {
        private readonly OwnRoom ownRoom;
        private readonly ParticipantsPage participantsPage;
        private readonly FloatingForm floatingForm;
        /// <summary>
        /// Name from the last SetData call. It is null until then and is passed unchanged to
        /// SetHandStatus.
        /// </summary>
        private string displayName;
        private Button allowTalkButton;
        private Button cameraControlButton;

        public participantButtons(OwnRoom ownRoom, ParticipantsPage participantsPage, FloatingForm floatingForm)
        {
            this.ownRoom = ownRoom;
            this.participantsPage = participantsPage;
            this.floatingForm = floatingForm;
            InitializeComponent();
            allowTalkButton.Text = Program.Lang("Allow_To_Talk");
            cameraControlButton.Text = Program.Lang("CAMERA_CONTROL");
        }

        public void SetData(string displayName)
        {
            this.displayName = displayName;
            // ownRoom is tested first so FindParticipant is never called on null. Example: a name
            // that has left the conference makes FindParticipant return null, so the button is
            // disabled.
            allowTalkButton.Enabled = ownRoom != null && ownRoom.FindParticipant(displayName) != null;
        }

        private void AllowTalkButton_Click(object sender, EventArgs e)
        {
            try
            {
                ownRoom.SetHandStatus(displayName, HandStatus.Talking);
                // Close comes after SetHandStatus, so if setting the status throws, the card stays
                // open and the exception goes to the handler.
                floatingForm.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void CameraControlButton_Click(object sender, EventArgs e)
        {
            floatingForm.ShowFECCPage();
        }

        private void InitializeComponent()
        {
            this.allowTalkButton = new Button();
            this.cameraControlButton = new Button();
            this.SuspendLayout();
            this.allowTalkButton.Dock = DockStyle.Fill;
            this.allowTalkButton.Click += new EventHandler(this.AllowTalkButton_Click);
            this.cameraControlButton.Dock = DockStyle.Bottom;
            this.cameraControlButton.Height = 40;
            this.cameraControlButton.Name = "cameraControlButton";
            this.cameraControlButton.Click += new EventHandler(this.CameraControlButton_Click);
            this.Controls.Add(this.allowTalkButton);
            this.Controls.Add(this.cameraControlButton);
            this.Name = "participantButtons";
            this.Size = new System.Drawing.Size(280, 80);
            this.ResumeLayout(false);
        }
    }
}
