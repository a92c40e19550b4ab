using MinolorClient.VidyoPortalUserService;

namespace Minolor
{
    /// <summary>
    /// The room card that the room list opens over a found room: the room form of FloatingForm,
    /// which can be pointed at another room while it shows.
    /// </summary>
    public class FloatingSearchForm : FloatingForm
    {
        private static FloatingSearchForm shown;

        /// <summary>
        /// One card shows at a time: a new one closes the card opened before it.
        /// </summary>
        public FloatingSearchForm(Entity room, RoomList roomList) : base(room, roomList)
        {
            if (shown != null && !shown.IsDisposed)
                shown.Close();
            shown = this;
        }

        public void SetRoom(Entity room, bool isRoom)
        {
            LoadEntity(room, isRoom);
        }
    }
}
