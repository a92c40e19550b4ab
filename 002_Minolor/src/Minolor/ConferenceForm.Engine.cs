using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using MinolorClient.Page;
using System;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// The members the engine wrapper (GUI_VidyoClientAPI) calls on the conference window. Each
    /// one runs the window's own handler for the same job.
    /// </summary>
    public partial class ConferenceForm
    {
        /// <summary>
        /// The control that shows the busy icon while a meeting is joined.
        /// </summary>
        public Control AL
        {
            get { return picLogo; }
        }

        /// <summary>
        /// True from OnConferenceStarted until the conference ends.
        /// </summary>
        public bool IsInConference
        {
            get { return _conferenceStartTime != DateTime.MinValue; }
        }

        public static void StartConferenceTimer()
        {
            Program.conferenceForm.timer1.Enabled = true;
        }

        public void SetProcessing(bool processing)
        {
            ChangeVisibilityProgressPanel(processing);
        }

        public void AddChatMessage(string message, string displayName)
        {
            AppendChat(message, displayName);
        }

        public void SetMicButtonMuteUnmute(bool isMuted)
        {
            isMicMute = isMuted;
        }

        public void SetAudioOutButtonMuteUnmute(bool isMuted)
        {
            isSpeakerMute = isMuted;
        }

        public void SetCameraButtonMuteUnmute(bool isMuted)
        {
            isCameraMute = isMuted;
        }

        /// <summary>
        /// The engine reports the size of its video; the panel keeps its own size.
        /// </summary>
        public void ResizeVideo(uint width, uint height)
        {
            ChangeSize(width, height);
        }

        public void SetSharePermission(bool ability)
        {
            ShareAbilityChange(ability);
        }

        public void SetRecordPermission(bool ability)
        {
            ChangeRecordButtonAbility(ability);
        }

        public void MuteMicrophone()
        {
            MuteAudio();
        }

        public void UnmuteMicrophone()
        {
            UnMuteAudio();
        }

        public void DisableCamera()
        {
            MuteVideo();
        }

        public void EnableCamera()
        {
            UnMuteVideo();
        }

        /// <summary>
        /// In lecture mode only the host talks, so the own microphone is muted and locked.
        /// </summary>
        public void EnterLectureMode()
        {
            MuteAudio();
        }

        public void ResetConference()
        {
            ConferenceEnded();
        }

        /// <summary>
        /// Only the host of the meeting may mute the other participants.
        /// </summary>
        public bool CanMuteOtherParticipants()
        {
            return CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Host;
        }

        public void VideoArea_Click(object sender, EventArgs e)
        {
            pnlVideoArea_MouseDown(null, null);
        }

        /// <summary>
        /// Keeps the participant names in the engine's order (btnSend_Click uses the position as
        /// the engine index) and offers every other participant as a chat recipient after "all".
        /// </summary>
        private void AddManagementDevice(string[] participants)
        {
            _participantNames = participants;
            object selected = cmbRecipients.SelectedItem;
            while (cmbRecipients.Items.Count > 1)
            {
                cmbRecipients.Items.RemoveAt(1);
            }
            foreach (string participant in participants)
            {
                if (participant != PageManager.CurrentUserName)
                {
                    cmbRecipients.Items.Add(participant);
                }
            }
            int index = selected == null ? -1 : cmbRecipients.Items.IndexOf(selected);
            cmbRecipients.SelectedIndex = index > 0 ? index : 0;
        }
    }
}
