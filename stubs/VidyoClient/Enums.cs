// Stand-in for the conferencing engine's .NET binding (VidyoClient.Net.Enums): the enums the program uses,
// and the numeric codes of sign-in and licence errors.
namespace VidyoClient.Net.Enums
{
    public enum VidyoClientParticipantVideoMode
    {
        VIDYO_PARTICIPANT_VIDEO_MODE_NORMAL = 0
    }

    public enum VidyoClientVideoPreferences
    {
        VIDYO_PREFERENCE_NONE = -1,
        BEST_QUALITY = 0,
        BEST_FRAMERATE = 1,
        BEST_RESOLUTION = 2,
        VIDYO_CLIENT_VIDEO_PREFERENCES_LIMITED_BANDWIDTH = 3,
        ADVANCED_450p30 = 10,
        ADVANCED_720p15 = 11,
        ADVANCED_720p30 = 12
    }

    public enum VidyoClientPreviewMode
    {
        VIDYO_CLIENT_PREVIEW_MODE_NONE = 0,
        VIDYO_CLIENT_PREVIEW_MODE_PIP = 1,
        VIDYO_CLIENT_PREVIEW_MODE_DOCK = 2
    }

    public enum VidyoClientCameraControlCommand
    {
        VidyoClientCameraControlCommand_PanLeft,
        VidyoClientCameraControlCommand_PanRight,
        VidyoClientCameraControlCommand_TiltUp,
        VidyoClientCameraControlCommand_TiltDown,
        VidyoClientCameraControlCommand_ZoomIn,
        VidyoClientCameraControlCommand_ZoomOut
    }

    public enum VidyoClientSignedOutCause
    {
        VIDYO_CLIENT_SIGNED_OUT_CAUSE_SignedOff,
        VIDYO_CLIENT_SIGNED_OUT_CAUSE_SessionExpired,
        Closed
    }

    public enum VidyoClientUserMessageType
    {
        VIDYO_CLIENT_USER_MESSAGE_TYPE_NotLicensed,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_FatalError,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_PortalCallFailed,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_RequestTokenFailed,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_ConferenceTokenInvalid,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_RoomIncompatible,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_LogInFailed,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_LogInFailed_ExpiredToken,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_MuteOnlyMode,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_CallFailed,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_LoginCredentialsInvalid,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_CallRouting,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_RETRY_FAILED,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_CalleeDidNotRespond,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_CallTerminated,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_YourMicrophoneIsMute,
        VIDYO_CLIENT_USER_MESSAGE_TYPE_ConferenceParticipants
    }

    public enum VidyoClientCallState
    {
        CALL_IN_PROGRESS
    }

    public enum VidyoClientConferenceInfoUpdateEventID
    {
        VIDYO_CLIENT_CONFERENCE_INFO_UPDATE_EVENT_RECORDING
    }

    public enum VidyoClientDeviceType
    {
        VIDYO_CLIENT_DEVICE_TYPE_VIDEO,
        VIDYO_CLIENT_DEVICE_TYPE_AUDIO_OUT,
        VIDYO_CLIENT_DEVICE_TYPE_AUDIO_IN
    }

    public enum VidyoClientError
    {
        VIDYO_CLIENT_ERROR_OK,
        VIDYO_CLIENT_ERROR_PENDING,
        VIDYO_CLIENT_ERROR_CANCELED,
        VIDYO_CLIENT_ERROR_ROOM_LOCKED,
        VIDYO_CLIENT_ERROR_FAILED
    }

    public enum VidyoClientPortalServiceTypeRequest
    {
        VIDYO_CLIENT_PORTAL_SERVICE_TYPE_REQUEST_JOIN_CONFERENCE
    }

    public enum VidyoEvent
    {
        VIDYO_EVENT_ENGINE
    }

    public enum VidyoLog
    {
        VIDYO_LOG_ERROR,
        VIDYO_LOG_WARN,
        VIDYO_LOG_INFO
    }

    /// <summary>
    /// Licence error codes sent with OnLicense (0: no error).
    /// </summary>
    public static class LicenseErrorCode
    {
        public const uint Expired = 1;
    }

    /// <summary>
    /// Sign-in error codes sent with OnLogIn and OnSignedOut (0: success).
    /// </summary>
    public static class SignInErrorCode
    {
        public const uint Unknown = 1;
        public const uint InvalidCredentials = 2;
        public const uint ServerUnreachable = 3;
        public const uint Canceled = 4;
    }
}
