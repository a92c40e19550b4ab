// Stand-in for the conferencing engine (VidyoClientAPI.VidyoClientAPI, the native engine and its .NET wrapper):
// it keeps the engine state (started, signed in, calling, ringing, joining, in a conference), signs in and joins
// rooms through the portal stand-in, keeps the participants, chat, mute, device and share state of each
// conference in this process, and answers every call with the callbacks the engine sends, posted on the UI thread.
// The far side (callers, other participants) is driven by the Simulate... methods or by engine-commands.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using global::VidyoClientAPI.VidyoObserver;
using MinolorClient.VidyoPortalUserService;
using VidyoClient.Net.Enums;
using VidyoClient.Net.Structures;

namespace VidyoClientAPI
{
    public class VidyoClientAPI
    {
        private enum CallState
        {
            Idle,
            Calling,
            Requesting,
            Joining,
            InConference
        }

        private const int PortalDelay = 300;
        private const int StepDelay = 250;
        private const int AnswerDelay = 2000;
        private const int RingTimeout = 30000;
        private const uint JoinSteps = 4;
        private const string CommandFileName = "engine-commands.txt";
        // Beside the engine's log, apart from the program's session logs (*.xml at the top of the data folder).
        private static readonly string ConfigurationFileName = Path.Combine("Vidyo", "VidyoClientConfig.xml");

        private static readonly Dictionary<string, Conference> conferences = new Dictionary<string, Conference>();
        private static VidyoClientAPI current;

        private readonly object sync = new object();
        private readonly List<Step> steps = new List<Step>();
        private Control uiContext;
        private Thread worker;
        private System.Threading.Timer commandTimer;
        private long stepCount;
        private volatile bool started;
        private int generation;
        private int signInCount;
        private int ringCount;
        private string dataDirectory;
        private string logFile;
        private string recordingPath;
        private string fontFile;
        private bool appShareEnabled;
        private VidyoClientRequestConfiguration configuration;

        private bool signingIn;
        private bool signedIn;
        private string portalUri;
        private string userName;
        private string password;
        private string displayName;

        private CallState call;
        private Entity incomingCaller;
        private Conference conference;
        private Member self;
        private string roomId;
        private string viewedShare;

        private bool microphoneMuted;
        private bool speakerMuted;
        private bool videoMuted;
        private bool serverAudioMuted;
        private ushort speakerVolume;
        private ushort microphoneVolume;
        private VidyoClientPreviewMode previewMode;
        private int participantsLimit;
        private bool automaticLayout;
        private VidyoRect videoRect;
        private int imageSource;

        protected VidyoClientAPI()
        {
            ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            SoundsPath = Path.Combine(ApplicationPath, "Sounds");
            // This stub lists one fixed device name for each kind, where the engine lists the
            // cameras, microphones and speakers it finds on the machine; LoadConfiguration and
            // SetConfiguration keep these lists as they are.
            configuration = new VidyoClientRequestConfiguration
            {
                speakers = new[] { "Default Speaker" },
                microphones = new[] { "Default Microphone" },
                cameras = new[] { "Default Camera" },
                videoPreferences = VidyoClientVideoPreferences.BEST_QUALITY
            };
            current = this;
        }

        /// <summary>
        /// Wav files of the conference tones, under SoundsPath.
        /// </summary>
        protected static class Resource
        {
            public const string joinSound = "joinSound.wav";
            public const string NewParticipant = "NewParticipant.wav";
            public const string GroupChat = "GroupChat.wav";
            public const string ConferenceLeave = "ConferenceLeave.wav";
        }

        protected string SoundsPath { get; }

        protected string ApplicationPath { get; }

        protected IEnumerable<IVidyoConferenceObserver> ConferenceStatusObservers
        {
            get { return VidyoManager.GetInstance().Observers(); }
        }

        public static dynamic GetInstance()
        {
            return current;
        }

        internal static VidyoClientAPI Engine(object handle)
        {
            return handle as VidyoClientAPI ?? current;
        }

        #region callbacks

        protected virtual void Log(VidyoEvent eventType, VidyoLog logType, int eventCode, string message) { }

        protected virtual void OnUserMessage(int messageCode, VidyoClientUserMessageType messageType, string messageString) { }

        protected virtual void OnApplicationExit() { }

        protected virtual void OnAlarmsRaised() { }

        protected virtual void OnAlarmsCleared() { }

        protected virtual void OnClientStarted() { }

        protected virtual void OnCalling(uint numProgressSteps, string Caption) { }

        protected virtual void OnEndCalling() { }

        protected virtual void OnEndIncomingCall() { }

        protected virtual void OnEndProcessing() { }

        protected virtual void OnIncomingCall(string invitingUser, bool onCall) { }

        protected virtual void OnJoining(uint numProgressSteps, string Caption) { }

        protected virtual void OnJoinProgress() { }

        protected virtual void OnRetrying(uint numProgressSteps, string Caption) { }

        protected virtual void OnRetryProgress() { }

        protected virtual void OnUpdateCallState(VidyoClientCallState callState) { }

        protected virtual void OnConferenceActive() { }

        protected virtual void OnConferenceEnded() { }

        protected virtual void OnConferenceInfoUpdate(bool eventStatus, VidyoClientConferenceInfoUpdateEventID eventID) { }

        protected virtual void OnParticipantsChanged(uint participantCount) { }

        protected virtual void OnShareAdded(string uri) { }

        protected virtual void OnShareRemoved(string uri) { }

        protected virtual void OnDevicesChanged(VidyoClientDeviceType deviceType) { }

        protected virtual void OnDeviceSelect() { }

        protected virtual void OnDeviceSelectionChanged(VidyoClientOutEventDeviceSelectionChanged data) { }

        protected virtual void OnMutedAudioIn(bool isMuted, uint errorCode) { }

        protected virtual void OnMutedAudioOut(bool isMuted, uint errorCode) { }

        protected virtual void OnMutedServerAudioIn(bool isMuted, uint errorCode) { }

        protected virtual void OnMutedServerVideo(bool isMuted, uint errorCode) { }

        protected virtual void OnMutedVideo(bool isMuted, uint errorCode) { }

        protected virtual void OnGroupChat(string uri, string displayName, string message) { }

        protected virtual void OnPrivateChat(string uri, string displayName, string message) { }

        protected virtual void OnLicense(uint error, uint connectionPath, bool OutOfLicenses) { }

