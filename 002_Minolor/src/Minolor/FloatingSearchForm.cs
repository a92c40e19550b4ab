using MinolorClient.VidyoPortalUserService;

namespace Minolor
{
    /// <summary>
    /// The room card that the room list opens over a found room: the room form of FloatingForm,
    /// which can be pointed at another room while it shows.
    /// </summary>
    public class FloatingSearchForm : FloatingForm
    {
        public FloatingSearchForm(Entity room, RoomList roomList) : base(room, roomList)
        {
        }

        public void SetRoom(Entity room, bool isRoom)
        {
            LoadEntity(room, isRoom);
        }
    }
}
