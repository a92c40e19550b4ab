using MinolorClient.VidyoPortalUserService;

namespace MinolorClient.Helper
{
    public static class GeneralHelper
    {
        /// <summary>
        /// Asks the portal of the signed-in session whether the room is being recorded: the room's
        /// participants reply names a recorder (an ID above -1) while it is.
        /// </summary>
        public static bool IsRoomStartRecording(Entity room)
        {
            return MinolorClientClass.signedIn.PortalService.getParticipants(room.entityID).RecorderID > -1;
        }
    }
}