        protected virtual void OnLogIn(string PortalUri, string UserName, uint error) { }

        protected virtual void OnSignedIn() { }

        protected virtual void OnSignedInCompelete() { }

        protected virtual void OnSignedOut(uint error, VidyoClientSignedOutCause cause) { }

        protected virtual void OnMouseDown(VidyoClientOutEventMouse mouse) { }

        protected virtual void OnPortalServiceResponce(uint requestId, VidyoClientPortalServiceTypeRequest typeRequest, uint httpStatusCode, VidyoClientError error) { }

        protected virtual void OnResize(uint width, uint height) { }

        protected virtual void IsPortalAvailbe(VidyoClientOutEventIsPortalAvailable vidyoClientOutEventIsPortalAvailable) { }

        #endregion callbacks

        #region start and stop

        public void SetOwnerForm(Control owner)
        {
            CaptureContext();
        }

        /// <summary>
        /// This stub uses only the data path. The video panel, working path, log level and flags
        /// are ignored, so no video is drawn in the panel, where the engine renders the conference
        /// video.
        /// </summary>
        public bool Initialize(Control videoPanel, string userDataPath, string workingPath, object logLevel, uint flags)
        {
            return Startup(userDataPath);
        }

        /// <summary>
        /// As in Initialize, only the data folder is used here. The video panel and the other
        /// arguments are ignored, where the engine renders its video into that panel.
        /// </summary>
        public bool Start(Control videoPanel, string dataDirectory, string installDirectory, string applicationName, int port)
        {
            return Startup(dataDirectory);
        }

        /// <summary>
        /// Callbacks are always delivered; there is nothing to register.
        /// </summary>
        public void RegisterEvents()
        {
        }

        /// <summary>
        /// This stub gives the version of its own assembly, where the engine reports the version of
        /// the client library itself.
        /// </summary>
        public string GetVersion()
        {
            return typeof(VidyoClientAPI).Assembly.GetName().Version.ToString();
        }

        public void SetRecordingPath(string path)
        {
            lock (sync)
            {
                recordingPath = path;
            }
        }

        public void SetFontFile(string path)
        {
            lock (sync)
            {
                fontFile = path;
            }
        }

        public void EnableAppShare(bool enable)
        {
            lock (sync)
            {
                appShareEnabled = enable;
            }
        }

        public void Uninitialize()
        {
            lock (sync)
            {
                if (!started)
                {
                    return;
                }
                started = false;
                generation++;
                if (commandTimer != null)
                {
                    commandTimer.Dispose();
                    commandTimer = null;
                }
                if (conference != null)
                {
                    RemoveSelf();
                }
                if (signedIn)
                {
                    PortalCall(service => service.logOut());
                }
                call = CallState.Idle;
                incomingCaller = null;
                signingIn = false;
                signedIn = false;
            }
            lock (steps)
            {
                steps.Clear();
                Monitor.PulseAll(steps);
            }
        }

        private bool Startup(string directory)
        {
            lock (sync)
            {
                CaptureContext();
                if (started)
                {
                    return true;
                }
                started = true;
                dataDirectory = directory;
                LoadConfiguration();
                // The engine keeps its own log in the Vidyo folder of the data folder.
                logFile = Path.Combine(Directory.CreateDirectory(Path.Combine(directory ?? string.Empty, "Vidyo")).FullName, "VidyoClient.log");
                worker = new Thread(Work) { IsBackground = true, Name = "Conference engine" };
                worker.Start();
                commandTimer = new System.Threading.Timer(ReadCommands, null, 1000, 1000);
                Raise(OnClientStarted);
                Trace("engine started, data folder " + directory);
                return true;
            }
        }

        private void CaptureContext()
        {
            if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                // Mono's WindowsFormsSynchronizationContext posts through one control made on the first UI thread
                // (the splash's, which ends), so callbacks go through a control made on the thread that starts us.
                uiContext = new Control();
                uiContext.CreateControl();
            }
        }

        #endregion start and stop

        #region sign in

        public void SignIn(string portalUri, string userName, string password)
        {
            lock (sync)
            {
                if (!started || signingIn)
                {
                    return;
                }
                signingIn = true;
                int signIn = ++signInCount;
                After(PortalDelay, () => FinishSignIn(signIn, portalUri, userName, password));
            }
        }

        private void FinishSignIn(int signIn, string portal, string user, string secret)
        {
            lock (sync)
            {
                if (signIn != signInCount || !signingIn)
                {
                    return;
                }
                signingIn = false;
                uint error = 0;
                Entity account = null;
                try
                {
                    if (!Reachable(portal))
                    {
                        throw new IOException("no portal at this address");
                    }
                    VidyoPortalUserServiceService service = new VidyoPortalUserServiceService(portal, user, secret);
                    service.logIn();
                    account = service.myAccount();
                }
                catch (PortalFaultException)
                {
                    error = SignInErrorCode.InvalidCredentials;
                }
                catch (Exception ex)
                {
                    Trace("portal " + portal + " not reached: " + ex.Message);
                    error = SignInErrorCode.ServerUnreachable;
                }
                if (error != 0)
                {
                    if (error == SignInErrorCode.InvalidCredentials)
                    {
                        Raise(() => OnLogIn(portal, user, error));
                    }
                    if (signedIn)
                    {
                        EndEverything();
                        signedIn = false;
                    }
                    Raise(() => OnSignedOut(error, VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SignedOff));
                    return;
                }
                portalUri = portal;
                configuration.portalAddress = portal;
                userName = account.name;
                password = secret;
                displayName = account.displayName;
                bool again = signedIn;
                signedIn = true;
                Trace("signed in as " + userName);
                Raise(() => OnLogIn(portal, user, 0));
                if (!again)
                {
                    Raise(OnSignedIn);
                    Raise(OnSignedInCompelete);
                }
            }
        }

