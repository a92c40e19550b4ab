using VidyoClient.Net.Enums;

namespace Minolor.Business.Controllers
{
    public static class MinolorConferenceController
    {
        /// <summary>
        /// Sends a far-end camera command (pan, tilt, zoom) to the participant through the engine.
        /// </summary>
        public static void sendFECCCommand(VidyoClientAPI.VidyoClientAPI api, string participantUri, VidyoClientCameraControlCommand command)
        {
            api.SendCameraControlCommand(participantUri, command);
        }
    }
}
