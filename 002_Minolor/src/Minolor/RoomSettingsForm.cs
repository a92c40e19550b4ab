/*
 * Shows a modal, always-on-top dialog for one room entity, where the user sets the room PIN,
 * applies the room's settings override, and starts or stops recordings. The constructor localizes
 * every control, registers the form with the conference controller and the client API, and calls
 * LoadEntity. LoadEntity fills the PIN boxes and sends asynchronous requests. The recorder list
 * reply fills the combo box and then asks for participants, whose reply sets IsRecording and
 * finally enables the record button. Replies return to the UI thread through BeginInvoke. Every
 * click handler acts on the room ID taken from the stored entity.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using Minolor.Business.Options;
using static MinolorClient.ControlConference;
using static MinolorClient.RoomControl;
using Minolor.Infrastructure.Log;
using MinolorClient.VidyoPortalUserService;
using Minolor.Controls;
using Minolor.Forms;
using MinolorClient.Helper;
using Minolor.Business;

namespace Minolor
{
    public partial class RoomSettingsForm : CustomForm
    {
        /// <summary>
        /// Room whose settings are shown. Only LoadEntity replaces it, and every request gets its
        /// room ID from it through GetRoomID.
        /// </summary>
        private Entity entity;
        /// <summary>
        /// Kept parallel to the combo box items: item i shows recorders[i], so the selected index
        /// picks the recorder id sent on start.
        /// </summary>
        private Recorder[] recorders;
        /// <summary>
        /// Static, so the value is shared by all instances of this form and outlives each dialog.
        /// </summary>
        private static int recorderNamePrefix_index = 0;
        // Indicats if records is going on for some meeting.
        public bool IsRecording;
        /// <summary>
        /// Used only in the constructor, to read whether meeting recording is enabled.
        /// </summary>
        private readonly OptionManager optionManager;
        /// <summary>
        /// The entity is loaded last, after the controls have their text and the form has a window
        /// handle.
        /// </summary>
        public RoomSettingsForm(Entity entity)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("RoomSettingsForm"), LogType.Info, LoggedFor.Programmer);

                this.InitializeComponent();
                optionManager = new OptionManager();
                
                lblErrorMessage.Text = Program.Lang("MeetingNameIsAlreadyInUsePleasePickANewName");
                buttonOk.Text = Program.Lang("Okay");
                lblExtensionPin.Text = Program.Lang("LocalPINCode") + Program.Lang("ColonSeparator");
                lblRoomPIN.Text = Program.Lang("RoomPINNumber") + Program.Lang("ColonSeparator");
                lblWebcast.Text = Program.Lang("CI_MinolorShareWebcastURL");
                lblRoomURL.Text = Program.Lang("CI_MinolorRoomURL");
                lblRecorderPrefix.Text = Program.Lang("RecorderPrefix") + Program.Lang("ColonSeparator");
                btnWebcastURLDiabled.Text = Program.Lang("Send");
                btnPortalSetting.Text = Program.Lang("Update");
                btnWebURLOpen.Text = Program.Lang("Open");
                buttonCancel.Text = Program.Lang("Cancel");
                btnStopRecording.Text = Program.Lang("Update");
                this.Text = Program.Lang("CI_MinolorMeetingSettingsTitle");
                groupBoxVidyoSetting.Text = Program.Lang("VidyoBridge");
                btnRecordsList.Text = Program.Lang("RecordsList");
                // Any non-null, non-empty option value enables the records list, whatever its
                // content.
                btnRecordsList.Enabled = !string.IsNullOrEmpty(optionManager.GetOptionStringById(Options.EnableMeetingRecording));
                groupBoxRoomPIN.Text = Program.Lang("RoomPINNumber");
                btnRecordMeeting.Text = Program.Lang("StartRecording");
                // Stays disabled until StartRecordButton_SetProperties runs, so a start or stop
                // can't be sent before IsRecording is known.
                btnRecordMeeting.Enabled = false;
                // A theme button color with alpha 0 is ignored, and the three buttons keep the
                // color set in the designer.
                if (ThemeManager.CurrentTheme.ButtonBackColor.A > 0)
                {
                    btnPortalSetting.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
                    btnWebURLOpen.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
                    btnRoomRecording.BackColor = ThemeManager.CurrentTheme.ButtonBackColor;
                }
                // Stores this instance on the controller singleton and the client API object. A
                // later instance of the form overwrites both references.
                MinolorController_ControlConference.Instance.roomSettingsForm = this;
                Program.vidyoClientAPI.roomSettings = this;
                // The replies of LoadEntity's requests come back through BeginInvoke, which needs
                // the window's handle, and they can arrive before the form is shown.
                this.CreateHandle();
                LoadEntity(entity);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// To load conference and meeting settings like meeting name, PIN code etc.
        /// </summary>
        /// <param name="entity"></param>
        public void LoadEntity(Entity entity)
        {
            try
            {
                this.entity = entity;

                // The room-recording button's text is set only here, so after a toggle it changes
                // only when the entity is loaded again.
                if (GeneralHelper.IsRoomStartRecording(entity))
                    btnRoomRecording.Text = Program.Lang("StopRoomRecording");
                else
                    btnRoomRecording.Text = Program.Lang("StartRoomRecording");

                // When the extension number may not be updated, both PIN boxes start empty instead
                // of showing the name without its system prefixes.
                string prefix = ControlConferenceManager.RemoveSystemPrefixesFromName(entity);
                if (!ControlConferenceManager.IsUpdateExtNumberAllowed(entity))
                    prefix = string.Empty;

                // Both boxes get the same value, so pressing OK without typing passes the match
                // check in buttonOk_Click.
                txtMeetingName.Text = txtMeetingNameWithPrefix.Text = prefix;

                // The bridge group starts disabled in the designer and is enabled only for rooms
                // with a settings override.
                groupBoxVidyoSetting.Enabled = ControlConferenceManager.HasSettingsOverride(entity);

                // Method should be recalled into UI thread. Also no need to wait list of prefixes.
                ControlConferenceManager.GetRecorders(MinolorController_ControlConference.Instance, new RecordProfileReady(LoadRecordingPrefixes));
                ControlConferenceManager.CheckIfRecordingIsRein(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
                // The webcast controls start disabled in the designer. They are enabled only at
                // this point, so if an earlier step throws, they stay disabled.
                txtWebcastURL.Text = entity.roomURL;
                txtWebcastURL.Enabled = true;
                btnPortalSetting.Enabled = true;
                btnWebURLOpen.Enabled = true;
                lblWebcast.Enabled = true;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Set properites of start record buttton based on the state of recording.
        /// </summary>
        /// <param name="list">Participants list of meeting</param>
        /// <param name="time">Time duration of recording</param>
        /// <param name="recorderID">Recorder ID of conference</param>
        public void SetStartRecordButtonProperties(List<Entity> list, TimeSpan time, int recorderID)
        {
            try
            {
                // recorderID -1 means no recording is running, and 0 or more means one is. For
                // example, 5 gives true and -1 gives false.
                IsRecording = recorderID > -1;

                // Queues the button update on the form's UI thread and returns without waiting for
                // it.
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(UpdateRecordButton));
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Set button properties for starting recording
        /// </summary>
        public void StartRecordButton_SetProperties()
        {
            try
            {
                // The button offers the opposite of the current state, so it reads Stop while a
                // recording runs.
                btnRecordMeeting.Text = ((!IsRecording) ? Program.Lang("StartRecording") : Program.Lang("StopRecording"));
                btnRecordMeeting.Enabled = true;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// To refresh the entity on it's own instance, Don't replace instane itself
        /// </summary>
        public void RefreshEntity()
        {
            try
            {
                // Reloads from the same object, which sends the recorder and participant requests
                // again and clears and refills the combo box.
                LoadEntity(entity);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// The room control's recording events set IsRecording and then refresh the form: the
        /// record button shows the new state.
        /// </summary>
        public override void Refresh()
        {
            // The button is updated before the base repaint, so the repaint shows the new text.
            StartRecordButton_SetProperties();
            base.Refresh();
        }

        /// <summary>
        /// A parameterless wrapper, so the update fits the MethodInvoker passed to BeginInvoke.
        /// </summary>
        private void UpdateRecordButton()
        {
            try
            {
                StartRecordButton_SetProperties();
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        #region :: Button Events ::

        /// <summary>
        /// Also runs when Esc is pressed, because this button is the form's CancelButton.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Saves the name only when both boxes hold identical text. Otherwise it shows the error
        /// label with its current text and keeps the dialog open.
        /// </summary>
        private void btnUpdateName_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("RoomSettingsForm_btnUpdateName_Click"), LogType.Info, LoggedFor.Programmer);

                if (txtMeetingName.Text != txtMeetingNameWithPrefix.Text)
                {
                    lblErrorMessage.Visible = true;
                    return;
                }
                ControlConferenceManager.UpdateRoomName(MinolorController_ControlConference.Instance,
                                                    ControlConferenceManager.GetRoomID(entity),
                                                    txtMeetingName.Text);
                // Closes without setting DialogResult, unlike buttonOk_Click.
                this.Close();
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure shows its message and stops. The
        /// name is saved only when all checks pass.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            long count;
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("RoomSettingsForm_btnUpdateName_Click"), LogType.Info, LoggedFor.Programmer);

                // NumberStyles.None accepts only digits, with no sign, spaces or separators. The
                // parse also fails for a value above long.MaxValue.
                bool containOnlyDigit = long.TryParse(txtMeetingName.Text, System.Globalization.NumberStyles.None, null, out count);
                // Only the first box's length is checked, and it is checked before the match. For
                // example, "12" fails here, "123" passes, and an empty PIN is allowed.
                if ((txtMeetingName.Text.Length > 0) && (txtMeetingName.Text.Length <= 2))
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = Program.Lang("RoomPINLengthIsInvalid");
                    return;
                }

                // For example, "123" and "124" fail here. "12a" in both boxes passes this check
                // and then fails the digit check below.
                if (txtMeetingName.Text != txtMeetingNameWithPrefix.Text)
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = Program.Lang("RoomPINsDoNotMatch");
                    return;
                }

                // An empty PIN skips the digit check and is saved as an empty room name.
                if (txtMeetingName.Text != "" && !containOnlyDigit)
                {
                    lblErrorMessage.Visible = true;
                    lblErrorMessage.Text = Program.Lang("InvalidPinIdLocalPINNumShouldBeAnNumeric");
                    return;
                }

                // if no any problem then save meeting name.
                ControlConferenceManager.UpdateRoomName(MinolorController_ControlConference.Instance,
                                                        ControlConferenceManager.GetRoomID(entity),
                                                        txtMeetingName.Text);

                // Sets OK so the caller of ShowDialog can tell a saved PIN from a cancel.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        /// <summary>
        /// Wired to Enter on both URL boxes. It hides any validation error once the user moves to
        /// those fields.
        /// </summary>
        private void HideErrorMessageForTakingFocus(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Visible = false;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }

        }

        /// <summary>
        /// Wired to mouse clicks on both URL boxes, so clicking into an already focused box also
        /// hides the error.
        /// </summary>
        private void HideErrorMesssageForLosingFocus(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMessage.Visible = false;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }

        }
        #endregion

        #region :: Control Conference ::
        /// <summary>
        /// Handles the Update button and asks the controller to apply the settings override for
        /// this room.
        /// </summary>
        private void LoadPortalSettingInformation(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("RoomSettingsForm_btnPortalSetting_Click"), LogType.Info, LoggedFor.Programmer);

                ControlConferenceManager.UpdateSettingsOverride(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));

            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        private void btnRecordMeeting_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch depends on IsRecording, which is set from the participants reply, not
                // on the combo box selection.
                if (IsRecording)
                    ControlConferenceManager.StopRoomRecording(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
                else
                    ControlConferenceManager.StartRoomRecording(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity),
                                                                recorders[recordingPrefixesComboBox.SelectedIndex].id, true);
                // The selected index is stored after both start and stop, so it is preselected the
                // next time the form opens. It is skipped if the request throws.
                recorderNamePrefix_index = recordingPrefixesComboBox.SelectedIndex;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Starts or stops the room recording, depending on the same entity check that set this
        /// button's text in LoadEntity.
        /// </summary>
        private void btnRoomRecording_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("ButtonClickLogPrefix") + btnRoomRecording.Text + Program.Lang("ButtonClickLogSuffix"), LogType.Info, LoggedFor.Programmer);

                if (GeneralHelper.IsRoomStartRecording(entity))
                    ControlConferenceManager.StopRecording(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
                else
                    ControlConferenceManager.StartRecording(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Callback of the recorder request. It may run off the UI thread, so the control updates
        /// are queued with BeginInvoke.
        /// </summary>
        public void LoadRecordingPrefixes(Recorder[] recorders)
        {
            // A null reply leaves the previous list, selection and record button as they were.
            if (recorders == null)
                return;

            // Stored before the UI update is queued, so the array matches the items about to be
            // added.
            this.recorders = recorders;
            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    // Clearing first keeps a reload from RefreshEntity from adding the same
                    // recorders twice.
                    recordingPrefixesComboBox.Items.Clear();
                    // Each item is the id, a separator and the name without its first and last
                    // characters. For example, "(Main)" becomes "Main". A name shorter than two
                    // characters makes Substring throw, and then the participants request below is
                    // not sent.
                    foreach (Recorder recorder in recorders)
                        recordingPrefixesComboBox.Items.Add(recorder.id + Program.Lang("RecorderNameSeparator") + recorder.name.Substring(1, recorder.name.Length - 2));

                    // The index is static, so every later dialog preselects the recorder last
                    // used. It is limited to the new item count, and no item is selected when the
                    // list is empty.
                    recordingPrefixesComboBox.SelectedIndex = Math.Min(recorderNamePrefix_index, recordingPrefixesComboBox.Items.Count - 1);
                    // The participants reply feeds SetStartRecordButtonProperties, which sets
                    // IsRecording and then enables the record button. The button therefore only
                    // becomes usable after the recorder list is loaded.
                    ControlConferenceManager.GetParticipants(MinolorController_RoomControl.Instance, ControlConferenceManager.GetRoomID(entity),
                                                             new GetParticipantsReady(SetStartRecordButtonProperties), ParticipantsRequest.Default);
                }
                catch (ThreadAbortException) { Program.HandleThreadException(true); }
                catch (Exception ex) { Program.HandleException(ex); }
            }));
        }

        /// <summary>
        /// Shows the given room URL. The Send button is enabled only when the URL is non-empty.
        /// </summary>
        public void LoadWebcastURL(string url)
        {
            try
            {
                txt_RoomURL.Text = url;
                if (String.IsNullOrEmpty(url))
                    btnWebcastURLDiabled.Enabled = false;
                else
                    btnWebcastURLDiabled.Enabled = true;
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        private void btn_PortalSetting_Click_1(object sender, EventArgs e)
        {
            try
            {
                string meetinUrl = txtWebcastURL.Text.Replace(Uri.UriSchemeHttps + Uri.SchemeDelimiter, "");
                Process.Start(Uri.UriSchemeHttps + Uri.SchemeDelimiter + meetinUrl);
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Opens the records list as a modal dialog. A null instance shows nothing, and an invalid
        /// URL shows a message box instead of the general handler.
        /// </summary>
        private void btnRecordsList_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.GUI, Program.Lang("ButtonClickLogPrefix") + btnRecordsList.Text + Program.Lang("ButtonClickLogSuffix"), LogType.Info, LoggedFor.Programmer);

                // The form comes from GetInstance, not from a constructor, so this method creates
                // no instance of its own.
                RecordListForm recordListForm = RecordListForm.GetInstance();
                if (recordListForm != null)
                    recordListForm.ShowDialog();
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (MinolorClient.CustomException.InvalidUrlException) { MessageBox.Show(Program.Lang("InvalidURLMessage")); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Handles btnStopRecording and asks the controller to stop every recording of this room,
        /// not just the one selected in the combo box.
        /// </summary>
        private void StopRecording(object sender, EventArgs e)
        {
           
            try
            {
                ControlConferenceManager.StopAllRoomRecordings(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (MinolorClient.CustomException.InvalidUrlException) { MessageBox.Show(Program.Lang("InvalidURLMessage")); }
            catch (Exception ex) { Program.HandleException(ex); }
        }

        /// <summary>
        /// Handles the Send button, which LoadWebcastURL enables only when a URL is present. It
        /// asks the controller to send the webcast URL for this room.
        /// </summary>
        private void btnWebcastURLDiabled_Click(object sender, EventArgs e)
        {
            try
            {
                ControlConferenceManager.SendWebcastURL(MinolorController_ControlConference.Instance, ControlConferenceManager.GetRoomID(entity));
            }
            catch (ThreadAbortException) { Program.HandleThreadException(true); }
            catch (MinolorClient.CustomException.InvalidUrlException) { MessageBox.Show(Program.Lang("InvalidURLMessage")); }
            catch (Exception ex) { Program.HandleException(ex); }
        }
        #endregion
    }
}
