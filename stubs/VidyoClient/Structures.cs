// Stand-in for the conferencing engine's .NET binding (VidyoClient.Net.Structures): the request and event
// structures the program passes to and receives from the engine.
namespace VidyoClient.Net.Structures
{
    using VidyoClient.Net.Enums;

    public struct VidyoClientRequestConfiguration
    {
        public uint currentCamera;
        public uint currentMicrophone;
        public uint currentSpeaker;
        public uint enableAutoStart;
        public uint enableAutoAnswer;
        public uint enableEntryTone;
        public uint enableShowConfParticipantName;
        public uint enableForceProxy;
        public uint enableEchoCancellation;
        public uint proxySettings;
        public string webProxyIeScriptUrl;
        public string webProxyAddress;
        public string webProxyPort;
        public string webProxyUsername;
        public string webProxyPassword;
        public string portalAddress;
        public long mediaLowPort;
        public long mediaHighPort;
        public VidyoClientVideoPreferences videoPreferences;
        public bool ProxyWebIE;
        internal string[] speakers;
        internal string[] microphones;
        internal string[] cameras;

        public string[] GetSpeakers()
        {
            return speakers ?? new string[0];
        }

        public void SetEchoCancellation(bool enable)
        {
            enableEchoCancellation = (uint)(enable ? 1 : 0);
        }
    }

    public struct VidyoClientRequestParticipantInfo
    {
        public uint numberParticipants;
        public uint[] receivedFrameRate;
        public uint[] decodedFrameRate;
        public uint[] displayedFrameRate;
        public uint[] receivedPacketRate;
        public uint[] receivedBpsVideo;
        public uint[] receivedBpsAudio;
        public uint[] receivedWidth;
        public uint[] receivedHeight;
        public uint[] receivedBytesVideo;
        public uint[] receivedBytesAudio;
        internal string[] names;

        public string[] GetParticipantNames()
        {
            return names ?? new string[0];
        }
    }

    public struct VidyoClientRequestBandwidthInfo
    {
        public uint ActualRecvBwApplication;
        public uint ActualRecvBwAudio;
        public uint ActualRecvBwMax;
        public uint ActualRecvBwVideo;
        public uint ActualSendBwApplication;
        public uint ActualSendBwAudio;
        public uint ActualSendBwMax;
        public uint ActualSendBwVideo;
        public uint AvailRecvBwApplication;
        public uint AvailRecvBwAudio;
        public uint AvailRecvBwMax;
        public uint AvailRecvBwVideo;
        public uint AvailSendBwApplication;
        public uint AvailSendBwAudio;
        public uint AvailSendBwMax;
        public uint AvailSendBwVideo;
    }

    public struct VidyoClientRequestRateShaperInfo
    {
        public uint delayVideoPriorytyNormal;
        public uint numDroppedVideoPriorytyNormal;
        public uint numFramesVideoPriorytyNormal;
        public uint numPacketsVideoPriorytyNormal;
        public uint delayAppPriorityNormal;
        public uint numDroppedAppPriorityNormal;
        public uint numFramesAppPriorityNormal;
        public uint numPacketsAppPriorityNormal;
        public uint delayVideoPriorutyRetransmit;
        public uint numDroppedVideoPriorutyRetransmit;
        public uint numFramesVideoPriorutyRetransmit;
        public uint numPacketsVideoPriorutyRetransmit;
        public uint delayAppPriorityRetransmit;
        public uint numDroppedAppPriorityRetransmit;
        public uint numFramesAppPriorityRetransmit;
        public uint numPacketsAppPriorityRetransmit;
    }

    public struct VidyoRect
    {
        public int xPos;
        public int yPos;
        public uint width;
        public uint height;
    }

    public struct VidyoClientParticipantStatistics
    {
        internal string uri;
        internal string name;
    }

    public struct VidyoClientWindowShares
    {
        internal string[] names;
        internal string[] uris;

        public string[] GetNames()
        {
            return names ?? new string[0];
        }

        public string[] GetUris()
        {
            return uris ?? new string[0];
        }
    }

    public struct VidyoClientRequestGetWindowsAndDesktops
    {
        internal string[] monitors;
        internal string[] windows;
    }

    public struct VidyoClientRequestGetAlarms
    {
    }

    public struct VidyoClientOutEventDeviceSelectionChanged
    {
        internal VidyoClientDeviceType deviceType;
        internal string deviceName;
    }

    public struct VidyoClientOutEventMouse
    {
    }

    public struct VidyoClientOutEventIsPortalAvailable
    {
    }

    public enum ProxySettings
    {
        VIDYO_CLIENT_PROXY_SETTINGS_FORCE_PROXY_OFF = 0,
        VIDYO_CLIENT_PROXY_SETTINGS_FORCE_PROXY_ON = 1,
        VIDYO_CLIENT_PROXY_SETTINGS_AUTO_DETECT = 2
    }

    /// <summary>
    /// Reads and writes the engine configuration for the settings pages (the handle is the engine object, or null for the running one).
    /// </summary>
    public static class VidyoClientConfig
    {
        public static VidyoClientRequestConfiguration getRequestConfig(object handle)
        {
            return global::VidyoClientAPI.VidyoClientAPI.Engine(handle).GetConfiguration();
        }

        public static uint setRequestConfig(object handle, VidyoClientRequestConfiguration configuration)
        {
            return global::VidyoClientAPI.VidyoClientAPI.Engine(handle).SetConfiguration(configuration);
        }
    }
}
