using Minolor.Infrastructure.Cache;
using MinolorClient.VidyoPortalUserService;

namespace Minolor
{
    public static class ClientApplication
    {
        /// <summary>
        /// The portal's entity of the room being joined or joined; set by the room card's join (member
        /// or guest), cleared when the portal refuses the join or the conference ends.
        /// </summary>
        public static Entity JoinedRoom { get; set; }

        /// <summary>
        /// The room of the current conference (its name, link and the PIN typed for it); null when no
        /// room is joined.
        /// </summary>
        public static ConferenceBriefInfo ConferenceBrief
        {
            get
            {
                Entity room = JoinedRoom;
                if (room == null)
                {
                    return null;
                }
                return new ConferenceBriefInfo(room.name, room.roomURL, CacheManager.GetJoinedRoomEntityPassword());
            }
        }

        public class ConferenceBriefInfo
        {
            public ConferenceBriefInfo(string name, string url, string pin)
            {
                Name = name;
                Room = new RoomInfo { URL = url, Pin = pin };
            }

            public string Name { get; private set; }

            public RoomInfo Room { get; private set; }
        }

        public class RoomInfo
        {
            public string URL { get; set; }

            public string Pin { get; set; }
        }
    }
}
