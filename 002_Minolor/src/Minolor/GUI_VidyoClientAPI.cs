using Minolor.Business.Network;
using Minolor.Business.Options;
using Minolor.Business.RecentCall;
using Minolor.Infrastructure.Extensions;
using Minolor.Infrastructure.Log;
using Minolor.Pages.MeetingSubpages;
using Minolor.Reconnect;
using MinolorClient;
using MinolorClient.ConnectionControler;
using MinolorClient.EventArgs;
using MinolorClient.Participant;
using MinolorClient.SearchUser;
using MinolorClient.VidyoPortalUserService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VidyoClient.Net.Enums;
using VidyoClient.Net.Structures;
using VidyoClientAPI;
using VidyoClientAPI.VidyoObserver;
using ConferenceEndedType = Minolor.Infrastructure.Enums.ConferenceEndedType;
using ConferenceMessageType = Minolor.Infrastructure.Enums.ConferenceMessageType;
using ConferenceStatus = Minolor.Infrastructure.Enums.ConferenceStatus;
using HandStatus = Minolor.Infrastructure.Enums.HandStatus;
using JoinigConfrenceType = Minolor.Infrastructure.Enums.JoinigConfrenceType;
using LogType = Minolor.Infrastructure.Log.LogType;
using MemberStatus = MinolorClient.VidyoPortalUserService.MemberStatus;
using ParticipantPermission = Minolor.Infrastructure.Enums.ParticipantPermission;

namespace Minolor
{
    /// <summary>
    /// Extended class of VidyoClientAPI for overriding native methods and custom methods.
    /// </summary>
    /// <inheritdoc />
    public class GUI_VidyoClientAPI : VidyoClientAPI.VidyoClientAPI
    {
        #region variables

        /// <summary>
        /// Id for RoomButtons in floatingform
        /// </summary>
        public Minolor.Pages.FloatingSubpages.roomButtons roomButtons = null;
        /// <summary>
        /// Id for ContactButtons in floatingform
        /// </summary>
        public Minolor.Pages.FloatingSubpages.contactButtons contactButtons = null;
        /// <summary>
        /// Id for DialPag island in floatingform
        /// </summary>
        public DialPadPage dialPadPage = null;
        /// <summary>
        /// Id for RoomList island in floatingform
        /// </summary>
        public RoomList roomList = null;
        /// <summary>
        /// Id for Paticipants page in Conference screen
        /// </summary>
        public ParticipantsPage participantPage = null;
        /// <summary>
        /// Id for ConferenceInfoForm in floatingform
        /// </summary>
        public ConferenceInfoForm conferenceInfoForm = null;
        /// <summary>
        /// Id for RoomSettings in floatingform
        /// </summary>
        public RoomSettingsForm roomSettings = null;
        /// <summary>
        /// Id for DevicesSettings page in Settings Page
        /// </summary>
        public DevicesSettingPage devicesSettingPage = null;
        /// <summary>
        /// Id for Vote in floatingform
        /// </summary>
        public VoteForm VoteForm = null;
        /// <summary>
        /// Defines the conference was closed by its host
        /// </summary>
        private bool isClosedByHost = false;
        /// <summary>
        /// Defines the conference reached enough participants to ask for a rating
        /// </summary>
        private bool isManyParticipants = false;
        /// <summary>
        /// Number of failed sign in attempts
        /// </summary>
        private int failedSignInCount = 0;
        /// <summary>
        /// Id for participant joined tone
        /// </summary>
        private readonly SoundPlayer participantJoinSound = null;
        /// <summary>
        /// Id for participant left tone
        /// </summary>
        private readonly SoundPlayer participantLeaveSound = null;
        /// <summary>
        /// Id for incoming call ring tone
        /// </summary>
        private readonly SoundPlayer incomingCallSound = null;
        /// <summary>
        /// Id for outgoing call tone
        /// </summary>
        private readonly SoundPlayer outgoingCallSound = null;
        /// <summary>
        /// Id for BandwidthMonitorAgent
        /// </summary>
        public readonly BandwidthMonitorAgent _bandwidthMonitorAgent;
        /// <summary>
        /// Id for NetworkMonitorManager
        /// </summary>
        public readonly NetworkMonitorManager NetworkMonitorManager;
        /// <summary>
        /// Id for Reconnection form to server
        /// </summary>
        private FrmReconnect reconnectForm = null;
        /// <summary>
        /// Id for OwnRoom island in Conference page
        /// </summary>
        public OwnRoom ownRoom = null;
        /// <summary>
        /// Id for minolorClientClass
        /// </summary>
        private MinolorClientClass minolorClientClass;
        /// <summary>
        /// Id for OptionManager
        /// </summary>
        private readonly OptionManager optionManager = new OptionManager();
        /// <summary>
        /// Id for RecentCallManager
        /// </summary>
        private readonly RecentCallManager recentCallManager = ContainerFacade.GetRecentCallManager();
        /// <summary>
        /// Id for ConferenceParticipantManager
        /// </summary>
        private readonly ConferenceParticipantManager conferenceParticipantManager;
        /// <summary>
        /// Id for Connection progress form
        /// </summary>
        private ProgressDialog3 progressDialog;
        /// <summary>
        /// Id for calledUser's name and number
        /// </summary>
        private string nameAndPhoneCalledUser;
        /// <summary>
        /// Question form shown for an incoming call
        /// </summary>
        private QuestionForm questionForm;
        /// <summary>
        /// Check Direct Call for joinRoom
        /// </summary>
        public bool isDirectCall;
        /// <summary>
        /// Defines the device change warning was already shown
        /// </summary>
        private bool isDeviceWarningShown;
        /// <summary>
        /// Id for list of votes
        /// </summary>
        private List<VoteForm> voteForms = new List<VoteForm>();
        /// <summary>
        /// Id for list of Participant's names
        /// </summary>
        private string[] lstParticipants = new string[0];
        /// <summary>
        /// vidyo close event anchor
        /// </summary>
        private readonly object syncLock = new object();

        #endregion variables
        #region custom methods