        /// <summary>
        /// The portal runs on this machine: an address naming another host (or no address) cannot be reached.
        /// </summary>
        private static bool Reachable(string portal)
        {
            Uri address;
            if (string.IsNullOrEmpty(portal) || !Uri.TryCreate(portal.Contains("://") ? portal : "http://" + portal, UriKind.Absolute, out address))
            {
                return false;
            }
            // Unlike the engine, which reaches a portal on any host over the network, this stub
            // accepts only a loopback address or this machine's host name. Any other address makes
            // FinishSignIn report ServerUnreachable.
            return address.IsLoopback || string.Equals(address.Host, System.Net.Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }

        public void CancelLogIn()
        {
            lock (sync)
            {
                if (!signingIn)
                {
                    return;
                }
                signingIn = false;
                signInCount++;
                Raise(() => OnSignedOut(SignInErrorCode.Canceled, VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SignedOff));
            }
        }

        public void SignOff()
        {
            lock (sync)
            {
                if (signingIn)
                {
                    CancelLogIn();
                    return;
                }
                if (!signedIn)
                {
                    return;
                }
                EndEverything();
                PortalCall(service => service.logOut());
                signedIn = false;
                Trace("signed off");
                Raise(() => OnSignedOut(0, VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SignedOff));
            }
        }

        #endregion sign in

        #region calls and conferences

        /// <summary>
        /// Calls a directory user (by entity ID, user name or extension); the callee answers after a short delay
        /// unless the portal refuses the call (unknown or offline user).
        /// </summary>
        public void DirectCall(string entityId)
        {
            lock (sync)
            {
                if (!signedIn || call != CallState.Idle)
                {
                    Trace("direct call to " + entityId + " refused: " + (signedIn ? "busy" : "not signed in"));
                    return;
                }
                Entity callee = FindUser(entityId);
                call = CallState.Calling;
                int calling = ++generation;
                Raise(() => OnCalling(1, callee == null ? entityId : callee.displayName));
                After(AnswerDelay, () => FinishCall(calling, callee));
            }
        }

        private void FinishCall(int calling, Entity callee)
        {
            lock (sync)
            {
                if (calling != generation || call != CallState.Calling)
                {
                    return;
                }
                bool answered = callee != null && PortalCall(service => service.directCall(callee.entityID));
                call = CallState.Idle;
                Raise(OnEndCalling);
                if (!answered)
                {
                    Raise(() => OnUserMessage(0, VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_CalleeDidNotRespond, callee == null ? "unknown user" : callee.displayName));
                    return;
                }
                BeginJoin(DirectKey(callee.name), callee.displayName, displayName, new Member(callee.name, callee.displayName, null));
            }
        }

        public void HangUp()
        {
            lock (sync)
            {
                if (call == CallState.Calling)
                {
                    call = CallState.Idle;
                    generation++;
                    Raise(OnEndCalling);
                }
                else if (call != CallState.Idle)
                {
                    LeaveConference();
                }
                else
                {
                    incomingCaller = null;
                }
            }
        }

        public void AnswerCall()
        {
            lock (sync)
            {
                if (incomingCaller == null)
                {
                    return;
                }
                Entity caller = incomingCaller;
                incomingCaller = null;
                if (call == CallState.InConference)
                {
                    // Answered during a conference: the engine leaves it and goes straight on with the join sequence,
                    // with no OnConferenceEnded, which would make the program leave the new call too.
                    RemoveSelf();
                    Trace("left the conference");
                }
                else
                {
                    EndConference();
                }
                BeginJoin(DirectKey(caller.name), caller.displayName, displayName, new Member(caller.name, caller.displayName, null));
            }
        }

        public void DeclineCall()
        {
            lock (sync)
            {
                incomingCaller = null;
            }
        }

        /// <summary>
        /// Joins a room (name, extension or entity ID) as the signed-in user, or as a guest when nobody is signed in.
        /// </summary>
        public void JoinConference(string portalUri, string roomKey, string displayName, string pin)
        {
            JoinRoom(portalUri, roomKey, displayName, pin, false);
        }

        /// <summary>
        /// Joins a room as a guest under guestName, also when a user is signed in.
        /// </summary>
        public void JoinAsGuest(string portalUri, string roomKey, string guestName, string pin)
        {
            JoinRoom(portalUri, roomKey, guestName, pin, true);
        }

        private void JoinRoom(string portal, string roomKey, string name, string pin, bool guest)
        {
            lock (sync)
            {
                if (!started || call != CallState.Idle)
                {
                    Trace("join of " + roomKey + " refused: busy");
                    return;
                }
                call = CallState.Requesting;
                int joining = ++generation;
                After(PortalDelay, () => FinishRoomRequest(joining, portal, roomKey, name, pin, guest));
            }
        }

        private void FinishRoomRequest(int joining, string portal, string roomKey, string name, string pin, bool guest)
        {
            lock (sync)
            {
                if (joining != generation || call != CallState.Requesting)
                {
                    return;
                }
                Entity room;
                try
                {
                    room = PortalDirectory.Current.FindRoom(roomKey);
                }
                catch (Exception ex)
                {
                    call = CallState.Idle;
                    Raise(() => OnUserMessage(0, VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_PortalCallFailed, ex.Message));
                    return;
                }
                uint status = 200;
                VidyoClientError error = VidyoClientError.VIDYO_CLIENT_ERROR_OK;
                bool member = signedIn && !guest;
                bool owner = room != null && member && string.Equals(room.owner, userName, StringComparison.OrdinalIgnoreCase);
                if (room == null)
                {
                    status = 404;
                    error = VidyoClientError.VIDYO_CLIENT_ERROR_FAILED;
                }
                else if (room.GroupPresence_User_Personal_Status == RoomStatus.Locked && !owner)
                {
                    status = 403;
                    error = VidyoClientError.VIDYO_CLIENT_ERROR_ROOM_LOCKED;
                }
                else if (member ? !PortalCall(service => service.joinConference(room.entityID, pin)) : room.extensionObject != null && room.extensionObject.isPin)
                {
                    // The portal checks the PIN of a signed-in user; a guest's PIN cannot be checked, so a PIN room refuses guests.
                    status = 403;
                    error = VidyoClientError.VIDYO_CLIENT_ERROR_FAILED;
                }
                if (error != VidyoClientError.VIDYO_CLIENT_ERROR_OK)
                {
                    call = CallState.Idle;
                    Trace("join of " + roomKey + " refused: " + error);
                    Raise(() => OnPortalServiceResponce(0, VidyoClientPortalServiceTypeRequest.VIDYO_CLIENT_PORTAL_SERVICE_TYPE_REQUEST_JOIN_CONFERENCE, status, error));
                    return;
                }
                roomId = member ? room.entityID : null;
                BeginJoin("room:" + room.entityID, room.displayName, string.IsNullOrEmpty(name) ? displayName : name, null);
            }
        }

        private void BeginJoin(string key, string caption, string selfName, Member remote)
        {
            call = CallState.Joining;
            int joining = ++generation;
            Raise(() => OnJoining(JoinSteps, caption));
            for (int i = 1; i < JoinSteps; i++)
            {
                After(StepDelay * i, () =>
                {
                    lock (sync)
                    {
                        if (joining == generation && call == CallState.Joining)
                        {
                            Raise(OnJoinProgress);
                        }
                    }
                });
            }
            After(StepDelay * (int)JoinSteps, () => FinishJoin(joining, key, caption, selfName, remote));
        }

        private void FinishJoin(int joining, string key, string caption, string selfName, Member remote)
        {
            lock (sync)
            {
                if (joining != generation || call != CallState.Joining)
                {
                    return;
                }
                lock (conferences)
                {
                    Conference joined;
                    if (!conferences.TryGetValue(key, out joined))
                    {
                        joined = new Conference { Key = key, Name = caption };
                        conferences[key] = joined;
                    }
                    if (remote != null && joined.Find(remote.UserName) == null)
                    {
                        joined.Members.Add(remote);
                    }
                    self = new Member(signedIn ? userName : null, joined.UniqueName(selfName ?? "Guest"), this);
                    joined.Members.Add(self);
                    conference = joined;
                    call = CallState.InConference;
                    Trace("joined " + caption + " as " + self.Name);
                    Raise(() => OnUpdateCallState(VidyoClientCallState.CALL_IN_PROGRESS));
                    Raise(OnConferenceActive);
                    ParticipantsChanged(joined);
                    if (joined.Recording)
                    {
                        Raise(() => OnConferenceInfoUpdate(true, VidyoClientConferenceInfoUpdateEventID.VIDYO_CLIENT_CONFERENCE_INFO_UPDATE_EVENT_RECORDING));
                    }
                    foreach (Share share in joined.Shares)
                    {
                        string uri = share.Uri;
                        Raise(() => OnShareAdded(uri));
                    }
                    Raise(OnEndProcessing);
                }
            }
        }

        public void LeaveConference()
        {
            lock (sync)
            {
                EndConference();
            }
        }

        private void EndConference()
        {
            switch (call)
            {
                case CallState.Calling:
                    Raise(OnEndCalling);
                    break;
                case CallState.Joining:
                    Raise(OnConferenceEnded);
                    break;
                case CallState.InConference:
                    RemoveSelf();
                    Trace("left the conference");
                    Raise(OnConferenceEnded);
                    break;
            }
            generation++;
            call = CallState.Idle;
        }

        private void EndEverything()
        {
            incomingCaller = null;
            EndConference();
        }

        private void RemoveSelf()
        {
            lock (conferences)
            {
                foreach (Share share in conference.Shares.Where(s => s.Owner == self).ToList())
                {
                    RemoveShare(share);
                }
                conference.Members.Remove(self);
                if (conference.Members.Any(m => m.Engine != null))
                {
                    ParticipantsChanged(conference);
                }
                else
                {
                    conferences.Remove(conference.Key);
                }
                conference = null;
                self = null;
            }
            if (roomId != null)
            {
                string room = roomId;
                PortalCall(service => service.leaveConference(room));
            }
            roomId = null;
            viewedShare = null;
            serverAudioMuted = false;
        }

        private string DirectKey(string otherUser)
        {
            return "direct:" + string.Join("+", new[] { userName, otherUser }.OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
        }

        private static void ParticipantsChanged(Conference changed)
        {
            uint count = (uint)changed.Members.Count;
            foreach (Member member in changed.Members.Where(m => m.Engine != null))
            {
                VidyoClientAPI engine = member.Engine;
                engine.Raise(() => engine.OnParticipantsChanged(count));
            }
        }

        public static string GetParticipantId(VidyoClientAPI api)
        {
            lock (api.sync)
            {
                return api.self == null ? null : api.self.Uri;
            }
        }

        public static List<string> GetParticipantsName(VidyoClientAPI api)
        {
            lock (conferences)
            {
                return api.conference == null ? new List<string>() : api.conference.Members.Select(m => m.Name).ToList();
            }
        }

        public bool GetParticipantStatistics(uint index, ref VidyoClientParticipantStatistics stats)
        {
            lock (conferences)
            {
                if (conference == null || index >= conference.Members.Count)
                {
                    return false;
                }
                stats.uri = conference.Members[(int)index].Uri;
                stats.name = conference.Members[(int)index].Name;
                return true;
            }
        }

        /// <summary>
        /// Media statistics of the other participants: no media flows through this engine, so every figure is 0.
        /// </summary>
        public VidyoClientRequestParticipantInfo GetParticipantInfo()
        {
            lock (conferences)
            {
                string[] names = conference == null ? new string[0] : conference.Members.Where(m => m != self).Select(m => m.Name).ToArray();
                int n = names.Length;
                return new VidyoClientRequestParticipantInfo
                {
                    numberParticipants = (uint)n,
                    names = names,
                    receivedFrameRate = new uint[n],
                    decodedFrameRate = new uint[n],
                    displayedFrameRate = new uint[n],
                    receivedPacketRate = new uint[n],
                    receivedBpsVideo = new uint[n],
                    receivedBpsAudio = new uint[n],
                    receivedWidth = new uint[n],
                    receivedHeight = new uint[n],
                    receivedBytesVideo = new uint[n],
                    receivedBytesAudio = new uint[n]
                };
            }
        }

        /// <summary>
        /// All figures are 0 in this stub, where the engine reports the bandwidth it measures in
        /// each direction.
        /// </summary>
        public VidyoClientRequestBandwidthInfo GetBandwidthInfo()
        {
            return new VidyoClientRequestBandwidthInfo();
        }

        /// <summary>
        /// All counters are 0 in this stub, where the engine reports the delays, drops, frames and
        /// packets of its rate shaper.
        /// </summary>
        public VidyoClientRequestRateShaperInfo GetRateShaperInfo()
        {
            return new VidyoClientRequestRateShaperInfo();
        }

        /// <summary>
        /// Connection level 0..5000: the in-process conference has a perfect connection while joined, none otherwise.
        /// </summary>
        public uint GetConnectionLevel()
        {
            lock (sync)
            {
                return call == CallState.InConference ? 5000u : 0u;
            }
        }

        /// <summary>
        /// This stub always gives an empty structure and never raises OnAlarmsRaised or
        /// OnAlarmsCleared, where the engine reports the alarms it has raised.
        /// </summary>
        public static VidyoClientRequestGetAlarms Alarms(VidyoClientAPI api)
        {
            return new VidyoClientRequestGetAlarms();
        }

        #endregion calls and conferences

        #region chat

        /// <summary>
        /// This stub delivers the message only to participants that have an engine in this process,
        /// and simulated participants get nothing. The engine sends it through the conference to
        /// every other participant.
        /// </summary>
        public bool SendGroupChat(string message)
        {
            lock (conferences)
            {
                if (conference == null)
                {
                    return false;
                }
                foreach (Member member in conference.Members.Where(m => m != self && m.Engine != null))
                {
                    member.Engine.DeliverGroupChat(self, message);
                }
                return true;
            }
        }

        public bool SendPrivateChat(string uri, string message)
        {
            lock (conferences)
            {
                Member to = conference == null ? null : conference.Find(uri);
                // As with group chat, a message goes to the others only.
                if (to == null || to == self)
                {
                    return false;
                }
                if (to.Engine != null)
                {
                    to.Engine.DeliverPrivateChat(self, message);
                }
                return true;
            }
        }

        /// <summary>
        /// Far-end camera control: the command goes to the participant's engine, which logs the camera move;
        /// for a simulated participant (no engine of its own) this engine logs it.
        /// </summary>
        public bool SendCameraControlCommand(string participantUri, VidyoClientCameraControlCommand command)
        {
            lock (conferences)
            {
                Member to = conference == null ? null : conference.Find(participantUri);
                if (to == null)
                {
                    return false;
                }
                if (to.Engine != null)
                {
                    to.Engine.Trace("Camera " + command + " requested by " + self.Name);
                }
                else
                {
                    Trace("Camera " + command + " of " + to.Name + " requested");
                }
                return true;
            }
        }

        public void SendPrivateMessage(string to, string message)
        {
            SendPrivateChat(to, message);
        }

        private void DeliverGroupChat(Member from, string message)
        {
            string uri = from.Uri;
            string name = from.Name;
            Raise(() => OnGroupChat(uri, name, message));
        }

        private void DeliverPrivateChat(Member from, string message)
        {
            string uri = from.Uri;
            string name = from.Name;
            Raise(() => OnPrivateChat(uri, name, message));
        }

        #endregion chat

        #region media

        /// <summary>
        /// Since no audio flows in this stub, only the flag and the callback change, where the
        /// engine stops sending the microphone's sound. MuteSpeaker and MuteVideo below work the
        /// same way.
        /// </summary>
        public void MuteMicrophone(bool mute)
        {
            lock (sync)
            {
                microphoneMuted = mute;
                Raise(() => OnMutedAudioIn(mute, 0));
            }
        }

        public void MuteSpeaker(bool mute)
        {
            lock (sync)
            {
                speakerMuted = mute;
                Raise(() => OnMutedAudioOut(mute, 0));
            }
        }

        public void MuteVideo(bool mute)
        {
            lock (sync)
            {
                videoMuted = mute;
                Raise(() => OnMutedVideo(mute, 0));
            }
        }

        public bool IsVideoMuted()
        {
            lock (sync)
            {
                return videoMuted;
            }
        }

        public static bool GetServerAudioMuted(VidyoClientAPI api)
        {
            lock (api.sync)
            {
                return api.serverAudioMuted;
            }
        }

        /// <summary>
        /// Here and in SetMicrophoneVolume, the volume is only kept to be read back by the matching
        /// getter, where the engine sets the volume of the selected device.
        /// </summary>
        public void SetSpeakerVolume(ushort volume)
        {
            lock (sync)
            {
                speakerVolume = volume;
            }
        }

        public void SetMicrophoneVolume(ushort volume)
        {
            lock (sync)
            {
                microphoneVolume = volume;
            }
        }

        public ushort GetSpeakerVolume()
        {
            lock (sync)
            {
                return speakerVolume;
            }
        }

        public ushort GetMicrophoneVolume()
        {
            lock (sync)
            {
                return microphoneVolume;
            }
        }

        /// <summary>
        /// This setter and the four below only store their value, which nothing in this stub reads
        /// again. The engine applies it to the preview, layout and video it draws.
        /// </summary>
        public void SetPreviewMode(VidyoClientPreviewMode mode)
        {
            lock (sync)
            {
                previewMode = mode;
            }
        }

        public void SetParticipantsLimit(int limit)
        {
            lock (sync)
            {
                participantsLimit = limit;
            }
        }

        public void SetAutomaticLayout(bool automatic)
        {
            lock (sync)
            {
                automaticLayout = automatic;
            }
        }

        public void ResizeVideo(VidyoRect rect)
        {
            lock (sync)
            {
                videoRect = rect;
            }
        }

        public void SetImageSource(int imageSource)
        {
            lock (sync)
            {
                this.imageSource = imageSource;
            }
        }

        #endregion media

        #region configuration

        public VidyoClientRequestConfiguration GetConfiguration()
        {
            lock (sync)
            {
                VidyoClientRequestConfiguration copy = configuration;
                copy.speakers = (string[])configuration.speakers.Clone();
                copy.microphones = (string[])configuration.microphones.Clone();
                copy.cameras = (string[])configuration.cameras.Clone();
                return copy;
            }
        }

        public static VidyoClientRequestConfiguration Configuration(VidyoClientAPI api)
        {
            return api.GetConfiguration();
        }

        public static VidyoClientRequestConfiguration GetConfiguration(VidyoClientAPI api)
        {
            return api.GetConfiguration();
        }

        /// <summary>
        /// Stores a configuration; the device lists stay the engine's, a device index outside its list keeps the current device,
        /// and each device whose selection changes is reported with OnDeviceSelectionChanged.
        /// </summary>
        public uint SetConfiguration(VidyoClientRequestConfiguration c)
        {
            lock (sync)
            {
                VidyoClientRequestConfiguration old = configuration;
                c.speakers = old.speakers;
                c.microphones = old.microphones;
                c.cameras = old.cameras;
                c.currentSpeaker = c.currentSpeaker < old.speakers.Length ? c.currentSpeaker : old.currentSpeaker;
                c.currentMicrophone = c.currentMicrophone < old.microphones.Length ? c.currentMicrophone : old.currentMicrophone;
                c.currentCamera = c.currentCamera < old.cameras.Length ? c.currentCamera : old.currentCamera;
                configuration = c;
                SaveConfiguration();
                if (c.currentSpeaker != old.currentSpeaker)
                {
                    DeviceSelected(VidyoClientDeviceType.VIDYO_CLIENT_DEVICE_TYPE_AUDIO_OUT, c.speakers[c.currentSpeaker]);
                }
                if (c.currentMicrophone != old.currentMicrophone)
                {
                    DeviceSelected(VidyoClientDeviceType.VIDYO_CLIENT_DEVICE_TYPE_AUDIO_IN, c.microphones[c.currentMicrophone]);
                }
                if (c.currentCamera != old.currentCamera)
                {
                    DeviceSelected(VidyoClientDeviceType.VIDYO_CLIENT_DEVICE_TYPE_VIDEO, c.cameras[c.currentCamera]);
                }
                return 0;
            }
        }

        /// <summary>
        /// Takes the four call options of the options page from a configuration and keeps everything else.
        /// </summary>
        public uint SetRequestConfiguration(VidyoClientRequestConfiguration c)
        {
            lock (sync)
            {
                configuration.enableAutoStart = c.enableAutoStart;
                configuration.enableAutoAnswer = c.enableAutoAnswer;
                configuration.enableEntryTone = c.enableEntryTone;
                configuration.enableShowConfParticipantName = c.enableShowConfParticipantName;
                SaveConfiguration();
                return 0;
            }
        }

        /// <summary>
        /// The engine keeps its configuration (media ports, proxy, call options ...) in the data folder's Vidyo folder, as XML, and reads it
        /// back when it starts; the device lists are always the machine's own.
        /// </summary>
        private void LoadConfiguration()
        {
            string file = Path.Combine(dataDirectory ?? string.Empty, ConfigurationFileName);
            if (dataDirectory == null || !File.Exists(file))
            {
                return;
            }
            VidyoClientRequestConfiguration saved;
            using (FileStream stream = File.OpenRead(file))
            {
                saved = (VidyoClientRequestConfiguration)new XmlSerializer(typeof(VidyoClientRequestConfiguration)).Deserialize(stream);
            }
            saved.speakers = configuration.speakers;
            saved.microphones = configuration.microphones;
            saved.cameras = configuration.cameras;
            saved.currentSpeaker = saved.currentSpeaker < saved.speakers.Length ? saved.currentSpeaker : 0;
            saved.currentMicrophone = saved.currentMicrophone < saved.microphones.Length ? saved.currentMicrophone : 0;
            saved.currentCamera = saved.currentCamera < saved.cameras.Length ? saved.currentCamera : 0;
            configuration = saved;
        }

        private void SaveConfiguration()
        {
            if (dataDirectory == null)
            {
                return;
            }
            using (FileStream stream = File.Create(Path.Combine(dataDirectory, ConfigurationFileName)))
            {
                new XmlSerializer(typeof(VidyoClientRequestConfiguration)).Serialize(stream, configuration);
            }
        }

        protected void InitiateOptions(string applicationPath, VidyoClientRequestConfiguration configuration)
        {
            SetConfiguration(configuration);
        }

        protected void CurrentSpeakerIsChange(uint device)
        {
            VidyoClientRequestConfiguration c = GetConfiguration();
            c.currentSpeaker = device;
            SetConfiguration(c);
        }

        private void DeviceSelected(VidyoClientDeviceType type, string name)
        {
            VidyoClientOutEventDeviceSelectionChanged data = new VidyoClientOutEventDeviceSelectionChanged { deviceType = type, deviceName = name };
            Raise(() => OnDeviceSelectionChanged(data));
        }

        #endregion configuration

        #region shares

        public static VidyoClientWindowShares GetShareList(VidyoClientAPI api)
        {
            return api.GetWindowShares();
        }

        public VidyoClientWindowShares GetWindowShares()
        {
            lock (conferences)
            {
                List<Share> shares = conference == null ? new List<Share>() : conference.Shares;
                return new VidyoClientWindowShares { names = shares.Select(s => s.Name).ToArray(), uris = shares.Select(s => s.Uri).ToArray() };
            }
        }

        public string[] GetShareNames(ref VidyoClientWindowShares shares)
        {
            return shares.GetNames();
        }

        /// <summary>
        /// Only the URI is recorded in this stub and nothing is shown, where the engine displays
        /// the chosen remote share.
        /// </summary>
        public void ViewShare(string uri)
        {
            lock (sync)
            {
                viewedShare = uri;
            }
        }

        public void HideShare()
        {
            lock (sync)
            {
                viewedShare = null;
            }
        }

        public void SelectRemoteShare(int index)
        {
            string[] uris = GetWindowShares().GetUris();
            if (index >= 0 && index < uris.Length)
            {
                ViewShare(uris[index]);
            }
        }

        public void HideRemoteShare()
        {
            HideShare();
        }

        /// <summary>
        /// The monitors of this machine and the program's own visible windows (no more windows than monitors: the
        /// share menu picks both lists with one index); call it on the UI thread.
        /// </summary>
        public VidyoClientRequestGetWindowsAndDesktops CanGetDesktopAndWindowShares()
        {
            string[] monitors = Screen.AllScreens.Select(s => s.DeviceName).ToArray();
            string[] windows = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text.Length > 0).Select(f => f.Text).Take(monitors.Length).ToArray();
            return new VidyoClientRequestGetWindowsAndDesktops { monitors = monitors, windows = windows };
        }

        /// <summary>
        /// Starts sharing (or shares another window or monitor) or stops the own share.
        /// </summary>
        public void ChangeOwnerWindowShareState(object windowOrMonitor, bool share)
        {
            lock (sync)
            {
                if (self == null || share && !appShareEnabled)
                {
                    return;
                }
                lock (conferences)
                {
                    Share own = conference.Shares.FirstOrDefault(s => s.Owner == self);
                    if (!share)
                    {
                        if (own != null)
                        {
                            RemoveShare(own);
                        }
                        return;
                    }
                    if (own == null)
                    {
                        AddShare(new Share { Owner = self, Name = self.Name, Uri = self.Uri + "/share" });
                    }
                    Trace("sharing " + windowOrMonitor);
                }
            }
        }

        public void StopShare()
        {
            ChangeOwnerWindowShareState(null, false);
        }

        public void RemoveAllWindowShareByConference()
        {
            ChangeOwnerWindowShareState(null, false);
        }

        private void AddShare(Share share)
        {
            conference.Shares.Add(share);
            foreach (Member member in conference.Members.Where(m => m.Engine != null && m != share.Owner))
            {
                VidyoClientAPI engine = member.Engine;
                engine.Raise(() => engine.OnShareAdded(share.Uri));
            }
        }

        private void RemoveShare(Share share)
        {
            conference.Shares.Remove(share);
            foreach (Member member in conference.Members.Where(m => m.Engine != null && m != share.Owner))
            {
                VidyoClientAPI engine = member.Engine;
                engine.Raise(() => engine.OnShareRemoved(share.Uri));
            }
        }

        #endregion shares

        #region far side

        /// <summary>
        /// A directory user (user name or extension) calls the signed-in user; the call rings until answered, declined,
        /// cancelled or 30 seconds have passed.
        /// </summary>
        public bool SimulateIncomingCall(string callerUserName)
        {
            lock (sync)
            {
                Entity caller = signedIn && incomingCaller == null && (call == CallState.Idle || call == CallState.InConference) ? FindUser(callerUserName) : null;
                if (caller == null)
                {
                    Trace("incoming call from " + callerUserName + " not placed");
                    return false;
                }
                incomingCaller = caller;
                int ring = ++ringCount;
                bool onCall = call == CallState.InConference;
                Raise(() => OnIncomingCall(caller.displayName, onCall));
                After(RingTimeout, () => EndRinging(ring));
                return true;
            }
        }

        /// <summary>
        /// The caller hangs up before the call is answered.
        /// </summary>
        public bool SimulateIncomingCallCanceled()
        {
            return EndRinging(ringCount);
        }

        private bool EndRinging(int ring)
        {
            lock (sync)
            {
                if (ring != ringCount || incomingCaller == null)
                {
                    return false;
                }
                incomingCaller = null;
                Raise(OnEndIncomingCall);
                return true;
            }
        }

        /// <summary>
        /// Someone (a directory user name or extension, or a guest name) joins the current conference.
        /// </summary>
        public bool SimulateParticipantJoin(string name)
        {
            lock (sync)
            {
                lock (conferences)
                {
                    if (conference == null || conference.Find(name) != null)
                    {
                        return false;
                    }
                    Entity user = FindUser(name);
                    conference.Members.Add(user == null ? new Member(null, conference.UniqueName(name), null) : new Member(user.name, conference.UniqueName(user.displayName), null));
                    ParticipantsChanged(conference);
                    return true;
                }
            }
        }

        /// <summary>
        /// A participant (display name, user name or URI) leaves the current conference, ending the share it had.
        /// </summary>
        public bool SimulateParticipantLeave(string name)
        {
            lock (sync)
            {
                lock (conferences)
                {
                    Member member = Remote(name);
                    if (member == null)
                    {
                        return false;
                    }
                    foreach (Share share in conference.Shares.Where(s => s.Owner == member).ToList())
                    {
                        RemoveShare(share);
                    }
                    conference.Members.Remove(member);
                    ParticipantsChanged(conference);
                    return true;
                }
            }
        }

        public bool SimulateGroupChat(string senderName, string message)
        {
            lock (conferences)
            {
                Member member = Remote(senderName);
                if (member == null)
                {
                    return false;
                }
                foreach (Member other in conference.Members.Where(m => m.Engine != null))
                {
                    other.Engine.DeliverGroupChat(member, message);
                }
                return true;
            }
        }

        public bool SimulatePrivateChat(string senderName, string message)
        {
            lock (conferences)
            {
                Member member = Remote(senderName);
                if (member == null)
                {
                    return false;
                }
                DeliverPrivateChat(member, message);
                return true;
            }
        }

        public bool SimulateShareAdded(string participantName)
        {
            lock (conferences)
            {
                Member member = Remote(participantName);
                if (member == null || conference.Shares.Any(s => s.Owner == member))
                {
                    return false;
                }
                AddShare(new Share { Owner = member, Name = member.Name, Uri = member.Uri + "/share" });
                return true;
            }
        }

        public bool SimulateShareRemoved(string participantName)
        {
            lock (conferences)
            {
                Member member = Remote(participantName);
                Share share = member == null ? null : conference.Shares.FirstOrDefault(s => s.Owner == member);
                if (share == null)
                {
                    return false;
                }
                RemoveShare(share);
                return true;
            }
        }

        /// <summary>
        /// The moderator mutes or unmutes this participant's microphone.
        /// </summary>
        public bool SimulateServerMute(bool mute)
        {
            lock (sync)
            {
                if (call != CallState.InConference)
                {
                    return false;
                }
                serverAudioMuted = mute;
                Raise(() => OnMutedServerAudioIn(mute, 0));
                return true;
            }
        }

        /// <summary>
        /// The conference recording starts or stops; every participant of this process is told.
        /// </summary>
        public bool SimulateRecording(bool recording)
        {
            lock (conferences)
            {
                if (conference == null || conference.Recording == recording)
                {
                    return false;
                }
                conference.Recording = recording;
                foreach (Member member in conference.Members.Where(m => m.Engine != null))
                {
                    VidyoClientAPI engine = member.Engine;
                    engine.Raise(() => engine.OnConferenceInfoUpdate(recording, VidyoClientConferenceInfoUpdateEventID.VIDYO_CLIENT_CONFERENCE_INFO_UPDATE_EVENT_RECORDING));
                }
                return true;
            }
        }

        /// <summary>
        /// The microphone is unplugged and plugged in again: the engine reports the changed devices and that it had to
        /// select a device itself.
        /// </summary>
        public bool SimulateDeviceChanged()
        {
            lock (sync)
            {
                if (!started)
                {
                    return false;
                }
                Raise(() => OnDevicesChanged(VidyoClientDeviceType.VIDYO_CLIENT_DEVICE_TYPE_AUDIO_IN));
                Raise(OnDeviceSelect);
                return true;
            }
        }

        /// <summary>
        /// The network drops: the engine retries, fails and ends the conference without a LeaveConference call.
        /// </summary>
        public bool SimulateConnectionLost()
        {
            lock (sync)
            {
                if (call != CallState.InConference)
                {
                    return false;
                }
                string name = conference.Name;
                Raise(() => OnRetrying(JoinSteps, name));
                for (uint i = 1; i < JoinSteps; i++)
                {
                    Raise(OnRetryProgress);
                }
                Raise(() => OnUserMessage(0, VidyoClientUserMessageType.VIDYO_CLIENT_USER_MESSAGE_TYPE_RETRY_FAILED, name));
                EndConference();
                return true;
            }
        }

        /// <summary>
        /// The portal session expires: the conference ends and the user is signed out.
        /// </summary>
        public bool SimulateSessionExpired()
        {
            lock (sync)
            {
                if (!signedIn)
                {
                    return false;
                }
                EndEverything();
                signedIn = false;
                Raise(() => OnSignedOut(0, VidyoClientSignedOutCause.VIDYO_CLIENT_SIGNED_OUT_CAUSE_SessionExpired));
                return true;
            }
        }

        private Member Remote(string name)
        {
            Member member = conference == null ? null : conference.Find(name);
            return member == self ? null : member;
        }

        private void ReadCommands(object state)
        {
            string path = Path.Combine(dataDirectory ?? string.Empty, CommandFileName);
            string[] lines;
            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                lines = File.ReadAllLines(path);
                File.Delete(path);
            }
            catch (Exception)
            {
                return;
            }
            foreach (string line in lines.Where(l => l.Trim().Length > 0))
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                string name = words.Length > 1 ? words[1] : string.Empty;
                string text = words.Length > 2 ? words[2] : string.Empty;
                bool done;
                switch (words[0].ToLowerInvariant())
                {
                    case "call": done = SimulateIncomingCall(name); break;
                    case "cancel": done = SimulateIncomingCallCanceled(); break;
                    case "join": done = SimulateParticipantJoin(name); break;
                    case "leave": done = SimulateParticipantLeave(name); break;
                    case "chat": done = SimulateGroupChat(name, text); break;
                    case "private": done = SimulatePrivateChat(name, text); break;
                    case "share": done = SimulateShareAdded(name); break;
                    case "unshare": done = SimulateShareRemoved(name); break;
                    case "mute": done = SimulateServerMute(name == "on"); break;
                    case "record": done = SimulateRecording(name == "on"); break;
                    case "lost": done = SimulateConnectionLost(); break;
                    case "device": done = SimulateDeviceChanged(); break;
                    case "expire": done = SimulateSessionExpired(); break;
                    default: done = false; break;
                }
                Trace("command \"" + line.Trim() + "\" " + (done ? "done" : "not possible now"));
            }
        }

        #endregion far side

        #region delivery

        private void Raise(Action callback)
        {
            if (!started)
            {
                return;
            }
            Action deliver = () =>
            {
                if (!started)
                {
                    return;
                }
                try
                {
                    callback();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log(VidyoEvent.VIDYO_EVENT_ENGINE, VidyoLog.VIDYO_LOG_ERROR, 0, ex.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
            };
            Control context = uiContext;
            if (context == null)
            {
                After(0, deliver);
                return;
            }
            try
            {
                context.BeginInvoke(deliver);
            }
            catch (Exception)
            {
            }
        }

        private void Trace(string message)
        {
            try
            {
                File.AppendAllText(logFile, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
            Raise(() => Log(VidyoEvent.VIDYO_EVENT_ENGINE, VidyoLog.VIDYO_LOG_INFO, 0, message));
        }

        /// <summary>
        /// Runs an engine step on the engine thread after a delay; steps run one at a time in the order of their due times.
        /// </summary>
        private void After(int delay, Action action)
        {
            lock (steps)
            {
                steps.Add(new Step { Due = DateTime.UtcNow.AddMilliseconds(delay), Order = ++stepCount, Action = action });
                Monitor.PulseAll(steps);
            }
        }

        private void Work()
        {
            while (true)
            {
                Step next;
                lock (steps)
                {
                    while (true)
                    {
                        if (!started)
                        {
                            return;
                        }
                        next = steps.OrderBy(s => s.Due).ThenBy(s => s.Order).FirstOrDefault();
                        if (next == null)
                        {
                            Monitor.Wait(steps);
                            continue;
                        }
                        TimeSpan wait = next.Due - DateTime.UtcNow;
                        if (wait <= TimeSpan.Zero)
                        {
                            steps.Remove(next);
                            break;
                        }
                        Monitor.Wait(steps, wait);
                    }
                }
                try
                {
                    next.Action();
                }
                catch (Exception)
                {
                }
            }
        }

        private Entity FindUser(string nameOrId)
        {
            try
            {
                if (signedIn)
                {
                    return new VidyoPortalUserServiceService(portalUri, userName, password).searchByEntityID(nameOrId);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                return PortalDirectory.Current.FindUser(nameOrId);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool PortalCall(Action<VidyoPortalUserServiceService> request)
        {
            try
            {
                request(new VidyoPortalUserServiceService(portalUri, userName, password));
                return true;
            }
            catch (Exception ex)
            {
                Trace("portal: " + ex.Message);
                return false;
            }
        }

        #endregion delivery

        private class Step
        {
            public DateTime Due;
            public long Order;
            public Action Action;
        }

        private class Member
        {
            public Member(string userName, string name, VidyoClientAPI engine)
            {
                UserName = userName;
                Name = name;
                Engine = engine;
                Uri = "participant:" + (userName ?? name);
            }

            public string UserName { get; }

            public string Name { get; }

            public string Uri { get; }

            public VidyoClientAPI Engine { get; }
        }

        private class Share
        {
            public Member Owner;
            public string Name;
            public string Uri;
        }

        private class Conference
        {
            public string Key;
            public string Name;
            public bool Recording;
            public readonly List<Member> Members = new List<Member>();
            public readonly List<Share> Shares = new List<Share>();

            /// <summary>
            /// The member with this URI, display name or user name (also the name part of "tenant\name" or "name@host").
            /// </summary>
            public Member Find(string name)
            {
                if (name == null)
                {
                    return null;
                }
                string plain = name.Substring(name.LastIndexOf('\\') + 1);
                plain = plain.Contains("@") ? plain.Substring(0, plain.IndexOf('@')) : plain;
                return Members.FirstOrDefault(m => m.Uri == name || Same(m.Name, name) || Same(m.UserName, name) || Same(m.UserName, plain) || Same(m.Name, plain));
            }

            public string UniqueName(string name)
            {
                string unique = name;
                for (int i = 2; Members.Any(m => m.Name == unique); i++)
                {
                    unique = name + " (" + i + ")";
                }
                return unique;
            }

            private static bool Same(string a, string b)
            {
                return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
