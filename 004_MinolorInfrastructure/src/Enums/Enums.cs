/*
 * Defines the integer-backed enumerations shared by the infrastructure layer: call kinds,
 * conference messages, status, join kinds, end causes, hand and device states, permissions and
 * DSCP priority names. Several enums add alias members that reuse an existing value, so a name and
 * its alias cannot be told apart at run time.
 */
namespace Minolor.Infrastructure.Enums
{
    public enum CallType
    {
        MissedCall,
        IncomingCall,
        OutgoingCall,
        Chat

    }

    /// <summary>
    /// Numbering starts at 1, so default(ConferenceMessageType) is 0 and matches no named member.
    /// </summary>
    public enum ConferenceMessageType
    {
        ReadyToTalk = 1,
        ThrowMeOut = 2,
        Diagnostic = 3,
        EndWarning = 4
    }


    /// <summary>
    /// Unkown is zero, the value an unset field holds. Because aliases share values, a switch
    /// cannot list Active and InConference as separate cases, and ToString on such a value may
    /// return either name.
    /// </summary>
    public enum ConferenceStatus
    {
        Unkown,
        Active,
        Ended,
        Ending,
        Joining,
        InRetring,
        Calling, // this will be set when call has been made for direct call
        CancelReconnecting,
        CallEnded,
        CallCanceled,
        LoggingOut,
        MenuSettingNotByUser,
        // Names the other versions use; an alias names the same state.
        InConference = Active,
        Reconnecting = InRetring,
        ReconnectingInProgress = InRetring,
        LeavingInProgress = Ending,
        NoConference = Ended
    }
    /// <summary>
    /// None is zero, and CacheManager.SetJoinigConfrenceType skips it when recording the kind to
    /// retry.
    /// </summary>
    public enum JoinigConfrenceType
    {
        None,
        OwnRoom,
        OthersRoom,
        DirectCall,
        InvitedToOthersRoomByDirectCall,
        Guest,
        Lobby,
        Incoming,
        Viewer,
        Thrught,
        Failed,
        // Names the other versions use; an alias names the same join.
        Direct = DirectCall,
        Room = OthersRoom,
        ConferenceRoom = OthersRoom,
        Host = OwnRoom,
        SingleRoom = OwnRoom,
        Invited = InvitedToOthersRoomByDirectCall
    }
    /// <summary>
    /// Unknown, also reachable as None, is zero and is CacheManager's starting value.
    /// </summary>
    public enum ConferenceEndedType
    {
        Unknown,
        UserExited,
        OwnerThrow,
        AloneTimeLimit,
        TotalTimeLimit,
        DisconnectedFromOtherParticipant,
        Reconnect,
        NetworkError,
        UserMessageError,
        DroppedByMediaServer,
        DroppedByReconnectingProcess,
        // Names the other versions use; an alias names the same cause.
        None = Unknown,
        YouLeftTheMeeting = UserExited,
        HostClosed = OwnerThrow,
        Disconnect = DisconnectedFromOtherParticipant
    }

    /// <summary>
    /// DEFAULT and HandsOff both equal Silent, so a newly created HandStatus is Silent.
    /// </summary>
    public enum HandStatus
    {
        Silent = 0,
        Waiting = 1,
        Talking = 2,
        Lowered = 3,
        // Names the other versions use; an alias names the same state.
        DEFAULT = Silent,
        HandsOff = Silent,
        Raised = Waiting,
        HandsOn = Waiting,
        Speaking = Talking
    }

    /// <summary>
    /// Backed by byte, with gaps between values, so casting a number such as 2 gives a value that
    /// names no member.
    /// </summary>
    public enum LastRecentTime : byte
    {
        Today = 0,
        Yesterday = 1,
        LastWeek = 7,
        LastMonth = 30
    }

    /// <summary>
    /// CameraStatus and MicrophoneStatus have the same layout, with None as the zero default.
    /// </summary>
    public enum CameraStatus
    {
        None = 0,
        On = 1,
        Off = 2
    }
    public enum MicrophoneStatus
    {
        None = 0,
        On = 1,
        Off = 2
    }

    public enum HandFilterStatus
    {
        All = 0,
        On = 1
    }

    public enum ParticipantInConferenceStatus
    {
        View = 0,
        Started = 1,
        Stopped = 2,
        NotView = 3,
        Entered = 4
    }
    /// <summary>
    /// Members without explicit values count up from Audio at 0 to WhiteBoard at 8. The last three
    /// members are aliases of earlier ones.
    /// </summary>
    public enum ParticipantPermission
    {
        Audio, Video, Record, Share, WaitTime, Pin,
        Unmute,
        MuteAll,
        WhiteBoard,
        Microphone = Audio,
        Camera = Video,
        ScreenSharing = Share
    }


    /// <summary>
    /// No explicit values, so each member's number is its position, from EF at 0 through Default at
    /// 20, not its DSCP code point. Converting to a code point needs a separate mapping.
    /// </summary>
    public enum DscpPriority
    {
        EF,
        AF11,
        AF12,
        AF13,
        AF21,
        AF22,
        AF23,
        AF31,
        AF32,
        AF33,
        AF41,
        AF42,
        AF43,
        CS1,
        CS2,
        CS3,
        CS4,
        CS5,
        CS6,
        CS7,
        Default
    }

}
