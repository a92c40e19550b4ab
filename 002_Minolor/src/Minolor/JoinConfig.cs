using VidyoClient.Net.Structures;
using VidyoClientAPI.VidyoObserver;

namespace Minolor
{
    /// <summary>
    /// Whether the conference engine has a microphone to join with.
    /// </summary>
    public static class JoinConfig
    {
        public static bool AudioAvailable
        {
            get
            {
                VidyoClientRequestConfiguration configuration = Program.vidyoClientAPI.GetConfiguration();
                return VidyoClientObserver.GetMicrophones(ref configuration).Length > 0;
            }
        }
    }
}