        /// <summary>
        /// instanse of gui_vidyo
        /// </summary>
        /// <param name="minolorClientClass"></param>
        public GUI_VidyoClientAPI(MinolorClientClass minolorClientClass)
        {
            participantJoinSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.joinSound));
            participantLeaveSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.NewParticipant));
            incomingCallSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.GroupChat));
            outgoingCallSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.ConferenceLeave));
            _bandwidthMonitorAgent = new BandwidthMonitorAgent(this, minolorClientClass);
            NetworkMonitorManager = new NetworkMonitorManager();
            _bandwidthMonitorAgent.BandwidthMonitoringStarted += BandwidthMonitorAgent_BandwidthMonitoringStarted;
            _bandwidthMonitorAgent.BandwidthMonitoringStopped += BandwidthMonitorAgent_BandwidthMonitoringStopped;
            this.minolorClientClass = minolorClientClass;
            conferenceParticipantManager = ContainerFacade.GetConferenceParticipantManager(this, ApplicationPath);
        }

        private void _bandwidthMonitorAgent_OnNoVideoStreamDetected(object sender, NoVideoStreamActionEventArgs e)
        {
        }

        /// <summary>
        /// Stop monitoring connection if connection is monitoring
        /// </summary>
        public void StopMonitoring()
        {
            try
            {
                _bandwidthMonitorAgent?.StopBandwidthMonitoring();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// Monitoring is started
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BandwidthMonitorAgent_BandwidthMonitoringStarted(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shows the reconnection form on the main window
        /// </summary>
        private void ShowReconnectFormAsync()
        {
            GlobalResource.CallWindow.InvokeIfNecessary(ShowReconnectForm);
        }

        /// <summary>
        /// Monitoring is stopped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BandwidthMonitorAgent_BandwidthMonitoringStopped(object sender, System.EventArgs e)
        {
            try
            {
                ShowReconnectFormAsync();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to record logs and debugs occurring in the process
        /// </summary>
        protected override void Log(VidyoEvent eventType, VidyoLog logType, int eventCode, string message)
        {
            switch (logType)
            {
                case VidyoLog.VIDYO_LOG_INFO:
                    LogManager.Log(LogSender.Vidyo, message, LogType.INFO, LoggedFor.Both);
                    return;
                case VidyoLog.VIDYO_LOG_WARN:
                    LogManager.Log(LogSender.Vidyo, message, LogType.WARN, LoggedFor.Both);
                    return;
                case VidyoLog.VIDYO_LOG_ERROR:
                    LogManager.Log(LogSender.Vidyo, message, LogType.ERROR, LoggedFor.Both);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// A method to perform operations at the end of a user message
        /// </summary>
        /// <param name="messageCode"></param>
        /// <param name="messageType"></param>
        /// <param name="messageString"></param>
        protected override void OnUserMessage(int messageCode, VidyoClientUserMessageType messageType, string messageString)
        {
            try
            {
                string temp = "";
                switch (messageType)
                {
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_NotLicensed:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_FatalError:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_PortalCallFailed:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_RequestTokenFailed:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_ConferenceTokenInvalid:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_RoomIncompatible:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_LogInFailed:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_LogInFailed_ExpiredToken:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_MuteOnlyMode:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CallFailed:
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_LoginCredentialsInvalid:
                        temp = string.Concat(ResourceService.GetString(messageType.ToString()), messageString);
                        MinolorClientManager.SetConferenceEndedType(ConferenceEndedType.UserMessageError);
                        LeaveConference();
                        break;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CallRouting:
                        ConferenceStatus status = MinolorClientManager.GetStatus();
                        temp = string.Concat(ResourceService.GetString(messageType.ToString()), messageString);
                        break;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_RETRY_FAILED:
                        temp = ResourceService.GetString(messageType.ToString());
                        if (MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Guest
                            || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Lobby
                            || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Direct)
                        {
                            return;
                        }
                        ThreadManager.StartThread(() => { NotificationManager.Instance.Show(temp); }, string.Empty);
                        return;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CalleeDidNotRespond:
                        temp = ResourceService.GetString(messageType.ToString());
                        break;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CallTerminated:
                        temp = ResourceService.GetString(messageType.ToString());
                        ThreadManager.StartThread(() =>
                        {
                            if (MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Guest
                                || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Lobby
                                || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Direct)
                            {
                                return;
                            }
                            NotificationManager.Instance.Show(temp);
                        }, string.Empty);
                        return;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_YourMicrophoneIsMute:
                        return;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_ConferenceParticipants:
                        temp = ResourceService.NoParticipants;
                        ConferenceHistory.Current.SaveLastSpeaker(participantPage.GetArrivalOrderInSingleScreen());
                        break;
                    default:
                        if (GlobalResource.IsDebugMode)
                        {
                            temp = ResourceService.UnknownUserMessage;
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                ThreadManager.StartThread(() => { DialogResult result = MessageForm.ShowMessage(temp); }, string.Empty);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations before application end
        /// </summary>
        protected override void OnApplicationExit()
        {
            try
            {
                GlobalResource.CallWindow.InvokeIfNecessary(CloseMainWindow);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when alarm raised
        /// </summary>
        protected override void OnAlarmsRaised()
        {
            try
            {
                VidyoClientRequestGetAlarms alarms = Alarms(this);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when alarm cleared
        /// </summary>
        protected override void OnAlarmsCleared()
        {
            try
            {
                VidyoClientRequestGetAlarms alarms = Alarms(this);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method called to perform operations during starting
        /// </summary>
        protected override void OnClientStarted()
        {
            VidyoClientRequestConfiguration configuration = Configuration(this);
            InitiateOptions(ApplicationPath, configuration);
            CurrentSpeakerIsChange(configuration.currentCamera);
        }

        /// <summary>
        /// A method called to perform operations during calling
        /// </summary>
        protected override void OnCalling(uint numProgressSteps, string Caption)
        {
            try
            {
                GlobalResource.CallWindow.InvokeIfNecessary(Meeting_Join_Connect_Invoker);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
        }

        /// <summary>
        /// A method to cancel an outgoing call
        /// </summary>
        private void CancelCall()
        {
            try
            {
                LogManager.Log(LogSender.Call, "Call is completed", LogType.INFO, LoggedFor.Both);
                HangUp();
                MinolorClientManager.SetStatus(ConferenceStatus.CallCanceled);
                outgoingCallSound.Stop();
            }
            catch (Exception ex)
            {
                LogManager.HandleWarning(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on clicking cancel button in connection progress form
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            CancelCall();
        }

        /// <summary>
        /// A method to perform operations on end of a call
        /// </summary>
        protected override void OnEndCalling()
        {
            try
            {
                outgoingCallSound?.Stop();
                MinolorClientManager.SetStatus(ConferenceStatus.CallEnded);
                progressDialog.InvokeIfNecessary(Meeting_SetHangUpStateInvoker);
                dialPadPage.InvokeIfNecessary(DialPadPage_BackButtonClickInvoker);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on end of an incoming call
        /// </summary>
        protected override void OnEndIncomingCall()
        {
            try
            {
                GlobalResource.UserSearch.GetSearchResultAsync(nameAndPhoneCalledUser, OnMissedCallSearchCompleted, (int)UserFilterType.NameAndPhone, true, true);
                questionForm.InvokeIfNecessary(questionForm_SetEndCallForm_Invoker);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on end of processing
        /// </summary>
        protected override void OnEndProcessing()
        {
            try
            {
                ConferenceForm.Instance.SetProcessing(false);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on event indicating an incoming call
        /// </summary>
        protected override void OnIncomingCall(string invitingUser, bool onCall)
        {
            try
            {
                ThreadManager.StartThread(() => ShowIncomingCall(invitingUser, onCall), string.Empty);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks the user to answer an incoming call and answers or declines it
        /// </summary>
        private void ShowIncomingCall(string invitingUser, bool onCall)
        {
            try
            {
                nameAndPhoneCalledUser = invitingUser;
                if (onCall)
                {
                    MinolorClientManager.SetJoiningType(JoinigConfrenceType.Direct);
                    string message = string.Concat(invitingUser, ChatFormat.Space, ResourceService.IncomingCallWhileInCall);
                    questionForm = new QuestionForm(ResourceService.IncomingCall, ResourceService.Answer, message, ResourceService.Reject);
                }
                else
                {
                    MinolorClientManager.SetJoiningType(JoinigConfrenceType.Incoming);
                    GlobalResource.LastCallerName = invitingUser;
                    string message = string.Concat(invitingUser, ChatFormat.Space, ResourceService.IsCallingYou);
                    questionForm = new QuestionForm(ResourceService.Message, ResourceService.AnswerCall, message, ResourceService.DeclineCall);
                }
                VidyoClientRequestConfiguration configuration = Configuration(this);
                string[] speakers = configuration.GetSpeakers();
                string speaker = speakers != null
                    ? (speakers.Length > configuration.currentSpeaker ? speakers[(int)configuration.currentSpeaker] : string.Empty)
                    : string.Empty;
                if (configuration.enableEntryTone == 1)
                {
                    outgoingCallSound.Stop();
                    incomingCallSound.PlayLooping(speaker);
                }
                if (configuration.enableAutoAnswer == 1)
                {
                    questionForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult result = questionForm.ShowDialog();
                }
                if (questionForm.DialogResult == DialogResult.OK)
                {
                    if (onCall)
                    {
                        isDirectCall = true;
                    }
                    AnswerCall();
                    GlobalResource.UserSearch.CancelSearch();
                    GlobalResource.UserSearch.GetSearchResultAsync(invitingUser, OnAnsweredCallSearchCompleted, (int)UserFilterType.NameAndPhone, true, true);
                }
                else
                {
                    DeclineCall();
                }
                incomingCallSound.Stop();
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds an answered call to the recent calls
        /// </summary>
        private void OnAnsweredCallSearchCompleted(List<Entity> entities, TimeSpan duration)
        {
            try
            {
                if (entities != null)
                {
                    for (int index = 0; index < entities.Count; index++)
                    {
                        if (entities[index].memberStatus != MemberStatus.Offline)
                        {
                            recentCallManager.AddReceivedCall(entities[index].displayName, entities[index].extension, DateTime.Now, GlobalResource.UserInfo.UserName);
                            return;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds a missed call to the recent calls
        /// </summary>
        private void OnMissedCallSearchCompleted(List<Entity> entities, TimeSpan duration)
        {
            try
            {
                if (entities != null)
                {
                    int index = 0;
                    while (index < entities.Count)
                    {
                        if (entities[index].memberStatus != MemberStatus.Offline)
                        {
                            break;
                        }
                        index++;
                    }
                    if (index < entities.Count)
                    {
                        recentCallManager.AddMissedCall(entities[index].displayName, entities[index].extension, DateTime.Now, GlobalResource.UserInfo.UserName);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations at the beginning of joining
        /// </summary>
        protected override void OnJoining(uint numProgressSteps, string Caption)
        {
            try
            {
                GlobalResource.CallWindow.InvokeIfNecessary(() =>
                {
                    try
                    {
                        try
                        {
                            progressDialog?.Dispose();
                        }
                        catch { }
                        if (GlobalResource.CallWindow.WindowState == FormWindowState.Minimized)
                        {
                            GlobalResource.CallWindow.WindowState = FormWindowState.Normal;
                        }
                        GlobalResource.CallWindow.Show();
                        GlobalResource.CallWindow.Activate();
                        GlobalResource.CallWindow.ShowConferenceForm();
                        if (GlobalResource.CallWindow.floatingForm != null)
                        {
                            if (!GlobalResource.CallWindow.floatingForm.IsDisposed)
                            {
                                GlobalResource.CallWindow.floatingForm.Close();
                            }
                        }
                        if (!string.IsNullOrEmpty(Caption))
                        {
                            AppearanceManager.AssignStringResource(ConferenceForm.Instance, Caption);
                        }
                        FontManager.SetFontAwesomeIcon(ConferenceForm.Instance.AL, true);
                        AppearanceManager.AssignStringResource(ConferenceForm.Instance.label1, ResourceService.MeetingConnecting);
                        ConferenceForm.Instance.progressBar.Maximum = (int)numProgressSteps;
                        ConferenceForm.Instance.progressBar.Value = 0;
                        ConferenceForm.Instance.BringToFront();
                        ConferenceForm.Instance.Show();
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.HandleThreadAbort(false);
                    }
                    catch (Exception ex)
                    {
                        LogManager.HandleException(ex);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations during joining by incrementing progress bar
        /// </summary>
        protected override void OnJoinProgress()
        {
            try
            {
                MainForm mainForm = GlobalResource.CallWindow;
                object result = mainForm.BeginInvoke(new MethodInvoker(IncrementProgressBar));
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform some operations in retry joining and retry number
        /// </summary>
        protected override void OnRetrying(uint numProgressSteps, string Caption)
        {
            try
            {
                GlobalResource.CallWindow.InvokeIfNecessary(() =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(Caption))
                        {
                            AppearanceManager.AssignStringResource(ConferenceForm.Instance, Caption);
                        }
                        FontManager.SetFontAwesomeIcon(ConferenceForm.Instance.AL, true);
                        AppearanceManager.AssignStringResource(ConferenceForm.Instance.label1, ResourceService.RetryToConnect);
                        ConferenceForm.Instance.progressBar.Maximum = (int)numProgressSteps;
                        ConferenceForm.Instance.progressBar.Value = 0;
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.HandleThreadAbort(false);
                    }
                    catch (Exception ex)
                    {
                        LogManager.HandleException(ex);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations during retry joining by incrementing retry bar
        /// </summary>
        protected override void OnRetryProgress()
        {
            try
            {
                GlobalResource.CallWindow.InvokeIfNecessary(IncrementProgressBar);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on updating call status
        /// </summary>
        protected override void OnUpdateCallState(VidyoClientCallState callState)
        {
            try
            {
                if (callState == VidyoClientCallState.CALL_IN_PROGRESS)
                {
                    GlobalResource.CallWindow.InvokeIfNecessary(_runFlash_Invoker);
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on conference active
        /// </summary>
        protected override void OnConferenceActive()
        {
            try
            {
                isManyParticipants = false;
                ConferenceHistory.Current.Begin();
                if (MinolorClientManager.GetStatus() != ConferenceStatus.Reconnecting)
                {
                    isDeviceWarningShown = false;
                }
                MinolorClientManager.SetConferenceEndedType(ConferenceEndedType.None);
                ParticipantsPage.ParticipantID = GetParticipantId(GlobalResource.VidyoClient);
                if (reconnectForm != null)
                {
                    GlobalResource.CallWindow.InvokeIfNecessary(CloseReconnectForm);
                }
                GlobalResource.CallWindow.InvokeIfNecessary(DialPadPage_ConferenceStartedInvoker);

                foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                {
                    eventListener.OnConferenceActive();
                }

                _bandwidthMonitorAgent.StartBandwidthMonitoring();
                NetworkMonitorManager.StartMonitoring();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on conference ended
        /// </summary>
        protected override void OnConferenceEnded()
        {
            try
            {
                lock (syncLock)
                {
                    participantPage.SetArrivalOrderInSingleScreen(string.Empty);

                    foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                    {
                        eventListener.OnConferenceEnded();
                    }

                    conferenceInfoForm.InvokeIfNecessary(ConferenceInfoForm_CloseInvoker);
                    if (MinolorClientManager.GetStatus() == ConferenceStatus.LoggingOut
                        || MinolorClientManager.GetStatus() == ConferenceStatus.CallCanceled)
                    {
                        return;
                    }
                    if ((MinolorClientManager.GetConferenceEndedType() == ConferenceEndedType.None
                            && (MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Room
                                || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Direct
                                || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Guest))
                        || MinolorClientManager.GetConferenceEndedType() == ConferenceEndedType.NetworkError)
                    {
                        if (MinolorClientManager.GetStatus() != ConferenceStatus.CallEnded
                            && MinolorClientManager.GetStatus() != ConferenceStatus.LoggingOut
                            && ReconnectManager.CanReconnect())
                        {
                            ShowReconnectFormAsync();
                            return;
                        }
                    }

                    _bandwidthMonitorAgent.StopBandwidthMonitoring();
                    if (isManyParticipants
                        && MinolorClientManager.GetConferenceEndedType() != ConferenceEndedType.None
                        && MinolorClientManager.GetConferenceEndedType() != ConferenceEndedType.NetworkError
                        && MinolorClientManager.GetJoiningType() != JoinigConfrenceType.Guest)
                    {
                        ThreadManager.StartThread(ShowCallRatingForm, string.Empty);
                        isManyParticipants = false;
                    }
                    ConferenceForm.Instance.InvokeIfNecessary(ResetConferenceForm);

                    foreach (VoteForm currentVoteForm in voteForms)
                    {
                        VoteForm temp = currentVoteForm;
                        temp.InvokeIfNecessary(temp.Close);
                    }
                    voteForms.Clear();
                    if (isClosedByHost)
                    {
                        DialogResult result = MessageForm.ShowMessage(ResourceService.ConferenceIsClose);
                        isClosedByHost = false;
                    }
                    GlobalResource.CallWindow.InvokeIfNecessary(DialPadPage_ConferenceEndedInvoker);

                    JoinigConfrenceType joiningType = MinolorClientManager.GetJoiningType();
                    if (joiningType == JoinigConfrenceType.Room || joiningType == JoinigConfrenceType.Guest)
                    {
                        participantPage.StatusButtonClick(HandStatus.HandsOff);
                    }
                    ConferenceHistory.Current.Finish();

                    foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                    {
                        eventListener.OnConferenceEndedCompelete();
                    }

                    MinolorClientManager.SetStatus(ConferenceStatus.NoConference);
                    MinolorClientManager.SetJoiningType(JoinigConfrenceType.None);
                    MinolorClientManager.ClearConference();
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
            finally
            {
                if (MinolorClientManager.GetStatus() != ConferenceStatus.Reconnecting)
                    isDirectCall = false;
            }
        }

        /// <summary>
        /// Method for closing conference
        /// </summary>
        public void EndConferenceByReconnect()
        {
            LeaveConference();
        }

        /// <summary>
        /// A method to perform operations based on updating conference room settings(muted, recording, ...)
        /// </summary>
        protected override void OnConferenceInfoUpdate(bool eventStatus, VidyoClientConferenceInfoUpdateEventID eventID)
        {
            try
            {
                if (eventID == VidyoClientConferenceInfoUpdateEventID.VIDYO_CLIENT_CONFERENCE_INFO_UPDATE_EVENT_RECORDING)
                {
                    roomSettings.InvokeIfNecessary(() =>
                    {
                        try
                        {
                            roomSettings.IsRecording = eventStatus;
                            roomSettings.IsRecordingChanged();
                        }
                        catch (ThreadAbortException)
                        {
                            LogManager.HandleThreadAbort(false);
                        }
                        catch (Exception ex)
                        {
                            LogManager.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations based on updating conference participant settings(muted, recording, ...)
        /// </summary>
        protected override void OnParticipantsChanged(uint participantCount)
        {
            try
            {
                LogManager.Log(LogSender.Conference, ResourceService.Participant_Start, LogType.INFO, LoggedFor.Both);
                if (participantCount >= 4)
                {
                    isManyParticipants = true;
                }

                if (participantCount == ParticipantsPage.ParticipantCount)
                {
                    return;
                }
                if (participantCount > ParticipantsPage.ParticipantCount && ownRoom != null)
                {
                    string ring = ownRoom.GetRing();
                    if (ring != null)
                    {
                        ThreadManager.StartThread(StopRingLater, string.Empty);
                    }
                }
                string[] cuurentNames;
                if (participantCount == 0)
                {
                    cuurentNames = new string[0];
                }
                else
                {
                    cuurentNames = GetParticipantsName(this).ToArray();
                    bool flag = false;
                    foreach (string strParticipant in cuurentNames)
                    {
                        if (string.Equals(strParticipant, participantPage.GetArrivalOrderInSingleScreen()))
                        {
                            flag = true;
                        }
                    }
                    if (!flag && participantPage.GetArrivalOrderInSingleScreen() != null)
                    {
                        participantPage.InvokeIfNecessary(ClearMainParticipant);
                    }
                }
                if (GlobalResource.IsLectureMode)
                {
                    if (ParticipantsPage.ParticipantCount < participantCount)
                    {
                        bool sent = SendGroupChat(ChatCommands.LectureMode);
                        ThreadManager.StartThread(ResendLectureModeLater, string.Empty);
                    }
                }
                ParticipantsPage.ParticipantCount = (int)participantCount;
                UserJoinConference(cuurentNames);
                UserLeaveConference(cuurentNames);
                lstParticipants = cuurentNames;

                foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                {
                    eventListener.OnParticipantsChanged(cuurentNames);
                }

                conferenceParticipantManager.FillParticipantDevicesWithRole(cuurentNames);
                LogManager.Log(LogSender.Conference, ResourceService.Participant_Ok, LogType.INFO, LoggedFor.Both);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations based on new user in coonference
        /// </summary>
        /// <param name="participants"></param>
        private void UserJoinConference(string[] participants)
        {
            try
            {
                TimeSpan confTime = ConferenceForm.Instance.conferenceTime;
                foreach (string participant in participants)
                {
                    string t = participant;
                    if (Array.IndexOf(lstParticipants, t) == -1)
                    {
                        if (GlobalResource.IsNotificationEnabled)
                        {
                            if (t != GlobalResource.DisplayName)
                            {
                                if (ConferenceForm.Instance.IsInConference)
                                {
                                    if (confTime.TotalSeconds > 30)
                                    {
                                        GlobalResource.CallWindow.InvokeIfNecessary(() => NotifyParticipantJoined(t));
                                    }
                                }
                            }
                        }
                        if (MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Room)
                        {
                            GlobalResource.CallWindow.InvokeIfNecessary(() => RoomParticipantList.Instance.AddParticipant(t));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations based on user leaving from conference
        /// </summary>
        /// <param name="participants"></param>
        private void UserLeaveConference(string[] participants)
        {
            try
            {
                TimeSpan confTime = ConferenceForm.Instance.conferenceTime;
                foreach (string participant in lstParticipants)
                {
                    string eachParticipantName = participant;
                    if (Array.IndexOf(participants, eachParticipantName) == -1)
                    {
                        if (GlobalResource.IsNotificationEnabled)
                        {
                            if (eachParticipantName != GlobalResource.DisplayName)
                            {
                                if (ConferenceForm.Instance.IsInConference)
                                {
                                    if (confTime.TotalSeconds > 30)
                                    {
                                        GlobalResource.CallWindow.InvokeIfNecessary(() => NotifyParticipantLeft(eachParticipantName));
                                    }
                                }
                            }
                        }
                        if (ownRoom != null)
                        {
                            if (ownRoom.GetRing() != null)
                            {
                                GlobalResource.CallWindow.InvokeIfNecessary(() => RoomParticipantList.Instance.RemoveParticipant(eachParticipantName));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows a notification and plays a tone for a joined participant
        /// </summary>
        private void NotifyParticipantJoined(string participantName)
        {
            LogManager.Log(LogSender.Conference, string.Concat(LogMessages.ParticipantJoinedPrefix, participantName, LogMessages.ParticipantSuffix), LogType.INFO, LoggedFor.Both);
            GlobalResource.CallWindow.notifyIcon1.BalloonTipText = string.Concat(ResourceService.ParticipantJoined, participantName);
            GlobalResource.CallWindow.notifyIcon1.ShowBalloonTip(3000);
            if (participantJoinSound != null)
            {
                VidyoClientRequestConfiguration configuration = GetConfiguration(GlobalResource.VidyoClient);
                string speaker = configuration.GetSpeakers()[(int)configuration.currentSpeaker];
                participantJoinSound.Play(speaker);
            }
        }

        /// <summary>
        /// Shows a notification and plays a tone for a participant who left
        /// </summary>
        private void NotifyParticipantLeft(string participantName)
        {
            LogManager.Log(LogSender.Conference, string.Concat(LogMessages.ParticipantLeftPrefix, participantName, LogMessages.ParticipantSuffix), LogType.INFO, LoggedFor.Both);
            GlobalResource.CallWindow.notifyIcon1.BalloonTipText = string.Concat(ResourceService.ParticipantLeft, participantName);
            GlobalResource.CallWindow.notifyIcon1.ShowBalloonTip(3000);
            if (participantLeaveSound != null)
            {
                VidyoClientRequestConfiguration configuration = GetConfiguration(GlobalResource.VidyoClient);
                string speaker = configuration.GetSpeakers()[(int)configuration.currentSpeaker];
                participantLeaveSound.Play(speaker);
            }
        }

        /// <summary>
        /// A method to perform operations when adding new share
        /// </summary>
        protected override void OnShareAdded(string uri)
        {
            try
            {
                if (IsShareFromOtherParticipant(uri))
                {
                    ViewShare(uri);
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when removing share
        /// </summary>
        protected override void OnShareRemoved(string uri)
        {
            try
            {
                if (!GlobalResource.IsShareEnabled)
                {
                    HideShare();
                }
                else
                {
                    VidyoClientWindowShares sharedWindowsInCurrentConference = GetShareList(this);

                    string[] usernames = sharedWindowsInCurrentConference.GetNames();
                    string[] urls = sharedWindowsInCurrentConference.GetUris();

                    for (int count = 0; count < usernames.Length; ++count)
                    {
                        if (usernames[count] != GlobalResource.DisplayName)
                        {
                            if (urls[count] != uri)
                            {
                                ViewShare(uri);
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to check whether a share was sent by another participant
        /// </summary>
        private bool IsShareFromOtherParticipant(string uri)
        {
            if (!GlobalResource.IsShareEnabled) return false;

            VidyoClientWindowShares sharedWindowsInCurrentConference =
                MinolorClientManager.GetShareList(GlobalResource.VidyoClient);

            string[] userNameList = sharedWindowsInCurrentConference.GetNames();

            string[] uriList = sharedWindowsInCurrentConference.GetUris();

            for (int counter = 0; counter < uriList.Length; ++counter)
            {
                if (uriList[counter] == uri)
                {
                    if (userNameList[counter] != GlobalResource.DisplayName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A method to perform operations when adding/removing new device
        /// </summary>
        protected override void OnDevicesChanged(VidyoClientDeviceType deviceType)
        {
            try
            {
                devicesSettingPage.InvokeIfNecessary(GetDeviceList_Invoker);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations on changing selected device
        /// </summary>
        protected override void OnDeviceSelect()
        {
            try
            {
                if (isDeviceWarningShown)
                {
                    return;
                }
                GlobalResource.CallWindow.InvokeIfNecessary(Device_SelectedInvoke);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on change device selection
        /// </summary>
        protected override void OnDeviceSelectionChanged(VidyoClientOutEventDeviceSelectionChanged data)
        {
            try
            {
                devicesSettingPage.InvokeIfNecessary(FillDeviceList_Invoke);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations when changing muted audio in
        /// </summary>
        protected override void OnMutedAudioIn(bool isMuted, uint errorCode)
        {
            ConferenceForm.Instance.InvokeIfNecessary(() =>
            {
                ConferenceForm.Instance.SetMicButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations when changing muted audio out
        /// </summary>
        protected override void OnMutedAudioOut(bool isMuted, uint errorCode)
        {
            ConferenceForm.Instance.InvokeIfNecessary(() =>
            {
                ConferenceForm.Instance.SetAudioOutButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations when changing muted ServerAudioIn
        /// </summary>
        protected override void OnMutedServerAudioIn(bool isMuted, uint errorCode)
        {
            try
            {
                participantPage.InvokeIfNecessary(() =>
                {
                    if (GetServerAudioMuted(GlobalResource.VidyoClient) == isMuted)
                    {
                        if (MinolorClientManager.GetStatus() == ConferenceStatus.InConference
                            || MinolorClientManager.GetStatus() == ConferenceStatus.Reconnecting)
                        {
                            if (MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Room
                                || MinolorClientManager.GetJoiningType() == JoinigConfrenceType.Guest)
                            {
                                participantPage.SetServerMuted();
                                participantPage.RefreshControls();
                            }
                        }
                    }
                });
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when changing muted ServerVideo
        /// </summary>
        protected override void OnMutedServerVideo(bool isMuted, uint errorCode) { }

        /// <summary>
        /// A method to perform operations when changing muted video
        /// </summary>
        protected override void OnMutedVideo(bool isMuted, uint errorCode)
        {
            ConferenceForm.Instance.InvokeIfNecessary(() =>
            {
                ConferenceForm.Instance.SetCameraButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations on group chat message received
        /// </summary>
        protected override void OnGroupChat(string uri, string displayName, string message)
        {
            try
            {
                if (string.Equals(message, ChatCommands.LectureMode))
                {
                    LogManager.Log(LogSender.Chat, LogMessages.LectureModeReceived, LogType.INFO, LoggedFor.Both);
                    if (!GlobalResource.IsLectureMode)
                    {
                        GlobalResource.IsLectureMode = true;
                        ConferenceForm.Instance.InvokeIfNecessary(ShowLectureModeMessage);
                    }
                }
                else if (string.Equals(message, ChatCommands.StopShare))
                {
                    LogManager.Log(LogSender.Chat, LogMessages.StopShareReceived, LogType.INFO, LoggedFor.Both);
                    ConferenceForm.Instance.InvokeIfNecessary(StopShareFromGroup);
                }
                else if (message.StartsWith(ChatCommands.VoteStart))
                {
                    string[] parts = message.Split(new char[] { ':' });
                    string[] options = new string[parts.Length - 1];
                    for (int index = 1; index < parts.Length; index++)
                    {
                        options[index - 1] = parts[index];
                    }
                    LogManager.Log(LogSender.Chat, string.Concat(LogMessages.VoteReceived, options.Length, LogMessages.VoteOptions), LogType.INFO, LoggedFor.Both);
                    VoteForm voteForm = new VoteForm(parts[0], options, uri);
                    voteForms.Add(voteForm);
                    ConferenceForm.Instance.InvokeIfNecessary(() =>
                    {
                        try
                        {
                            voteForm.Show();
                        }
                        catch (ThreadAbortException)
                        {
                            LogManager.HandleThreadAbort(false);
                        }
                        catch (Exception ex)
                        {
                            LogManager.HandleException(ex);
                        }
                    });
                }
                else if (message.StartsWith(ChatCommands.VoteResult))
                {
                    string[] parts = message.Split(new char[] { ':' });
                    LogManager.Log(LogSender.Chat, string.Concat(LogMessages.VoteResultReceived, parts[1]), LogType.INFO, LoggedFor.Both);
                    participantPage.SetVoteResult(parts[1], displayName);
                }
                else if (string.Equals(message, ChatCommands.MuteAudio))
                {
                    ConferenceForm.Instance.InvokeIfNecessary(MuteMicrophoneFromGroup);
                }
                else
                {
                    ConferenceForm.Instance.InvokeIfNecessary(() =>
                    {
                        try
                        {
                            ConferenceForm.Instance.AddChatMessage(message, string.Concat(new string[]
                            {
                                displayName,
                                ChatFormat.Open,
                                ResourceService.ChatTo,
                                ChatFormat.Separator,
                                ResourceService.ChatEveryone,
                                ChatFormat.Close
                            }));
                        }
                        catch (ThreadAbortException)
                        {
                            LogManager.HandleThreadAbort(false);
                        }
                        catch (Exception ex)
                        {
                            LogManager.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations on private chat message received
        /// </summary>
        protected override void OnPrivateChat(string uri, string displayName, string message)
        {
            if (string.Equals(message, ChatCommands.JoinRequest))
            {
                LogManager.Log(LogSender.Chat, LogMessages.JoinRequestReceived, LogType.INFO, LoggedFor.Both);
                ownRoom.InvokeIfNecessary(() =>
                {
                    try
                    {
                        ownRoom.AddRingRequest(displayName);
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.HandleThreadAbort(false);
                    }
                    catch (Exception ex)
                    {
                        LogManager.HandleException(ex);
                    }
                });
                return;
            }
            if (string.Equals(message, ChatCommands.JoinRequestCanceled))
            {
                LogManager.Log(LogSender.Chat, LogMessages.JoinRequestCanceledReceived, LogType.INFO, LoggedFor.Both);
                ownRoom.InvokeIfNecessary(() => ownRoom.RemoveRingRequest(displayName));
                return;
            }
            if (string.Equals(message, ChatCommands.AllowShare))
            {
                LogManager.Log(LogSender.Chat, LogMessages.AllowShareReceived, LogType.INFO, LoggedFor.Both);
                ConferenceForm.Instance.InvokeIfNecessary(AllowShare);
                return;
            }
            if (string.Equals(message, ChatCommands.StopShare))
            {
                LogManager.Log(LogSender.Chat, LogMessages.StopShareReceived, LogType.INFO, LoggedFor.Both);
                ConferenceForm.Instance.InvokeIfNecessary(DenyShare);
                return;
            }
            if (string.Equals(message, ChatCommands.AllowRecord))
            {
                LogManager.Log(LogSender.Chat, LogMessages.AllowRecordReceived, LogType.INFO, LoggedFor.Both);
                ConferenceForm.Instance.InvokeIfNecessary(AllowRecord);
                return;
            }
            if (string.Equals(message, ChatCommands.DenyRecord))
            {
                LogManager.Log(LogSender.Chat, LogMessages.DenyRecordReceived, LogType.INFO, LoggedFor.Both);
                ConferenceForm.Instance.InvokeIfNecessary(DenyRecord);
                return;
            }
            if (string.Equals(message, ChatCommands.MuteAudio))
            {
                ConferenceForm.Instance.InvokeIfNecessary(MuteAudio);
                return;
            }
            if (string.Equals(message, ChatCommands.UnmuteAudio))
            {
                ConferenceForm.Instance.InvokeIfNecessary(UnmuteAudio);
                return;
            }
            if (string.Equals(message, ChatCommands.DisableVideo))
            {
                ConferenceForm.Instance.InvokeIfNecessary(DisableVideo);
                return;
            }
            if (string.Equals(message, ChatCommands.EnableVideo))
            {
                ConferenceForm.Instance.InvokeIfNecessary(EnableVideo);
                return;
            }
            if (string.Equals(message, ChatCommands.CloseConference))
            {
                LogManager.Log(LogSender.Chat, LogMessages.CloseConferenceReceived, LogType.INFO, LoggedFor.Both);
                isClosedByHost = true;
                MinolorClientManager.SetConferenceEndedType(ConferenceEndedType.HostClosed);
                ConferenceHistory.Current.SaveLastSpeaker(participantPage.GetArrivalOrderInSingleScreen());
                return;
            }
            if (message.StartsWith(ChatCommands.Hand))
            {
                LogManager.Log(LogSender.Chat, LogMessages.HandReceived, LogType.INFO, LoggedFor.Both);
                var stringArray = message.Split(new char[] { ':' });
                if (string.Equals(stringArray[1], ProtocolValues.True))
                {
                    participantPage.StatusButtonClick(HandStatus.HandsOn);
                    return;
                }
                if (string.Equals(stringArray[1], ProtocolValues.False))
                {
                    participantPage.StatusButtonClick(HandStatus.HandsOff);
                    return;
                }
                return;
            }
            if (message.StartsWith(ChatCommands.Permissions))
            {
                LogManager.Log(LogSender.Chat, LogMessages.PermissionsReceived, LogType.INFO, LoggedFor.Both);
                message = message.Replace(ChatCommands.Permissions, "");
                LogManager.Log(LogSender.Chat, string.Concat(LogMessages.PermissionsValue, message), LogType.INFO, LoggedFor.Both);
                if (ownRoom.FindParticipant(displayName) == null)
                {
                    return;
                }
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Audio, message[0] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Video, message[1] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Share, message[2] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Record, message[3] == '1');
                char handState = message[4];
                switch (handState - '0')
                {
                    case 0:
                        ownRoom.SetHandStatus(displayName, HandStatus.HandsOff);
                        return;
                    case 1:
                        ownRoom.SetHandStatus(displayName, HandStatus.HandsOn);
                        return;
                    case 2:
                        ownRoom.SetHandStatus(displayName, HandStatus.Speaking);
                        return;
                    default:
                        return;
                }
            }
            if (message.StartsWith(ChatCommands.VoteCount))
            {
                LogManager.Log(LogSender.Chat, LogMessages.VoteCountReceived, LogType.INFO, LoggedFor.Both);
                string[] parts = message.Split(new char[] { ':' });
                if (parts.Length < 2)
                {
                    return;
                }
                this.VoteForm.InvokeIfNecessary(() =>
                {
                    try
                    {
                        this.VoteForm.SetVoteCount(int.Parse(parts[1]));
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.HandleThreadAbort(false);
                    }
                    catch (Exception ex)
                    {
                        LogManager.HandleException(ex);
                    }
                });
                return;
            }
            if (message.StartsWith(ChatCommands.VoteAnswer))
            {
                LogManager.Log(LogSender.Chat, LogMessages.VoteAnswerReceived, LogType.INFO, LoggedFor.Both);
                string[] parts = message.Split(new char[] { ':' });
                if (parts.Length < 2)
                {
                    return;
                }
                this.VoteForm.InvokeIfNecessary(() =>
                {
                    try
                    {
                        this.VoteForm.AddAnswer(parts[1], displayName);
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.HandleThreadAbort(false);
                    }
                    catch (Exception ex)
                    {
                        LogManager.HandleException(ex);
                    }
                });
                return;
            }
            if (message == ConferenceMessageType.EndWarning.ToString())
            {
                LogManager.Log(LogSender.Chat, LogMessages.EndWarningReceived, LogType.INFO, LoggedFor.Both);
                ThreadManager.StartThread(ShowConferenceEndWarning, string.Empty);
                return;
            }
            if (message.StartsWith(ConferenceMessageType.Diagnostic.ToString()))
            {
                LogManager.Log(LogSender.Chat, LogMessages.DiagnosticReceived, LogType.INFO, LoggedFor.Both);
                conferenceParticipantManager.UpdateLastSeen(displayName);
                return;
            }
            try
            {
                ConferenceForm.Instance.AddChatMessage(message, string.Concat(new string[]
                {
                    displayName,
                    ChatFormat.Open,
                    ResourceService.ChatTo,
                    ChatFormat.Separator,
                    GlobalResource.DisplayName,
                    ChatFormat.Close
                }));
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on license state
        /// </summary>
        protected override void OnLicense(uint error, uint connectionPath, bool OutOfLicenses)
        {
            try
            {
                if (OutOfLicenses)
                {
                    GlobalResource.LoginTime = DateTime.MinValue;
                    GlobalResource.AuthToken = string.Empty;
                    ThreadManager.StartThread(ShowOutOfLicensesMessage, string.Empty);
                    GlobalResource.CallWindow.InvokeIfNecessary(SignOutMainWindow);
                }
                if (error == LicenseErrorCode.Expired)
                {
                    SignIn(GlobalResource.UserInfo.PortalUrl, GlobalResource.UserInfo.UserName, GlobalResource.UserInfo.Password);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on log in result
        /// </summary>
        protected override void OnLogIn(string PortalUri, string UserName, uint error)
        {
            ThreadManager.StartThread(() =>
            {
                if (error == SignInErrorCode.InvalidCredentials)
                {
                    DialogResult result = MessageForm.ShowMessage(ResourceService.LoginFailed);
                }
            }, string.Empty);
        }

        /// <summary>
        /// A method to perform operations when user signed in
        /// </summary>
        protected override void OnSignedIn()
        {
            try
            {
                if (!LoginValidator.IsValid(GlobalResource.UserInfo.Password))
                {
                    GlobalResource.CallWindow.ShowLoginPage();
                    return;
                }
                optionManager.SetOption(Options.AutoLogin, ProtocolValues.True);
                if (GlobalResource.CallWindow == null
                    || (GlobalResource.CallWindow.ucontrol == null || !GlobalResource.CallWindow.ucontrol.IsHandleCreated))
                {
                    SignOff();
                    return;
                }
                _ = ContactsManager.Instance;
                GlobalResource.CallWindow.ShowHomePage();
                GlobalResource.LastErrorMessage = string.Empty;
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method called when signing in completes
        /// </summary>
        protected override void OnSignedInCompelete()
        {
        }

        /// <summary>
        /// A method to perform operations when user signed out
        /// </summary>
        public void SignedOutResponce(uint error, VidyoClientSignedOutCause cause)
        {
            try
            {
                if (error == SignInErrorCode.Unknown)
                {
                    LogManager.Log(LogSender.SignIn, string.Concat(new object[]
                    {
                        LogMessages.SignedOutError,
                        error,
                        LogMessages.SignedOutCause,
                        cause
                    }), LogType.INFO, LoggedFor.Both);
                }
                GlobalResource.CallWindow.InvokeIfNecessary(() => ApplySignOut(error, cause));
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates the main window after signing out
        /// </summary>
        private void ApplySignOut(uint error, VidyoClientSignedOutCause cause)
        {
            try
            {
                if (error == 0 || error == SignInErrorCode.Canceled)
                {
                    GlobalResource.CallWindow.messageError = "";
                }
                else if (error == SignInErrorCode.InvalidCredentials)
                {
                    GlobalResource.CallWindow.messageError = ResourceService.InvalidCredentials;
                    if (!string.IsNullOrEmpty(optionManager.GetOption(Options.FailedSignInCount)))
                    {
                        failedSignInCount = int.Parse(optionManager.GetOption(Options.FailedSignInCount));
                    }
                    failedSignInCount = failedSignInCount + 1;
                    optionManager.SetOption(Options.FailedSignInCount, failedSignInCount.ToString());
                    LogManager.Log(LogSender.SignIn, string.Format(LogMessages.FailedSignInCount, failedSignInCount), LogType.INFO, LoggedFor.Both);
                    if (failedSignInCount >= LoginPolicy.MaxFailedAttempts)
                    {
                        DateTime now = DateTime.Now;
                        optionManager.SetOption(Options.SignInLockTime, now.ToString());
                        GlobalResource.CallWindow.InvokeIfNecessary(UpdateSignInState);
                    }
                }
                else if (error == SignInErrorCode.ServerUnreachable)
                {
                    NotificationManager.Instance.Hide();
                    GlobalResource.CallWindow.messageError = ResourceService.ServerUnreachable;
                }
                else
                {
                    NotificationManager.Instance.Hide();
                    GlobalResource.CallWindow.messageError = ResourceService.SignInFailed;
                }
                if (GlobalResource.CallWindow.messageError != "")
                {
                    LogManager.Log(LogSender.SignIn, GlobalResource.CallWindow.messageError, LogType.INFO, LoggedFor.Both);
                }
                if (cause == VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SessionExpired)
                {
                    if (GlobalResource.IsAutoLoginEnabled)
                    {
                        DialogResult result = MessageForm.ShowMessage(ResourceService.SessionExpired);
                        GlobalResource.IsAutoLoginEnabled = false;
                    }
                    else
                    {
                        MessageForm.GetMessageForm(ResourceService.Message, ResourceService.SessionExpiredSignInAgain).Show();
                    }
                }
                GlobalResource.CallWindow.SignOut();
                GlobalResource.LoginTime = DateTime.MinValue;
                GlobalResource.AuthToken = string.Empty;
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when user signed out
        /// </summary>
        protected override void OnSignedOut(uint error, VidyoClientSignedOutCause cause)
        {
            SignedOutResponce(error, cause);
        }

        /// <summary>
        /// A method to perform operations on result of adding an account
        /// </summary>
        public void OnAddResult(string addResult)
        {
            if (string.Equals(addResult, ProtocolValues.False))
            {
                DateTime now = DateTime.Now;
                optionManager.SetOption(Options.SignInLockTime, now.ToString());
                GlobalResource.CallWindow.InvokeIfNecessary(UpdateSignInState);
            }
        }

        /// <summary>
        /// A method to perform operations on mouse down in video area
        /// </summary>
        protected override void OnMouseDown(VidyoClientOutEventMouse mouse)
        {
            try
            {
                ConferenceForm.Instance.InvokeIfNecessary(ClickVideoArea);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on portal service response
        /// </summary>
        protected override void OnPortalServiceResponce(uint requestId, VidyoClientPortalServiceTypeRequest typeRequest, uint httpStatusCode, VidyoClientError error)
        {
            try
            {
                string message;
                switch (error)
                {
                    case VidyoClientError.VIDYO_CLIENT_ERROR_OK:
                    case VidyoClientError.VIDYO_CLIENT_ERROR_PENDING:
                    case VidyoClientError.VIDYO_CLIENT_ERROR_CANCELED:
                        return;
                    case VidyoClientError.VIDYO_CLIENT_ERROR_ROOM_LOCKED:
                        message = ResourceService.RoomLocked;
                        MinolorClientManager.SetJoiningType(JoinigConfrenceType.None);
                        break;
                    default:
                        message = ResourceService.PortalServiceFailed;
                        MinolorClientManager.SetJoiningType(JoinigConfrenceType.Failed);
                        break;
                }
                if (!string.IsNullOrEmpty(message))
                {
                    GlobalResource.CallWindow.InvokeIfNecessary(() =>
                    {
                        try
                        {
                            MessageForm.GetMessageForm(ResourceService.Message, message).Show();
                        }
                        catch (ThreadAbortException)
                        {
                            LogManager.HandleThreadAbort(false);
                        }
                        catch (Exception ex)
                        {
                            LogManager.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on resize of the video area
        /// </summary>
        protected override void OnResize(uint width, uint height)
        {
            ConferenceForm.Instance.ResizeVideo(width, height);
        }

        /// <summary>
        /// A method called on portal availability
        /// </summary>
        protected override void IsPortalAvailbe(VidyoClientOutEventIsPortalAvailable vidyoClientOutEventIsPortalAvailable)
        {
        }

        /// <summary>
        /// Shows the reconnection form once
        /// </summary>
        private void ShowReconnectForm()
        {
            if (reconnectForm == null)
            {
                reconnectForm = new FrmReconnect("", "");
                reconnectForm.StartReconnecting();
                reconnectForm.Show();
            }
        }

        /// <summary>
        /// A method to show the calling progress form
        /// </summary>
        private void Meeting_Join_Connect_Invoker()
        {
            isDirectCall = true;
            progressDialog = ProgressDialog3.ShowMessage(ResourceService.CALL_Operating_Label, "");
            AppearanceManager.SetCancelButton(progressDialog, progressDialog.cancelButton);
            FontManager.SetFontAwesomeIcon(progressDialog.cancelButton, false);
            progressDialog.cancelButton.Click += new EventHandler(cancelButton_Click);
            try
            {
                VidyoClientRequestConfiguration vidyoConfiguration = GetConfiguration(GlobalResource.VidyoClient);
                string speaker = vidyoConfiguration.GetSpeakers()[(int)vidyoConfiguration.currentSpeaker];
                incomingCallSound.Stop();
                outgoingCallSound.PlayLooping(speaker);
            }
            catch (Exception E)
            {
                LogManager.HandleException(E);
            }
            progressDialog.Show(GlobalResource.CallWindow);
        }

        /// <summary>
        /// A method to close progressdialog of connection
        /// </summary>
        private void Meeting_SetHangUpStateInvoker()
        {
            progressDialog.Close();
        }

        /// <summary>
        /// A method to perform operations on clicking back button in dialPad page
        /// </summary>
        private void DialPadPage_BackButtonClickInvoker()
        {
            dialPadPage.BackButtonClick();
        }

        /// <summary>
        /// A method to request ending a call
        /// </summary>
        private void questionForm_SetEndCallForm_Invoker()
        {
            try
            {
                questionForm.DialogResult = DialogResult.Cancel;
                questionForm.Close();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Closes the reconnection form
        /// </summary>
        private void CloseReconnectForm()
        {
            reconnectForm.StopReconnecting();
            reconnectForm.Close();
            reconnectForm = null;
        }

        /// <summary>
        /// Sets dial pad page to conference state
        /// </summary>
        private void DialPadPage_ConferenceStartedInvoker()
        {
            dialPadPage.SetInConference(true);
        }

        /// <summary>
        /// Closes the conference info form
        /// </summary>
        private void ConferenceInfoForm_CloseInvoker()
        {
            if (conferenceInfoForm != null)
            {
                if (!conferenceInfoForm.IsDisposed)
                {
                    conferenceInfoForm.Close();
                }
            }
        }

        /// <summary>
        /// Sets dial pad page out of conference state
        /// </summary>
        private void DialPadPage_ConferenceEndedInvoker()
        {
            dialPadPage.SetInConference(false);
        }

        /// <summary>
        /// Stops the ring of own room after a while
        /// </summary>
        private void StopRingLater()
        {
            Thread.Sleep(1000);
            ownRoom.InvokeIfNecessary(StopRing);
        }

        /// <summary>
        /// Stops the ring of own room
        /// </summary>
        private void StopRing()
        {
            ownRoom.StopRing();
        }

        /// <summary>
        /// Clears the participant shown in single screen
        /// </summary>
        private void ClearMainParticipant()
        {
            participantPage.SetArrivalOrderInSingleScreen(string.Empty);
        }

        /// <summary>
        /// Sends the lecture mode command again after a while
        /// </summary>
        private void ResendLectureModeLater()
        {
            Thread.Sleep(1000);
            bool sent = SendGroupChat(ChatCommands.LectureMode);
        }

        /// <summary>
        /// Refreshes the device list
        /// </summary>
        private void GetDeviceList_Invoker()
        {
            try
            {
                devicesSettingPage.FillDeviceList();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// Shows a warning once when a device is selected
        /// </summary>
        private void Device_SelectedInvoke()
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name == FormNames.DeviceWarning)
                    {
                        return;
                    }
                }
                MessageForm messageForm = MessageForm.GetMessageForm(ResourceService.Message, ResourceService.DeviceChanged);
                messageForm.Name = FormNames.DeviceWarning;
                messageForm.Show();
                isDeviceWarningShown = true;
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Refreshes the device list after selection changed
        /// </summary>
        private void FillDeviceList_Invoke()
        {
            try
            {
                devicesSettingPage.FillDeviceList();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// Stops sharing after a group command
        /// </summary>
        private void StopShareFromGroup()
        {
            ConferenceForm.Instance.SetSharePermission(false);
            StopShare();
        }

        /// <summary>
        /// Allows the participant to share
        /// </summary>
        private void AllowShare()
        {
            ConferenceForm.Instance.SetSharePermission(true);
            participantPage.SetPermission(ParticipantPermission.Share, true);
        }

        /// <summary>
        /// Denies the participant to share
        /// </summary>
        private void DenyShare()
        {
            ConferenceForm.Instance.SetSharePermission(false);
            if (ConferenceForm.Instance.shareMenu.Visible)
            {
                ConferenceForm.Instance.shareMenu.Close();
            }
            StopShare();
            participantPage.SetPermission(ParticipantPermission.Share, false);
        }

        /// <summary>
        /// Allows the participant to record
        /// </summary>
        private void AllowRecord()
        {
            ConferenceForm.Instance.canRecord = true;
            ConferenceForm.Instance.SetRecordPermission(true);
            participantPage.SetPermission(ParticipantPermission.Record, true);
        }

        /// <summary>
        /// Denies the participant to record and stops a running recording
        /// </summary>
        private void DenyRecord()
        {
            ConferenceForm.Instance.canRecord = false;
            ConferenceForm.Instance.SetRecordPermission(false);
            if (RecorderManager.Instance.IsRecording)
            {
                if (RecorderManager.Instance.RecordingWindow == null)
                {
                    RecorderManager.Instance.CreateRecordingWindow();
                    RecorderManager.Instance.Stop();
                }
            }
            participantPage.SetPermission(ParticipantPermission.Record, false);
        }

        /// <summary>
        /// Mutes the microphone on request of the host
        /// </summary>
        private void MuteAudio()
        {
            LogManager.Log(LogSender.Chat, LogMessages.MuteAudioReceived, LogType.INFO, LoggedFor.Both);
            ConferenceForm.Instance.MuteMicrophone();
            participantPage.SetAudioStatus(ParticipantsPage.AudioStatus.Muted);
            participantPage.RefreshControls();
            participantPage.SetPermission(ParticipantPermission.Audio, false);
        }

        /// <summary>
        /// Unmutes the microphone on request of the host
        /// </summary>
        private void UnmuteAudio()
        {
            LogManager.Log(LogSender.Chat, LogMessages.UnmuteAudioReceived, LogType.INFO, LoggedFor.Both);
            ConferenceForm.Instance.UnmuteMicrophone();
            participantPage.SetAudioStatus(ParticipantsPage.AudioStatus.Unmuted);
            participantPage.RefreshControls();
            participantPage.SetPermission(ParticipantPermission.Audio, true);
            HandStatus handStatus = participantPage.GetHandStatus();
            participantPage.StatusButtonClick(HandStatus.HandsOff);
            participantPage.SetSpeakRequestEnabled(false);
        }

        /// <summary>
        /// Disables the camera on request of the host
        /// </summary>
        private void DisableVideo()
        {
            LogManager.Log(LogSender.Chat, LogMessages.DisableVideoReceived, LogType.INFO, LoggedFor.Both);
            ConferenceForm.Instance.DisableCamera();
            participantPage.SetPermission(ParticipantPermission.Video, false);
        }

        /// <summary>
        /// Enables the camera on request of the host
        /// </summary>
        private void EnableVideo()
        {
            LogManager.Log(LogSender.Chat, LogMessages.EnableVideoReceived, LogType.INFO, LoggedFor.Both);
            ConferenceForm.Instance.EnableCamera();
            participantPage.SetPermission(ParticipantPermission.Video, true);
        }

        /// <summary>
        /// Closes the main window
        /// </summary>
        private void CloseMainWindow()
        {
            try
            {
                GlobalResource.CallWindow.Close();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// Increments the progress bar of the conference form
        /// </summary>
        private void IncrementProgressBar()
        {
            try
            {
                ProgressBar progressBar = ConferenceForm.Instance.progressBar;
                int value = progressBar.Value;
                progressBar.Value = value + 1;
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Starts the conference timer when the call is in progress
        /// </summary>
        private void _runFlash_Invoker()
        {
            try
            {
                if (ConferenceForm.Instance.IsInConference)
                {
                    ConferenceForm.StartConferenceTimer();
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the call rating form
        /// </summary>
        private void ShowCallRatingForm()
        {
            DialogResult result = new CallRatingForm().ShowDialog();
        }

        /// <summary>
        /// Resets the conference form
        /// </summary>
        private void ResetConferenceForm()
        {
            ConferenceForm.Instance.ResetConference();
        }

        /// <summary>
        /// Shows the lecture mode message and switches the conference form to lecture mode
        /// </summary>
        private void ShowLectureModeMessage()
        {
            try
            {
                MessageForm messageForm = MessageForm.GetTimedMessageForm(ResourceService.LectureModeStarted, 5);
                MessageForm form = messageForm;
                form.Top = form.Top / 2;
                messageForm.Show();
                ConferenceForm.Instance.EnterLectureMode();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception ex)
            {
                LogManager.HandleException(ex);
            }
        }

        /// <summary>
        /// Mutes the microphone after a group command
        /// </summary>
        private void MuteMicrophoneFromGroup()
        {
            LogManager.Log(LogSender.Chat, LogMessages.MuteAudioReceived, LogType.INFO, LoggedFor.Both);
            ConferenceForm.Instance.MuteMicrophone();
        }

        /// <summary>
        /// Warns that the conference will end soon
        /// </summary>
        private void ShowConferenceEndWarning()
        {
            DialogResult result = MessageForm.ShowTimedMessage(ResourceService.ConferenceEndingSoon, 10);
        }

        /// <summary>
        /// Tells the user that no licenses are left
        /// </summary>
        private void ShowOutOfLicensesMessage()
        {
            DialogResult result = MessageForm.ShowMessage(ResourceService.OutOfLicenses);
        }

        /// <summary>
        /// Signs out on the main window
        /// </summary>
        private void SignOutMainWindow()
        {
            try
            {
                GlobalResource.CallWindow.SignOut();
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }

        /// <summary>
        /// Updates the sign in state of the main window
        /// </summary>
        private void UpdateSignInState()
        {
            GlobalResource.CallWindow.UpdateSignInState();
        }

        /// <summary>
        /// Forwards a click in the video area to the conference form
        /// </summary>
        private void ClickVideoArea()
        {
            try
            {
                ConferenceForm.Instance.VideoArea_Click(null, System.EventArgs.Empty);
            }
            catch (ThreadAbortException)
            {
                LogManager.HandleThreadAbort(false);
            }
            catch (Exception e)
            {
                LogManager.HandleException(e);
            }
        }
        #endregion custom methods
    }
}
