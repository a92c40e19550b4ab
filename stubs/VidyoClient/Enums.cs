// Stand-in for the conferencing engine's .NET binding (VidyoClient.Net.Enums): the enums the program uses.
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
}
