/*
 * Adapts the native video client to the WinForms application by overriding its event callbacks and
 * turning each into UI updates, tones, recent-call entries and shared conference state. Most
 * callbacks wrap their work in the same two catches and marshal control work onto a form through
 * Program.Invoke, while modal messages are handed to ThreadManager.NewThreadStart. Conference
 * state lives in CacheManager as status, joining type, ended type and participant count, and the
 * callbacks read each other's settings from there. One conference runs through OnJoining, progress
 * events, OnConferenceActive, OnParticipantsChanged and OnConferenceEnded. OnConferenceEnded then
 * either opens the reconnect form or tears the conference down. Group and private chat carry text
 * commands that drive lecture mode, votes, permissions and hand status, and the sign-in callbacks
 * keep a persisted failed-attempt count that can lock sign-in.
 */
using Minolor.Business.Network;
using Minolor.Business.Options;
using Minolor.Business.RecentCall;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Threads;
using Minolor.Pages.MeetingSubpages;
using Minolor.Reconnect;
using MinolorClient;
using MinolorClient.ConnectionControler;
using MinolorClient.EventArgs;
using MinolorClient.Participant;
using static MinolorClient.SearchUser;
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
            // Each tone is a SoundPlayer on a file in SoundsPath, paired with the field named
            // here. The fields are readonly, so the same four players are stopped and restarted
            // for every call and participant event for the whole life of this object.
            participantJoinSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.joinSound));
            participantLeaveSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.NewParticipant));
            incomingCallSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.GroupChat));
            outgoingCallSound = new SoundPlayer(Path.Combine(SoundsPath, Resource.ConferenceLeave));
            // The agent gets this API object and the constructor parameter directly, before the
            // field below is assigned. Its started and stopped events are wired next, and the
            // stopped event leads to ShowReconnectFormAsync.
            _bandwidthMonitorAgent = new BandwidthMonitorAgent(this, minolorClientClass);
            // OnConferenceActive starts this monitor together with the bandwidth agent whenever a
            // conference becomes active.
            NetworkMonitorManager = new NetworkMonitorManager();
            _bandwidthMonitorAgent.BandwidthMonitoringStarted += BandwidthMonitorAgent_BandwidthMonitoringStarted;
            _bandwidthMonitorAgent.BandwidthMonitoringStopped += BandwidthMonitorAgent_BandwidthMonitoringStopped;
            // The field is assigned only after the bandwidth agent has been built from the
            // parameter, so the agent never reads it through this object during construction.
            this.minolorClientClass = minolorClientClass;
            // The participant manager gets this instance and the application path.
            // OnParticipantsChanged later feeds it every participant list, the Permissions chat
            // command sets per-participant flags on it, and Diagnostic messages update last-seen
            // times.
            conferenceParticipantManager = new ConferenceParticipantManager(this, ApplicationPath);
        }

        private void _bandwidthMonitorAgent_OnNoVideoStreamDetected(object sender, NoVideoStreamActionEventArgs e)
        {
        }

        /// <summary>
        /// Stop monitoring connection if connection is monitoring
        /// </summary>
        public void StopMonitoring()
        {
            // A null agent makes this a no-op because of the null-conditional call, and every
            // exception is handled here, so callers can stop monitoring at any time without their
            // own guard.
            try
            {
                _bandwidthMonitorAgent?.StopBandwidthMonitoring();
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException gets its own catch ahead of the general one so aborted
                // threads go to Program.HandleThreadException(false) instead of the general
                // handler; most callbacks below repeat this two-catch shape.
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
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
            // The reconnect form is created through Program.Invoke on the main form, so it belongs
            // to the main form's UI context even when the request comes from a monitoring or
            // native-client thread.
            Program.Invoke(Program.mainForm, ShowReconnectForm);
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
                // When bandwidth monitoring stops, the reconnect form is requested;
                // ShowReconnectForm creates it only if none is open, so repeated stop events do
                // not stack forms.
                ShowReconnectFormAsync();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to record logs and debugs occurring in the process
        /// </summary>
        protected override void Log(VidyoEvent eventType, VidyoLog logType, int eventCode, string message)
        {
            // Only the native log level picks the target level: info, warn and error map one to
            // one onto LogManager levels, while any other level is dropped. The event type and
            // event code never reach the log.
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
                // temp collects the text for the shared modal message at the end of the switch;
                // cases that return early never reach that message.
                string temp = "";
                switch (messageType)
                {
                    // All of these failure messages get the localized text keyed by the enum name,
                    // followed by the native message string. The ended type is set to
                    // UserMessageError before LeaveConference, so OnConferenceEnded sees a reason
                    // other than None or NetworkError: it skips the reconnect form, and with four
                    // or more participants seen and a non-guest join it shows the rating form.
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
                        temp = string.Concat(Program.Lang(messageType.ToString()), messageString);
                        CacheManager.SetConferenceEndedType(ConferenceEndedType.UserMessageError);
                        LeaveConference();
                        break;
                    // Call routing only builds its localized text and falls through to the shared
                    // modal message below.
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CallRouting:
                        ConferenceStatus status = CacheManager.GetConferenceStatus();
                        temp = string.Concat(Program.Lang(messageType.ToString()), messageString);
                        break;
                    // A failed retry is shown as a notification instead of the modal message.
                    // Guest, Lobby and Direct joins get nothing at all, and every path returns
                    // before the shared message.
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_RETRY_FAILED:
                        temp = Program.Lang(messageType.ToString());
                        if (CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Guest
                            || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Lobby
                            || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Direct)
                        {
                            return;
                        }
                        // temp is captured by the lambda, so the notification shows the text built
                        // above even though it runs on a new thread.
                        ThreadManager.NewThreadStart(() => { NotificationManager.Instance.Show(temp); }, string.Empty);
                        return;
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CalleeDidNotRespond:
                        temp = Program.Lang(messageType.ToString());
                        break;
                    // Here the joining-type check runs inside the new thread, so it sees the
                    // joining type at the time the thread runs, not at the time the message
                    // arrived; Guest, Lobby and Direct joins get no notification.
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CallTerminated:
                        temp = Program.Lang(messageType.ToString());
                        ThreadManager.NewThreadStart(() =>
                        {
                            if (CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Guest
                                || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Lobby
                                || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Direct)
                            {
                                return;
                            }
                            NotificationManager.Instance.Show(temp);
                        }, string.Empty);
                        return;
                    // A muted-microphone message is ignored completely: no text, no log and no
                    // message form.
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_YourMicrophoneIsMute:
                        return;
                    // The single-screen participant is saved as the last speaker before the "no
                    // participants" message is shown. If participantPage is still null, the
                    // exception goes to Program.HandleException and no message appears.
                    case VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_ConferenceParticipants:
                        temp = Program.Lang("NoParticipants");
                        ConferenceHistory.Current.SaveLastSpeaker(participantPage.GetArrivalOrderInSingleScreen());
                        break;
                    default:
                        // Unlisted message types surface only in debug mode, as a generic
                        // localized text; otherwise they are dropped.
                        if (GlobalResource.IsDebugMode)
                        {
                            temp = Program.Lang("UnknownUserMessage");
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                // The shared modal message is given to ThreadManager.NewThreadStart, so this
                // native callback does not wait for the user to close it.
                ThreadManager.NewThreadStart(() => { DialogResult result = MessageForm.ShowMessage(temp); }, string.Empty);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations before application end
        /// </summary>
        protected override void OnApplicationExit()
        {
            try
            {
                // Closing the main window is marshalled onto the main form; CloseMainWindow has
                // its own handlers in case Close throws there.
                Program.Invoke(Program.mainForm, CloseMainWindow);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method called to perform operations during starting
        /// </summary>
        protected override void OnClientStarted()
        {
            // The configuration is read once and used for both calls. Unlike most callbacks there
            // is no try/catch here, so an exception reaches the base class's caller.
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
                // Only ThreadAbortException is caught here; any other exception from showing the
                // calling dialog goes back to the caller. The step count and caption arguments are
                // not used.
                Program.Invoke(Program.mainForm, Meeting_Join_Connect_Invoker);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
        }

        /// <summary>
        /// A method to cancel an outgoing call
        /// </summary>
        private void CancelCall()
        {
            try
            {
                // The status is set to CallCanceled after HangUp. OnConferenceEnded returns early
                // for that status, so a cancelled outgoing call skips the reconnect form and the
                // conference reset. Any exception is only logged.
                LogManager.Log(LogSender.Call, "Call is completed", LogType.INFO, LoggedFor.Both);
                HangUp();
                CacheManager.SetConferenceStatus(ConferenceStatus.CallCanceled);
                outgoingCallSound.Stop();
            }
            catch (Exception ex)
            {
                LogManager.LogException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on clicking cancel button in connection progress form
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The cancel button of the progress dialog is wired to this handler in
            // Meeting_Join_Connect_Invoker.
            CancelCall();
        }

        /// <summary>
        /// A method to perform operations on end of a call
        /// </summary>
        protected override void OnEndCalling()
        {
            try
            {
                // CallEnded keeps OnConferenceEnded from offering a reconnect. The progress dialog
                // is closed and the dial pad steps back, each through Program.Invoke on that
                // control.
                outgoingCallSound?.Stop();
                CacheManager.SetConferenceStatus(ConferenceStatus.CallEnded);
                Program.Invoke(progressDialog, Meeting_SetHangUpStateInvoker);
                Program.Invoke(dialPadPage, DialPadPage_BackButtonClickInvoker);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on end of an incoming call
        /// </summary>
        protected override void OnEndIncomingCall()
        {
            try
            {
                // The caller name stored by ShowIncomingCall is searched so
                // OnMissedCallSearchCompleted can add a missed call. Closing the question form
                // with Cancel then makes the pending ShowIncomingCall take its decline path.
                Program.searchUser.GetSearchResultAsync(nameAndPhoneCalledUser, OnMissedCallSearchCompleted, (int)UserFilterType.NameAndPhone, true, true);
                Program.Invoke(questionForm, questionForm_SetEndCallForm_Invoker);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on end of processing
        /// </summary>
        protected override void OnEndProcessing()
        {
            try
            {
                // SetProcessing(false) is called directly on this callback's thread, not through
                // Program.Invoke.
                Program.conferenceForm.SetProcessing(false);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on event indicating an incoming call
        /// </summary>
        protected override void OnIncomingCall(string invitingUser, bool onCall)
        {
            try
            {
                // The whole incoming-call prompt, including the modal question form and the ring,
                // runs on a thread from ThreadManager, so this callback returns at once. A
                // ThreadAbortException here is swallowed without calling the thread handler.
                ThreadManager.NewThreadStart(() => ShowIncomingCall(invitingUser, onCall), string.Empty);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks the user to answer an incoming call and answers or declines it
        /// </summary>
        private void ShowIncomingCall(string invitingUser, bool onCall)
        {
            try
            {
                // OnEndIncomingCall later searches for this name to record a missed call, so it
                // must be set before the form is shown.
                nameAndPhoneCalledUser = invitingUser;
                // onCall means a conference is already running: the joining type becomes Direct
                // and the prompt asks whether to answer during the call. Otherwise the joining
                // type is Incoming and the caller is kept as the last caller name.
                if (onCall)
                {
                    CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.Direct);
                    string message = string.Concat(invitingUser, ChatFormat.Space, Program.Lang("IncomingCallWhileInCall"));
                    questionForm = new QuestionForm(Program.Lang("IncomingCall"), Program.Lang("Answer"), message, Program.Lang("Reject"));
                }
                else
                {
                    CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.Incoming);
                    GlobalResource.LastCallerName = invitingUser;
                    string message = string.Concat(invitingUser, ChatFormat.Space, Program.Lang("IsCallingYou"));
                    questionForm = new QuestionForm(Program.Lang("Message"), Program.Lang("AnswerCall"), message, Program.Lang("DeclineCall"));
                }
                // The ring plays on the configured speaker, and the index is range-checked. For
                // example, speakers {"A","B"} with currentSpeaker 1 give "B", currentSpeaker 2
                // gives an empty string, and a null list also gives an empty string.
                VidyoClientRequestConfiguration configuration = Configuration(this);
                string[] speakers = configuration.GetSpeakers();
                string speaker = speakers != null
                    ? (speakers.Length > configuration.currentSpeaker ? speakers[(int)configuration.currentSpeaker] : string.Empty)
                    : string.Empty;
                // The entry tone plays only when enableEntryTone is 1. The outgoing tone is
                // stopped first so the two looping tones never overlap.
                if (configuration.enableEntryTone == 1)
                {
                    outgoingCallSound.Stop();
                    incomingCallSound.PlayLooping(speaker);
                }
                // With auto answer on, the result is set to OK without showing the form; otherwise
                // the thread blocks in ShowDialog until the user answers or OnEndIncomingCall
                // closes it with Cancel.
                if (configuration.enableAutoAnswer == 1)
                {
                    questionForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult result = questionForm.ShowDialog();
                }
                // The decision is read from questionForm.DialogResult, not from the ShowDialog
                // return value, so both the auto-answer result and a forced Cancel are honoured.
                if (questionForm.DialogResult == DialogResult.OK)
                {
                    if (onCall)
                    {
                        // isDirectCall stays true until OnConferenceEnded's finally block clears
                        // it, and that block keeps it while the status is Reconnecting.
                        isDirectCall = true;
                        // The conference that the answer leaves ends with no event: its room is forgotten here,
                        // also on the status page, which is already visible.
                        MinolorClientManager.ClearConference();
                        // The status page handler is called with a null sender through
                        // Program.Invoke, because it touches conference form controls.
                        Program.Invoke(Program.conferenceForm, () => Program.conferenceForm.statusPage.VisibleChangedHandler(null, EventArgs.Empty));
                    }
                    // Any running user search is cancelled before a new one starts for the caller;
                    // OnAnsweredCallSearchCompleted then adds the answered call to the recent
                    // calls.
                    AnswerCall();
                    Program.searchUser.CancelSearch();
                    Program.searchUser.GetSearchResultAsync(invitingUser, OnAnsweredCallSearchCompleted, (int)UserFilterType.NameAndPhone, true, true);
                }
                else
                {
                    // Any result other than OK declines, including the Cancel set by
                    // questionForm_SetEndCallForm_Invoker when the caller hangs up first.
                    DeclineCall();
                }
                // The ring stops after either answer or decline, once AnswerCall or DeclineCall
                // has returned.
                incomingCallSound.Stop();
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds an answered call to the recent calls
        /// </summary>
        private void OnAnsweredCallSearchCompleted(List<Entity> entities, TimeSpan duration)
        {
            try
            {
                // Only the first entity that is not offline is recorded, and the method returns
                // right after it. For example, [A offline, B online, C online] records only B,
                // while a null list or an all-offline list records nothing. The duration is not
                // used.
                if (entities != null)
                {
                    for (int index = 0; index < entities.Count; index++)
                    {
                        if (entities[index].memberStatus != MemberStatus.Offline)
                        {
                            recentCallManager.AddReceivedCall(entities[index].displayName, entities[index].extension, DateTime.Now, Program.login_information.UserName);
                            return;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                    // The loop stops on the first entity that is not offline; index equals Count
                    // when none is found, and then no missed call is added. For example, [A
                    // offline, B away] stops at index 1 and records B.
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
                        recentCallManager.AddMissedCall(entities[index].displayName, entities[index].extension, DateTime.Now, Program.login_information.UserName);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations at the beginning of joining
        /// </summary>
        protected override void OnJoining(uint numProgressSteps, string Caption)
        {
            try
            {
                // All of the window work runs on the main form's context; it has its own catches
                // because exceptions inside the delegate are handled there.
                Program.Invoke(Program.mainForm, () =>
                {
                    try
                    {
                        try
                        {
                            // A dispose failure is swallowed on purpose so the conference form
                            // still opens; the dialog may already have been closed by
                            // OnEndCalling.
                            progressDialog?.Dispose();
                        }
                        catch { }
                        // A minimized main window is restored before Show and Activate, so the
                        // conference form comes up in a visible window.
                        if (Program.mainForm.WindowState == FormWindowState.Minimized)
                        {
                            Program.mainForm.WindowState = FormWindowState.Normal;
                        }
                        Program.mainForm.Show();
                        Program.mainForm.Activate();
                        Program.mainForm.ShowConferenceForm();
                        // The floating form is closed only when it exists and is not yet disposed,
                        // because Close on a disposed form throws.
                        if (Program.mainForm.floatingForm != null)
                        {
                            if (!Program.mainForm.floatingForm.IsDisposed)
                            {
                                Program.mainForm.floatingForm.Close();
                            }
                        }
                        // A null or empty caption leaves the conference form's current text
                        // unchanged.
                        if (!string.IsNullOrEmpty(Caption))
                        {
                            AppearanceManager.AssignStringResource(Program.conferenceForm, Caption);
                        }
                        FontManager.SetFontAwesomeIcon(Program.conferenceForm.AL, true);
                        AppearanceManager.AssignStringResource(Program.conferenceForm.label1, Program.Lang("MeetingConnecting"));
                        // The maximum comes from the native step count, and OnJoinProgress adds
                        // one per step. For example, 5 steps give Maximum 5; a sixth increment
                        // would be out of range, and IncrementProgressBar's handler catches the
                        // resulting exception.
                        Program.conferenceForm.progressBar.Maximum = (int)numProgressSteps;
                        Program.conferenceForm.progressBar.Value = 0;
                        Program.conferenceForm.BringToFront();
                        Program.conferenceForm.Show();
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations during joining by incrementing progress bar
        /// </summary>
        protected override void OnJoinProgress()
        {
            try
            {
                MainForm mainForm = Program.mainForm;
                // BeginInvoke only queues IncrementProgressBar on the main form's thread and
                // returns at once, unlike OnRetryProgress, which goes through Program.Invoke; the
                // returned handle is not used.
                object result = mainForm.BeginInvoke(new MethodInvoker(IncrementProgressBar));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform some operations in retry joining and retry number
        /// </summary>
        protected override void OnRetrying(uint numProgressSteps, string Caption)
        {
            try
            {
                // A retry resets the same progress bar with the retry label and new step count,
                // but does not show or reactivate any window the way OnJoining does.
                Program.Invoke(Program.mainForm, () =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(Caption))
                        {
                            AppearanceManager.AssignStringResource(Program.conferenceForm, Caption);
                        }
                        FontManager.SetFontAwesomeIcon(Program.conferenceForm.AL, true);
                        AppearanceManager.AssignStringResource(Program.conferenceForm.label1, Program.Lang("RetryToConnect"));
                        // The step count resets the progress bar on every retry, so
                        // OnRetryProgress counts from zero again.
                        Program.conferenceForm.progressBar.Maximum = (int)numProgressSteps;
                        Program.conferenceForm.progressBar.Value = 0;
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
                    }
                });
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations during retry joining by incrementing retry bar
        /// </summary>
        protected override void OnRetryProgress()
        {
            try
            {
                // Retry steps advance the same bar as join steps, through Program.Invoke instead
                // of BeginInvoke.
                Program.Invoke(Program.mainForm, IncrementProgressBar);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on updating call status
        /// </summary>
        protected override void OnUpdateCallState(VidyoClientCallState callState)
        {
            try
            {
                // Only CALL_IN_PROGRESS is handled; _runFlash_Invoker then starts the conference
                // timer if the conference form reports it is in a conference.
                if (callState == VidyoClientCallState.CALL_IN_PROGRESS)
                {
                    Program.Invoke(Program.mainForm, _runFlash_Invoker);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on conference active
        /// </summary>
        protected override void OnConferenceActive()
        {
            try
            {
                // isManyParticipants is reset for every activation, including reconnects, so the
                // rating threshold counts only participants seen since this activation.
                isManyParticipants = false;
                ConferenceHistory.Current.Begin();
                // After a reconnect the device warning flag keeps its value, so a warning already
                // shown in this conference is not shown again; a fresh conference allows one new
                // warning.
                if (CacheManager.GetConferenceStatus() != ConferenceStatus.Reconnecting)
                {
                    isDeviceWarningShown = false;
                }
                // A None ended type is what OnConferenceEnded treats as an unexpected end for
                // Room, Direct and Guest joins, so every other path that ends a conference on
                // purpose must set its own type first.
                CacheManager.SetConferenceEndedType(ConferenceEndedType.None);
                // The participant id is kept in a static field of ParticipantsPage, shared by all
                // instances of the page.
                ParticipantsPage.ParticipantID = GetParticipantId(Program.vidyoClientAPI);
                // The last router is updated only when a portal service exists; otherwise the
                // value from an earlier conference stays in place.
                if (Program.client.PortalService != null)
                {
                    // The reconnect form and the network test ping the router of this conference: the portal's host.
                    CacheManager.SetLastRouter(Program.currentRouter = new UriBuilder(Program.client.PortalService.Url).Host);
                }
                // A successful reconnect arrives here as a new active conference, and the open
                // reconnect form is stopped and closed.
                if (reconnectForm != null)
                {
                    Program.Invoke(Program.mainForm, CloseReconnectForm);
                }
                Program.Invoke(Program.mainForm, DialPadPage_ConferenceStartedInvoker);

                // Observers hear about the active conference before the participants page slides
                // in and before monitoring starts.
                foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                {
                    eventListener.OnConferenceActive();
                }
                // The participants page slides over the room list while the conference runs.
                roomList?.SlideInParticipantPage();

                // Both monitors start only once the conference is active; OnConferenceEnded stops
                // the bandwidth agent during teardown.
                _bandwidthMonitorAgent.StartBandwidthMonitoring();
                NetworkMonitorManager.StartMonitoring();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on conference ended
        /// </summary>
        protected override void OnConferenceEnded()
        {
            try
            {
                // The whole teardown runs under syncLock, so overlapping end events run one after
                // the other and never share half-reset state.
                lock (syncLock)
                {
                    // The single-screen participant is cleared first, before observers and any
                    // early return, so reconnecting also starts without one.
                    participantPage.SetArrivalOrderInSingleScreen(string.Empty);

                    // Observers receive OnConferenceEnded before any early return, so they are
                    // told even for logouts, cancelled calls and reconnects.
                    // OnConferenceEndedCompelete comes only on the full teardown path.
                    foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                    {
                        eventListener.OnConferenceEnded();
                    }

                    Program.Invoke(conferenceInfoForm, ConferenceInfoForm_CloseInvoker);
                    // Logging out or a cancelled call stops here: status, joining type and
                    // conference data are not reset, and no rating or vote cleanup happens,
                    // although the finally block still runs.
                    if (CacheManager.GetConferenceStatus() == ConferenceStatus.LoggingOut
                        || CacheManager.GetConferenceStatus() == ConferenceStatus.CallCanceled)
                    {
                        return;
                    }
                    // A reconnect is offered when a Room, Direct or Guest conference ended with no
                    // recorded reason, or when any conference ended with NetworkError. For
                    // example, a room join that drops with the ended type still None and the
                    // status InConference shows the reconnect form and returns; a HostClosed end
                    // skips straight to teardown.
                    if ((CacheManager.GetConferenceEndedType() == ConferenceEndedType.None
                            && (CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Room
                                || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Direct
                                || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Guest))
                        || CacheManager.GetConferenceEndedType() == ConferenceEndedType.NetworkError)
                    {
                        // A CallEnded status or a denial from ReconnectManager.CanReconnect sends
                        // even a qualifying end to the normal teardown below.
                        if (CacheManager.GetConferenceStatus() != ConferenceStatus.CallEnded
                            && CacheManager.GetConferenceStatus() != ConferenceStatus.LoggingOut
                            && ReconnectManager.CanReconnect())
                        {
                            // The method returns with status and joining type unchanged, so the
                            // reconnect can rejoin with the same settings.
                            ShowReconnectFormAsync();
                            return;
                        }
                    }

                    _bandwidthMonitorAgent.StopBandwidthMonitoring();
                    // The rating form needs four or more participants seen during the conference,
                    // an ended type other than None or NetworkError, and a non-guest join. For
                    // example, a room conference with five participants ended by host close shows
                    // the form; a network drop does not.
                    if (isManyParticipants
                        && CacheManager.GetConferenceEndedType() != ConferenceEndedType.None
                        && CacheManager.GetConferenceEndedType() != ConferenceEndedType.NetworkError
                        && CacheManager.GetJoinigConfrenceType() != JoinigConfrenceType.Guest)
                    {
                        ThreadManager.NewThreadStart(ShowCallRatingForm, string.Empty);
                        isManyParticipants = false;
                    }
                    // The conference form is reset through Program.Invoke because the teardown
                    // runs on the native callback's thread.
                    Program.Invoke(Program.conferenceForm, ResetConferenceForm);

                    // Every vote form opened by a VoteStart command is closed on its own thread
                    // context, and the list is cleared for the next conference.
                    foreach (VoteForm currentVoteForm in voteForms)
                    {
                        VoteForm temp = currentVoteForm;
                        Program.Invoke(temp, temp.Close);
                    }
                    voteForms.Clear();
                    // The host-closed message is shown here directly, inside the lock, instead of
                    // on a separate thread like most other messages; the flag is set by the
                    // CloseConference private command.
                    if (isClosedByHost)
                    {
                        DialogResult result = MessageForm.ShowMessage(Program.Lang("ConferenceIsClose"));
                        isClosedByHost = false;
                    }
                    Program.Invoke(Program.mainForm, DialPadPage_ConferenceEndedInvoker);

                    // Room and guest participants have their hand lowered so the next conference
                    // starts with HandsOff.
                    JoinigConfrenceType joiningType = CacheManager.GetJoinigConfrenceType();
                    if (joiningType == JoinigConfrenceType.Room || joiningType == JoinigConfrenceType.Guest)
                    {
                        participantPage.StatusButtonClick(HandStatus.HandsOff);
                    }
                    // The history is finished before observers receive the completion notice. That
                    // notice comes before the status and joining type are reset, so observers
                    // still see the old values in CacheManager.
                    ConferenceHistory.Current.Finish();

                    foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                    {
                        eventListener.OnConferenceEndedCompelete();
                    }

                    // From here on the client counts as not in a conference: the status is
                    // NoConference, the joining type is None and the stored conference data is
                    // cleared.
                    CacheManager.SetConferenceStatus(ConferenceStatus.NoConference);
                    CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.None);
                    MinolorClientManager.ClearConference();
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
            finally
            {
                // The finally block also covers the early returns above. isDirectCall is cleared
                // on every path except an active reconnect, which keeps it for the rejoin.
                if (CacheManager.GetConferenceStatus() != ConferenceStatus.Reconnecting)
                    isDirectCall = false;
            }
        }

        /// <summary>
        /// Method for closing conference
        /// </summary>
        public void EndConferenceByReconnect()
        {
            // Leaving the conference triggers the native end event; its handling is decided by the
            // ended type and status set before this call.
            LeaveConference();
        }

        /// <summary>
        /// A method to perform operations based on updating conference room settings(muted, recording, ...)
        /// </summary>
        protected override void OnConferenceInfoUpdate(bool eventStatus, VidyoClientConferenceInfoUpdateEventID eventID)
        {
            try
            {
                // Only the recording event is handled; other info updates are ignored. The room
                // settings form is updated through Program.Invoke on that form.
                if (eventID == VidyoClientConferenceInfoUpdateEventID.VIDYO_CLIENT_CONFERENCE_INFO_UPDATE_EVENT_RECORDING)
                {
                    Program.Invoke(roomSettings, () =>
                    {
                        try
                        {
                            roomSettings.IsRecording = eventStatus;
                            roomSettings.StartRecordButton_SetProperties();
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            Program.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations based on updating conference participant settings(muted, recording, ...)
        /// </summary>
        protected override void OnParticipantsChanged(uint participantCount)
        {
            try
            {
                // The start and end log lines bracket the handling, so a missing end line shows
                // the handling stopped part way.
                LogManager.Log(LogSender.Conference, Program.Lang("Participant_Start"), LogType.INFO, LoggedFor.Both);
                // Once four or more participants are seen the flag stays set; only
                // OnConferenceActive and the rating path in OnConferenceEnded clear it.
                if (participantCount >= 4)
                {
                    isManyParticipants = true;
                }

                // An event with the same count as the cached one returns here, before names are
                // read, so the name lists and observers are refreshed only when the count changes.
                if (participantCount == CacheManager.GetParticipantCount())
                {
                    return;
                }
                // When the count rises and the own room has a ring in progress, the ring is
                // stopped a second later on a separate thread.
                if (participantCount > CacheManager.GetParticipantCount() && ownRoom != null)
                {
                    string ring = ownRoom.GetRing();
                    if (ring != null)
                    {
                        ThreadManager.NewThreadStart(StopRingLater, string.Empty);
                    }
                }
                string[] cuurentNames;
                // A count of zero skips the native name query and treats the conference as empty,
                // so every previous participant counts as having left.
                if (participantCount == 0)
                {
                    cuurentNames = new string[0];
                }
                else
                {
                    // The single-screen participant is kept only if its name is still in the new
                    // list. The flag stays true once set, and a null single-screen name is never
                    // cleared here.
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
                        Program.Invoke(participantPage, ClearMainParticipant);
                    }
                }
                // In lecture mode a rise in count sends the lecture command at once and again one
                // second later, so a joiner receives it twice.
                if (GlobalResource.IsLectureMode)
                {
                    if (CacheManager.GetParticipantCount() < participantCount)
                    {
                        bool sent = SendGroupChat(ChatCommands.LectureMode);
                        ThreadManager.NewThreadStart(ResendLectureModeLater, string.Empty);
                    }
                }
                // The cached count changes before the name diff, but the diff compares against
                // lstParticipants, not against the count. For example, old [A,B] and new [B,C]
                // report C as joined and A as left; lstParticipants is replaced only after both
                // calls.
                CacheManager.SetParticipantCount((int)participantCount);
                UserJoinConference(cuurentNames);
                UserLeaveConference(cuurentNames);
                lstParticipants = cuurentNames;

                foreach (IVidyoConferenceObserver eventListener in ConferenceStatusObservers)
                {
                    eventListener.OnParticipantsChanged(cuurentNames);
                }

                // The participant manager gets the full current list each time, not only the
                // changes.
                conferenceParticipantManager.FillParticipantDevicesWithRole(cuurentNames);
                LogManager.Log(LogSender.Conference, Program.Lang("Participant_Ok"), LogType.INFO, LoggedFor.Both);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                // The conference time is read once for the whole loop. A join is announced only
                // when notifications are enabled, the name is not the user's own, the conference
                // form is in a conference, and more than 30 seconds have passed, so the names
                // present at joining produce no balloon or tone.
                TimeSpan confTime = Program.conferenceForm.conferenceTime;
                foreach (string participant in participants)
                {
                    // Each name is copied to its own local so every lambda given to Program.Invoke
                    // captures that name and not the loop variable.
                    string t = participant;
                    if (Array.IndexOf(lstParticipants, t) == -1)
                    {
                        if (GlobalResource.IsNotificationEnabled)
                        {
                            if (t != Program.myFirstDisplayName)
                            {
                                if (Program.conferenceForm.IsInConference)
                                {
                                    if (confTime.TotalSeconds > 30)
                                    {
                                        Program.Invoke(Program.mainForm, () => NotifyParticipantJoined(t));
                                    }
                                }
                            }
                        }
                        // Roll call always records the join, whatever the notification settings.
                        // The room participant list is updated only for Room joins.
                        Program.Invoke(Program.mainForm, () => Program.rollCallForm.ParticipantJoined(t));
                        if (CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Room)
                        {
                            Program.Invoke(Program.mainForm, () => RoomParticipantList.Instance.AddParticipant(t));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                TimeSpan confTime = Program.conferenceForm.conferenceTime;
                // The loop runs over the previous list and looks for names missing from the new
                // one; the same 30-second and notification rules as for joins decide the balloon
                // and tone.
                foreach (string participant in lstParticipants)
                {
                    string eachParticipantName = participant;
                    if (Array.IndexOf(participants, eachParticipantName) == -1)
                    {
                        if (GlobalResource.IsNotificationEnabled)
                        {
                            if (eachParticipantName != Program.myFirstDisplayName)
                            {
                                if (Program.conferenceForm.IsInConference)
                                {
                                    if (confTime.TotalSeconds > 30)
                                    {
                                        Program.Invoke(Program.mainForm, () => NotifyParticipantLeft(eachParticipantName));
                                    }
                                }
                            }
                        }
                        // Roll call records every departure. The room participant list drops the
                        // name only when the own room exists and GetRing returns a non-null value.
                        Program.Invoke(Program.mainForm, () => Program.rollCallForm.ParticipantLeft(eachParticipantName));
                        if (ownRoom != null)
                        {
                            if (ownRoom.GetRing() != null)
                            {
                                Program.Invoke(Program.mainForm, () => RoomParticipantList.Instance.RemoveParticipant(eachParticipantName));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows a notification and plays a tone for a joined participant
        /// </summary>
        private void NotifyParticipantJoined(string participantName)
        {
            // Each join is logged, then shown as a three-second balloon on the tray icon, and then
            // the join tone plays on the currently selected speaker read from a fresh
            // configuration.
            LogManager.Log(LogSender.Conference, string.Concat(LogMessages.ParticipantJoinedPrefix, participantName, LogMessages.ParticipantSuffix), LogType.INFO, LoggedFor.Both);
            Program.mainForm.notifyIcon1.BalloonTipText = string.Concat(Program.Lang("ParticipantJoined"), participantName);
            Program.mainForm.notifyIcon1.ShowBalloonTip(3000);
            if (participantJoinSound != null)
            {
                VidyoClientRequestConfiguration configuration = GetConfiguration(Program.vidyoClientAPI);
                string speaker = configuration.GetSpeakers()[(int)configuration.currentSpeaker];
                participantJoinSound.Play(speaker);
            }
        }

        /// <summary>
        /// Shows a notification and plays a tone for a participant who left
        /// </summary>
        private void NotifyParticipantLeft(string participantName)
        {
            // Mirrors NotifyParticipantJoined with the leave text and the leave tone, on the same
            // configured speaker.
            LogManager.Log(LogSender.Conference, string.Concat(LogMessages.ParticipantLeftPrefix, participantName, LogMessages.ParticipantSuffix), LogType.INFO, LoggedFor.Both);
            Program.mainForm.notifyIcon1.BalloonTipText = string.Concat(Program.Lang("ParticipantLeft"), participantName);
            Program.mainForm.notifyIcon1.ShowBalloonTip(3000);
            if (participantLeaveSound != null)
            {
                VidyoClientRequestConfiguration configuration = GetConfiguration(Program.vidyoClientAPI);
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
                // Only shares owned by another participant are viewed; the user's own share and
                // shares while sharing is disabled are ignored.
                if (IsShareFromOtherParticipant(uri))
                {
                    ViewShare(uri);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations when removing share
        /// </summary>
        protected override void OnShareRemoved(string uri)
        {
            try
            {
                // With sharing disabled the view is hidden. Otherwise every remaining share owned
                // by someone else is viewed, skipping the removed URI. For example, shares
                // (me,u1), (Bob,u2), (Ann,u3) with u2 removed call ViewShare for u3 only; several
                // matches call it once each.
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
                        if (usernames[count] != Program.myFirstDisplayName)
                        {
                            if (urls[count] != uri)
                            {
                                ViewShare(urls[count]);
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to check whether a share was sent by another participant
        /// </summary>
        private bool IsShareFromOtherParticipant(string uri)
        {
            // The names and URIs of the share list are parallel arrays by index. A URI counts as
            // foreign when its entry's name differs from the user's first display name, and an
            // unknown URI returns false.
            if (!GlobalResource.IsShareEnabled) return false;

            VidyoClientWindowShares sharedWindowsInCurrentConference =
                GetShareList(Program.vidyoClientAPI);

            string[] userNameList = sharedWindowsInCurrentConference.GetNames();

            string[] uriList = sharedWindowsInCurrentConference.GetUris();

            for (int counter = 0; counter < uriList.Length; ++counter)
            {
                if (uriList[counter] == uri)
                {
                    if (userNameList[counter] != Program.myFirstDisplayName)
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
                // Any device added or removed refreshes the settings page's device list on that
                // page's context; the device type is not used.
                Program.Invoke(devicesSettingPage, GetDeviceList_Invoker);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations on changing selected device
        /// </summary>
        protected override void OnDeviceSelect()
        {
            try
            {
                // The device warning appears at most once until OnConferenceActive resets the flag
                // for a new, non-reconnect conference.
                if (isDeviceWarningShown)
                {
                    return;
                }
                Program.Invoke(Program.mainForm, Device_SelectedInvoke);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on change device selection
        /// </summary>
        protected override void OnDeviceSelectionChanged(VidyoClientOutEventDeviceSelectionChanged data)
        {
            try
            {
                // A changed selection refreshes the same device list as an added or removed
                // device; the event data is not used.
                Program.Invoke(devicesSettingPage, FillDeviceList_Invoke);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations when changing muted audio in
        /// </summary>
        protected override void OnMutedAudioIn(bool isMuted, uint errorCode)
        {
            // The microphone button follows the native mute state; the error code is ignored.
            Program.Invoke(Program.conferenceForm, () =>
            {
                Program.conferenceForm.SetMicButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations when changing muted audio out
        /// </summary>
        protected override void OnMutedAudioOut(bool isMuted, uint errorCode)
        {
            Program.Invoke(Program.conferenceForm, () =>
            {
                Program.conferenceForm.SetAudioOutButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations when changing muted ServerAudioIn
        /// </summary>
        protected override void OnMutedServerAudioIn(bool isMuted, uint errorCode)
        {
            try
            {
                // The server mute state is read again inside the delegate, and the page is updated
                // only when it still matches the event, the status is InConference or
                // Reconnecting, and the join was Room or Guest.
                Program.Invoke(participantPage, () =>
                {
                    if (GetServerAudioMuted(Program.vidyoClientAPI) == isMuted)
                    {
                        if (CacheManager.GetConferenceStatus() == ConferenceStatus.InConference
                            || CacheManager.GetConferenceStatus() == ConferenceStatus.Reconnecting)
                        {
                            if (CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Room
                                || CacheManager.GetJoinigConfrenceType() == JoinigConfrenceType.Guest)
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
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
            // The camera button follows the native video mute state; the error code is ignored.
            Program.Invoke(Program.conferenceForm, () =>
            {
                Program.conferenceForm.SetCameraButtonMuteUnmute(isMuted);
            });
        }

        /// <summary>
        /// A method to perform operations on group chat message received
        /// </summary>
        protected override void OnGroupChat(string uri, string displayName, string message)
        {
            try
            {
                // The checks run in order: exact matches for LectureMode, StopShare and MuteAudio,
                // prefix matches for VoteStart and VoteResult, and anything else is shown as chat
                // to everyone. A message that is a command never appears in the chat.
                if (string.Equals(message, ChatCommands.LectureMode))
                {
                    LogManager.Log(LogSender.Chat, LogMessages.LectureModeReceived, LogType.INFO, LoggedFor.Both);
                    // Lecture mode is entered only once; the repeated LectureMode commands sent by
                    // OnParticipantsChanged are only logged after that.
                    if (!GlobalResource.IsLectureMode)
                    {
                        GlobalResource.IsLectureMode = true;
                        Program.Invoke(Program.conferenceForm, ShowLectureModeMessage);
                    }
                }
                else if (string.Equals(message, ChatCommands.StopShare))
                {
                    LogManager.Log(LogSender.Chat, LogMessages.StopShareReceived, LogType.INFO, LoggedFor.Both);
                    Program.Invoke(Program.conferenceForm, StopShareFromGroup);
                }
                else if (message.StartsWith(ChatCommands.VoteStart))
                {
                    // The message is split on colons: the first field goes to VoteForm as given
                    // and the rest become options. For example, fields P, yes, no give parts[0] =
                    // P and options {yes, no}; a colon inside an option splits it.
                    string[] parts = message.Split(new char[] { ':' });
                    string[] options = new string[parts.Length - 1];
                    for (int index = 1; index < parts.Length; index++)
                    {
                        options[index - 1] = parts[index];
                    }
                    LogManager.Log(LogSender.Chat, string.Concat(LogMessages.VoteReceived, options.Length, LogMessages.VoteOptions), LogType.INFO, LoggedFor.Both);
                    // The sender's URI is passed to the form. The form joins voteForms before it
                    // is shown, so OnConferenceEnded closes it even if showing fails.
                    VoteForm voteForm = new VoteForm(parts[0], options, uri);
                    voteForms.Add(voteForm);
                    Program.Invoke(Program.conferenceForm, () =>
                    {
                        try
                        {
                            voteForm.Show();
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            Program.HandleException(ex);
                        }
                    });
                }
                else if (message.StartsWith(ChatCommands.VoteResult))
                {
                    // The second colon field is the result. A message without a colon throws here,
                    // and the outer handler catches it.
                    string[] parts = message.Split(new char[] { ':' });
                    LogManager.Log(LogSender.Chat, string.Concat(LogMessages.VoteResultReceived, parts[1]), LogType.INFO, LoggedFor.Both);
                    // SetVoteResult is called directly on the chat callback's thread, not through
                    // Program.Invoke.
                    participantPage.SetVoteResult(parts[1], displayName);
                }
                else if (string.Equals(message, ChatCommands.MuteAudio))
                {
                    Program.Invoke(Program.conferenceForm, MuteMicrophoneFromGroup);
                }
                else
                {
                    Program.Invoke(Program.conferenceForm, () =>
                    {
                        try
                        {
                            // The sender label is the display name, then the localized "to" text
                            // and "everyone" text between the chat format's open, separator and
                            // close strings.
                            Program.conferenceForm.AddChatMessage(message, string.Concat(new string[]
                            {
                                displayName,
                                ChatFormat.Open,
                                Program.Lang("ChatTo"),
                                ChatFormat.Separator,
                                Program.Lang("ChatEveryone"),
                                ChatFormat.Close
                            }));
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            Program.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// A method to perform operations on private chat message received
        /// </summary>
        protected override void OnPrivateChat(string uri, string displayName, string message)
        {
            // Commands are checked one at a time in a fixed order and each match returns; text
            // that matches none reaches the instant-message path at the end. Only that final path
            // and some Program.Invoke delegates have their own try/catch.
            if (string.Equals(message, ChatCommands.JoinRequest))
            {
                LogManager.Log(LogSender.Chat, LogMessages.JoinRequestReceived, LogType.INFO, LoggedFor.Both);
                // A join request adds the sender to the own room's ring requests on the own room's
                // context.
                Program.Invoke(ownRoom, () =>
                {
                    try
                    {
                        ownRoom.AddRingRequest(displayName);
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
                    }
                });
                return;
            }
            if (string.Equals(message, ChatCommands.JoinRequestCanceled))
            {
                LogManager.Log(LogSender.Chat, LogMessages.JoinRequestCanceledReceived, LogType.INFO, LoggedFor.Both);
                // A cancelled join request removes the sender's ring request; this delegate has no
                // catch of its own.
                Program.Invoke(ownRoom, () => ownRoom.RemoveRingRequest(displayName));
                return;
            }
            if (string.Equals(message, ChatCommands.AllowShare))
            {
                LogManager.Log(LogSender.Chat, LogMessages.AllowShareReceived, LogType.INFO, LoggedFor.Both);
                // Share permission granted by the host; AllowShare updates both the conference
                // form and the participants page.
                Program.Invoke(Program.conferenceForm, AllowShare);
                return;
            }
            if (string.Equals(message, ChatCommands.StopShare))
            {
                LogManager.Log(LogSender.Chat, LogMessages.StopShareReceived, LogType.INFO, LoggedFor.Both);
                // The private StopShare command denies sharing, closes an open share menu and
                // stops the current share, which goes further than the group StopShare.
                Program.Invoke(Program.conferenceForm, DenyShare);
                return;
            }
            if (string.Equals(message, ChatCommands.AllowRecord))
            {
                LogManager.Log(LogSender.Chat, LogMessages.AllowRecordReceived, LogType.INFO, LoggedFor.Both);
                // The record permission commands toggle the conference form flag and the
                // participants page permission together.
                Program.Invoke(Program.conferenceForm, AllowRecord);
                return;
            }
            if (string.Equals(message, ChatCommands.DenyRecord))
            {
                LogManager.Log(LogSender.Chat, LogMessages.DenyRecordReceived, LogType.INFO, LoggedFor.Both);
                Program.Invoke(Program.conferenceForm, DenyRecord);
                return;
            }
            if (string.Equals(message, ChatCommands.MuteAudio))
            {
                // The mute, unmute and video commands each run their handler on the conference
                // form, and the handler writes its own log line.
                Program.Invoke(Program.conferenceForm, MuteAudio);
                return;
            }
            if (string.Equals(message, ChatCommands.UnmuteAudio))
            {
                Program.Invoke(Program.conferenceForm, UnmuteAudio);
                return;
            }
            if (string.Equals(message, ChatCommands.DisableVideo))
            {
                Program.Invoke(Program.conferenceForm, DisableVideo);
                return;
            }
            if (string.Equals(message, ChatCommands.EnableVideo))
            {
                Program.Invoke(Program.conferenceForm, EnableVideo);
                return;
            }
            // Host closing does not leave the conference here. It sets isClosedByHost and the
            // HostClosed ended type, so the later OnConferenceEnded skips the reconnect, shows the
            // closed message and may show the rating form.
            if (string.Equals(message, ChatCommands.CloseConference))
            {
                LogManager.Log(LogSender.Chat, LogMessages.CloseConferenceReceived, LogType.INFO, LoggedFor.Both);
                isClosedByHost = true;
                CacheManager.SetConferenceEndedType(ConferenceEndedType.HostClosed);
                ConferenceHistory.Current.SaveLastSpeaker(participantPage.GetArrivalOrderInSingleScreen());
                return;
            }
            // The field after the first colon is compared with the protocol's true and false
            // values to raise or lower the hand; any other value is ignored. A message without a
            // colon throws at the index.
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
                // Every occurrence of the command text is removed, and the rest is read by
                // position. For example, "10012" gives audio on, video off, share off, record on
                // and hand Speaking; fewer than five characters throw at the index.
                message = message.Replace(ChatCommands.Permissions, "");
                LogManager.Log(LogSender.Chat, string.Concat(LogMessages.PermissionsValue, message), LogType.INFO, LoggedFor.Both);
                // Permission updates apply only to participants the own room knows; other senders
                // are ignored after the log lines.
                if (ownRoom.FindParticipant(displayName) == null)
                {
                    return;
                }
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Audio, message[0] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Video, message[1] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Share, message[2] == '1');
                conferenceParticipantManager.SetPermission(displayName, ParticipantPermission.Record, message[3] == '1');
                char handState = message[4];
                // Subtracting '0' turns the digit character into its number: 0 lowers the hand, 1
                // raises it, 2 marks speaking, and any other character changes nothing.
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
                // Fewer than two colon fields end here without touching any vote form.
                if (parts.Length < 2)
                {
                    return;
                }
                Program.Invoke(this.VoteForm, () =>
                {
                    try
                    {
                        // The count is parsed inside the delegate, so a non-numeric field raises
                        // FormatException, which the delegate's own catch hands to
                        // Program.HandleException. Only the single VoteForm field is updated, not
                        // the forms in voteForms.
                        this.VoteForm.SetVoteCount(int.Parse(parts[1]));
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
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
                Program.Invoke(this.VoteForm, () =>
                {
                    try
                    {
                        // The answer in the second field is credited to the sender's display name
                        // on the same single VoteForm.
                        this.VoteForm.AddAnswer(parts[1], displayName);
                    }
                    catch (ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception ex)
                    {
                        Program.HandleException(ex);
                    }
                });
                return;
            }
            // The end warning must match the enum name exactly; the timed warning then runs on its
            // own thread.
            if (message == ConferenceMessageType.EndWarning.ToString())
            {
                LogManager.Log(LogSender.Chat, LogMessages.EndWarningReceived, LogType.INFO, LoggedFor.Both);
                ThreadManager.NewThreadStart(ShowConferenceEndWarning, string.Empty);
                return;
            }
            // Diagnostic messages only update the sender's last-seen time and never appear in
            // chat.
            if (message.StartsWith(ConferenceMessageType.Diagnostic.ToString()))
            {
                LogManager.Log(LogSender.Chat, LogMessages.DiagnosticReceived, LogType.INFO, LoggedFor.Both);
                conferenceParticipantManager.UpdateLastSeen(displayName);
                return;
            }
            try
            {
                // Text that is not a command goes to the instant-message manager and to the
                // conference chat, labelled as sent to the user's first display name.
                Program.iMManager.MessageArrived(displayName, message);
                Program.conferenceForm.AddChatMessage(message, string.Concat(new string[]
                {
                    displayName,
                    ChatFormat.Open,
                    Program.Lang("ChatTo"),
                    ChatFormat.Separator,
                    Program.myFirstDisplayName,
                    ChatFormat.Close
                }));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on license state
        /// </summary>
        protected override void OnLicense(uint error, uint connectionPath, bool OutOfLicenses)
        {
            try
            {
                // Running out of licenses clears the login time and auth token, shows the message
                // on its own thread and signs the main window out. The expired check below runs
                // independently, so both can happen for the same event.
                if (OutOfLicenses)
                {
                    GlobalResource.LoginTime = DateTime.MinValue;
                    GlobalResource.AuthToken = string.Empty;
                    ThreadManager.NewThreadStart(ShowOutOfLicensesMessage, string.Empty);
                    Program.Invoke(Program.mainForm, SignOutMainWindow);
                }
                if (error == LicenseErrorCode.Expired)
                {
                    // An expired license signs in again at once with the stored portal address,
                    // user name and password.
                    SignIn(Program.login_information.PortalAddress, Program.login_information.UserName, Program.login_information.Password);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on log in result
        /// </summary>
        protected override void OnLogIn(string PortalUri, string UserName, uint error)
        {
            // Only invalid credentials show a message, and the modal form runs on its own thread;
            // every other error code is ignored here.
            ThreadManager.NewThreadStart(() =>
            {
                if (error == SignInErrorCode.InvalidCredentials)
                {
                    DialogResult result = MessageForm.ShowMessage(Program.Lang("LoginFailed"));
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
                // A stored password that fails validation sends the user back to the login page
                // before any option is changed.
                if (!LoginValidator.IsValid(Program.login_information.Password))
                {
                    Program.mainForm.ShowLoginPage();
                    return;
                }
                // Auto login is switched on after each successful sign-in.
                optionManager.SetOption(Options.AutoLogin, ProtocolValues.True);
                // The lock counts failed sign-ins in a row: a good one starts the count again.
                optionManager.SetOption(Options.FailedSignInCount, "0");
                // Without a main form, or with a user control whose handle is not yet created, the
                // session is signed off instead of opening the home page.
                if (Program.mainForm == null
                    || (Program.mainForm.ucontrol == null || !Program.mainForm.ucontrol.IsHandleCreated))
                {
                    SignOff();
                    return;
                }
                // The property is read only for the side effects of its getter; the value is
                // discarded.
                _ = Program.contactManager;
                Program.mainForm.ShowHomePage();
                GlobalResource.LastErrorMessage = string.Empty;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                // Only the Unknown error code is logged here, with its cause; every sign-out is
                // applied through Program.Invoke on the main form.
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
                Program.Invoke(Program.mainForm, () => ApplySignOut(error, cause));
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates the main window after signing out
        /// </summary>
        private void ApplySignOut(uint error, VidyoClientSignedOutCause cause)
        {
            try
            {
                // Error 0 or Canceled clears the message and counts no failure. Invalid
                // credentials raise the persisted failure count, and server-unreachable and other
                // errors hide the notification and set their own message.
                if (error == 0 || error == SignInErrorCode.Canceled)
                {
                    Program.mainForm.messageError = "";
                }
                else if (error == SignInErrorCode.InvalidCredentials)
                {
                    Program.mainForm.messageError = Program.Lang("InvalidCredentials");
                    // The stored count wins when present; with an empty option the field keeps the
                    // value last held in memory, and OnSignedIn writes "0" after a good sign-in.
                    if (!string.IsNullOrEmpty(optionManager.GetOption(Options.FailedSignInCount)))
                    {
                        failedSignInCount = int.Parse(optionManager.GetOption(Options.FailedSignInCount));
                    }
                    failedSignInCount = failedSignInCount + 1;
                    optionManager.SetOption(Options.FailedSignInCount, failedSignInCount.ToString());
                    LogManager.Log(LogSender.SignIn, string.Format(LogMessages.FailedSignInCount, failedSignInCount), LogType.INFO, LoggedFor.Both);
                    // Reaching the limit stores the lock time and updates the sign-in state. For
                    // example, with a stored "2" and a limit of 3, this failure makes the count 3
                    // and locks sign-in.
                    if (failedSignInCount >= LoginPolicy.MaxFailedAttempts)
                    {
                        DateTime now = DateTime.Now;
                        // The lock time is stored as DateTime.Now.ToString(), so it uses the
                        // current culture's format.
                        optionManager.SetOption(Options.SignInLockTime, now.ToString());
                        Program.Invoke(Program.mainForm, UpdateSignInState);
                    }
                }
                else if (error == SignInErrorCode.ServerUnreachable)
                {
                    NotificationManager.Instance.Hide();
                    Program.mainForm.messageError = Program.Lang("ServerUnreachable");
                }
                else
                {
                    NotificationManager.Instance.Hide();
                    Program.mainForm.messageError = Program.Lang("SignInFailed");
                }
                if (Program.mainForm.messageError != "")
                {
                    LogManager.Log(LogSender.SignIn, Program.mainForm.messageError, LogType.INFO, LoggedFor.Both);
                }
                // An expired session with auto login on shows a modal message and turns auto login
                // off; without auto login a non-modal prompt asks the user to sign in again.
                if (cause == VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SessionExpired)
                {
                    if (GlobalResource.IsAutoLoginEnabled)
                    {
                        DialogResult result = MessageForm.ShowMessage(Program.Lang("SessionExpired"));
                        GlobalResource.IsAutoLoginEnabled = false;
                    }
                    else
                    {
                        MessageForm.GetMessageForm(Program.Lang("Message"), Program.Lang("SessionExpiredSignInAgain")).Show();
                    }
                }
                // Every path ends signed out, with the login time reset, the token cleared and the
                // signed-in flag false.
                Program.mainForm.SignOut();
                GlobalResource.LoginTime = DateTime.MinValue;
                GlobalResource.AuthToken = string.Empty;
                Program.signedin = false;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
            // A result equal to the protocol's false value starts the same sign-in lock as too
            // many failed attempts, timestamped now.
            if (string.Equals(addResult, ProtocolValues.False))
            {
                DateTime now = DateTime.Now;
                optionManager.SetOption(Options.SignInLockTime, now.ToString());
                Program.Invoke(Program.mainForm, UpdateSignInState);
            }
        }

        /// <summary>
        /// A method to perform operations on mouse down in video area
        /// </summary>
        protected override void OnMouseDown(VidyoClientOutEventMouse mouse)
        {
            try
            {
                // A mouse press in the native video area is forwarded as a click on the conference
                // form's video area.
                Program.Invoke(Program.conferenceForm, ClickVideoArea);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                // OK, pending and canceled responses need no action. A locked room resets the
                // joining type to None, and any other error marks it Failed; both then clear the
                // conference data and show a message.
                switch (error)
                {
                    case VidyoClientError.VIDYO_CLIENT_ERROR_OK:
                    case VidyoClientError.VIDYO_CLIENT_ERROR_PENDING:
                    case VidyoClientError.VIDYO_CLIENT_ERROR_CANCELED:
                        return;
                    case VidyoClientError.VIDYO_CLIENT_ERROR_ROOM_LOCKED:
                        message = Program.Lang("RoomLocked");
                        CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.None);
                        break;
                    default:
                        message = Program.Lang("PortalServiceFailed");
                        CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.Failed);
                        break;
                }
                // The refused room is not joined.
                MinolorClientManager.ClearConference();
                // The empty check covers Program.Lang returning an empty text; every branch that
                // reaches it has set message.
                if (!string.IsNullOrEmpty(message))
                {
                    Program.Invoke(Program.mainForm, () =>
                    {
                        try
                        {
                            MessageForm.GetMessageForm(Program.Lang("Message"), message).Show();
                        }
                        catch (ThreadAbortException)
                        {
                            Program.HandleThreadException(false);
                        }
                        catch (Exception ex)
                        {
                            Program.HandleException(ex);
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// A method to perform operations on resize of the video area
        /// </summary>
        protected override void OnResize(uint width, uint height)
        {
            // The resize is forwarded directly on the callback's thread, without Program.Invoke or
            // exception handling.
            Program.conferenceForm.ResizeVideo(width, height);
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
            // The form is created only when the field is null; CloseReconnectForm sets it back to
            // null, so monitoring stops and conference ends in a row open a single form.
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
            // Starting an outgoing call marks it direct and opens the progress dialog; its cancel
            // button runs CancelCall. The next OnJoining disposes this dialog and OnEndCalling
            // closes it.
            isDirectCall = true;
            progressDialog = ProgressDialog3.ShowMessage(Program.Lang("CALL_Operating_Label"), "");
            AppearanceManager.SetCancelButton(progressDialog, progressDialog.cancelButton);
            FontManager.SetFontAwesomeIcon(progressDialog.cancelButton, false);
            progressDialog.cancelButton.Click += new EventHandler(cancelButton_Click);
            try
            {
                // The outgoing tone loops on the selected speaker after the incoming ring is
                // stopped; a failure here is only reported and the dialog is still shown.
                VidyoClientRequestConfiguration vidyoConfiguration = GetConfiguration(Program.vidyoClientAPI);
                string speaker = vidyoConfiguration.GetSpeakers()[(int)vidyoConfiguration.currentSpeaker];
                incomingCallSound.Stop();
                outgoingCallSound.PlayLooping(speaker);
            }
            catch (Exception E)
            {
                Program.HandleException(E);
            }
            // The dialog is owned by the main form.
            progressDialog.Show(Program.mainForm);
        }

        /// <summary>
        /// A method to close progressdialog of connection
        /// </summary>
        private void Meeting_SetHangUpStateInvoker()
        {
            // Closes the dialog opened by Meeting_Join_Connect_Invoker; it runs through
            // Program.Invoke on the dialog itself.
            progressDialog.Close();
        }

        /// <summary>
        /// A method to perform operations on clicking back button in dialPad page
        /// </summary>
        private void DialPadPage_BackButtonClickInvoker()
        {
            // The dial pad returns to its previous view when the outgoing call ends.
            dialPadPage.BackButtonClick();
        }

        /// <summary>
        /// A method to request ending a call
        /// </summary>
        private void questionForm_SetEndCallForm_Invoker()
        {
            try
            {
                // The result is set before Close, so ShowIncomingCall reads Cancel and declines
                // the call after the caller has hung up.
                questionForm.DialogResult = DialogResult.Cancel;
                questionForm.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Closes the reconnection form
        /// </summary>
        private void CloseReconnectForm()
        {
            // Reconnecting is stopped before the form closes, and the field is cleared so
            // ShowReconnectForm can create a new form next time.
            reconnectForm.StopReconnecting();
            reconnectForm.Close();
            reconnectForm = null;
        }

        /// <summary>
        /// Sets dial pad page to conference state
        /// </summary>
        private void DialPadPage_ConferenceStartedInvoker()
        {
            // Called when a conference becomes active; DialPadPage_ConferenceEndedInvoker reverses
            // it.
            dialPadPage.SetInConference(true);
        }

        /// <summary>
        /// Closes the conference info form
        /// </summary>
        private void ConferenceInfoForm_CloseInvoker()
        {
            // A null or disposed info form is skipped, because the form may never have been opened
            // or may already be closed.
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
            // Returns the dial pad to its out-of-conference state during the full teardown.
            dialPadPage.SetInConference(false);
        }

        /// <summary>
        /// Stops the ring of own room after a while
        /// </summary>
        private void StopRingLater()
        {
            // The one-second wait blocks only the thread that ThreadManager started; the ring then
            // stops on the own room's context.
            Thread.Sleep(1000);
            Program.Invoke(ownRoom, StopRing);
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
            // An empty name means no participant is pinned to the single screen.
            participantPage.SetArrivalOrderInSingleScreen(string.Empty);
        }

        /// <summary>
        /// Sends the lecture mode command again after a while
        /// </summary>
        private void ResendLectureModeLater()
        {
            // The second send, one second after the first, runs on its own thread so the
            // participant callback is not delayed.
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
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// Shows a warning once when a device is selected
        /// </summary>
        private void Device_SelectedInvoke()
        {
            try
            {
                // An open form named FormNames.DeviceWarning blocks a second warning. The new form
                // gets that name, and the flag set afterwards makes OnDeviceSelect return early
                // until the next new conference.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name == FormNames.DeviceWarning)
                    {
                        return;
                    }
                }
                MessageForm messageForm = MessageForm.GetMessageForm(Program.Lang("Message"), Program.Lang("DeviceChanged"));
                messageForm.Name = FormNames.DeviceWarning;
                messageForm.Show();
                isDeviceWarningShown = true;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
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
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// Stops sharing after a group command
        /// </summary>
        private void StopShareFromGroup()
        {
            // The permission is removed before the share is stopped, so the share control cannot
            // start again in between.
            Program.conferenceForm.SetSharePermission(false);
            StopShare();
        }

        /// <summary>
        /// Allows the participant to share
        /// </summary>
        private void AllowShare()
        {
            // The conference form and the participants page both record the granted share
            // permission.
            Program.conferenceForm.SetSharePermission(true);
            participantPage.SetPermission(ParticipantPermission.Share, true);
        }

        /// <summary>
        /// Denies the participant to share
        /// </summary>
        private void DenyShare()
        {
            // An open share menu is closed before the share stops, so no share can be chosen from
            // it after the denial.
            Program.conferenceForm.SetSharePermission(false);
            if (Program.conferenceForm.shareMenu.Visible)
            {
                Program.conferenceForm.shareMenu.Close();
            }
            StopShare();
            participantPage.SetPermission(ParticipantPermission.Share, false);
        }

        /// <summary>
        /// Allows the participant to record
        /// </summary>
        private void AllowRecord()
        {
            // canRecord and the record permission display change together with the participants
            // page flag.
            Program.conferenceForm.canRecord = true;
            Program.conferenceForm.SetRecordPermission(true);
            participantPage.SetPermission(ParticipantPermission.Record, true);
        }

        /// <summary>
        /// Denies the participant to record and stops a running recording
        /// </summary>
        private void DenyRecord()
        {
            Program.conferenceForm.canRecord = false;
            Program.conferenceForm.SetRecordPermission(false);
            // A running recording is stopped only when Program.recorder reports IsRecording and
            // its HO member is null, with LA called first; otherwise recording continues and only
            // the permission changes.
            if (Program.recorder.IsRecording)
            {
                if (Program.recorder.HO == null)
                {
                    Program.recorder.LA();
                    Program.recorder.StopRecording();
                }
            }
            participantPage.SetPermission(ParticipantPermission.Record, false);
        }

        /// <summary>
        /// Mutes the microphone on request of the host
        /// </summary>
        private void MuteAudio()
        {
            // The microphone is muted first, then the page shows the muted state and the audio
            // permission is withdrawn.
            LogManager.Log(LogSender.Chat, LogMessages.MuteAudioReceived, LogType.INFO, LoggedFor.Both);
            Program.conferenceForm.MuteMicrophone();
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
            // Besides unmuting and granting audio, the host's unmute lowers the participant's hand
            // and disables the speak request.
            Program.conferenceForm.UnmuteMicrophone();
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
            // The camera is turned off and the video permission is withdrawn on the participants
            // page.
            Program.conferenceForm.DisableCamera();
            participantPage.SetPermission(ParticipantPermission.Video, false);
        }

        /// <summary>
        /// Enables the camera on request of the host
        /// </summary>
        private void EnableVideo()
        {
            LogManager.Log(LogSender.Chat, LogMessages.EnableVideoReceived, LogType.INFO, LoggedFor.Both);
            // The camera is turned back on and the video permission is granted on the participants
            // page.
            Program.conferenceForm.EnableCamera();
            participantPage.SetPermission(ParticipantPermission.Video, true);
        }

        /// <summary>
        /// Closes the main window
        /// </summary>
        private void CloseMainWindow()
        {
            try
            {
                // Closing the main form ends the application UI; it is reached from
                // OnApplicationExit through Program.Invoke.
                Program.mainForm.Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// Increments the progress bar of the conference form
        /// </summary>
        private void IncrementProgressBar()
        {
            try
            {
                // Each call adds one step. A value past Maximum makes the ProgressBar throw, and
                // the general catch hands that to Program.HandleException.
                ProgressBar progressBar = Program.conferenceForm.progressBar;
                int value = progressBar.Value;
                progressBar.Value = value + 1;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Starts the conference timer when the call is in progress
        /// </summary>
        private void _runFlash_Invoker()
        {
            try
            {
                // The static conference timer starts only when the form reports it is in a
                // conference, so an earlier call-in-progress state does nothing.
                if (Program.conferenceForm.IsInConference)
                {
                    ConferenceForm.StartConferenceTimer();
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the call rating form
        /// </summary>
        private void ShowCallRatingForm()
        {
            // The rating dialog is modal, but it runs on the thread OnConferenceEnded started for
            // it, so the teardown does not wait for it.
            DialogResult result = new CallRatingForm().ShowDialog();
        }

        /// <summary>
        /// Resets the conference form
        /// </summary>
        private void ResetConferenceForm()
        {
            Program.conferenceForm.ResetConference();
        }

        /// <summary>
        /// Shows the lecture mode message and switches the conference form to lecture mode
        /// </summary>
        private void ShowLectureModeMessage()
        {
            try
            {
                // The lecture message closes on its own after the timeout, is moved up by halving
                // its Top, and the conference form then enters lecture mode.
                MessageForm messageForm = MessageForm.GetTimedMessageForm(Program.Lang("LectureModeStarted"), 5);
                MessageForm form = messageForm;
                form.Top = form.Top / 2;
                messageForm.Show();
                Program.conferenceForm.EnterLectureMode();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        /// <summary>
        /// Mutes the microphone after a group command
        /// </summary>
        private void MuteMicrophoneFromGroup()
        {
            // The group mute command only mutes the microphone; unlike the private MuteAudio it
            // leaves the participants page and audio permission unchanged.
            LogManager.Log(LogSender.Chat, LogMessages.MuteAudioReceived, LogType.INFO, LoggedFor.Both);
            Program.conferenceForm.MuteMicrophone();
        }

        /// <summary>
        /// Warns that the conference will end soon
        /// </summary>
        private void ShowConferenceEndWarning()
        {
            // The end warning closes on its own after the timeout; it is shown on the thread
            // OnPrivateChat started for it.
            DialogResult result = MessageForm.ShowTimedMessage(Program.Lang("ConferenceEndingSoon"), 10);
        }

        /// <summary>
        /// Tells the user that no licenses are left
        /// </summary>
        private void ShowOutOfLicensesMessage()
        {
            // Shown on its own thread while OnLicense signs the main window out.
            DialogResult result = MessageForm.ShowMessage(Program.Lang("OutOfLicenses"));
        }

        /// <summary>
        /// Signs out on the main window
        /// </summary>
        private void SignOutMainWindow()
        {
            try
            {
                // Signs out on the main form after a license loss; ApplySignOut does the fuller
                // sign-out for native sign-out events.
                Program.mainForm.SignOut();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }

        /// <summary>
        /// Updates the sign in state of the main window
        /// </summary>
        private void UpdateSignInState()
        {
            // Refreshes the main form after the lock time is stored, both for failed attempts and
            // for a refused add result.
            Program.mainForm.UpdateSignInState();
        }

        /// <summary>
        /// Forwards a click in the video area to the conference form
        /// </summary>
        private void ClickVideoArea()
        {
            try
            {
                // The video area click handler is called with a null sender, because the click
                // comes from the native video window, not from a control.
                Program.conferenceForm.VideoArea_Click(null, System.EventArgs.Empty);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }
        #endregion custom methods
    }
}
