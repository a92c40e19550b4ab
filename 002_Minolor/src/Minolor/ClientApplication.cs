using Minolor.Infrastructure.Cache;

namespace Minolor
{
    public static class ClientApplication
    {
        /// <summary>
        /// The room of the current conference, from the conference state; null when no room is
        /// joined.
        /// </summary>
        public static ConferenceBriefInfo ConferenceBrief
        {
            get
            {
                string roomId = CacheManager.GetJoinedRoomId();
                if (string.IsNullOrEmpty(roomId))
                {
                    return null;
                }
                return new ConferenceBriefInfo(CacheManager.GetJoinedRoomOwnerName(), roomId, CacheManager.GetJoinedRoomEntityPassword());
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
