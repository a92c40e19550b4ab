// Stand-in for the conferencing portal's directory: the users, rooms and recordings the portal web
// services serve, read from an XML data file (portal.xml beside VidyoPortal.dll, or the file named by
// MINOLOR_PORTAL_DATA, or the file a test loads) and kept in memory with the changes calls make.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MinolorClient.VidyoPortalUserService
{
    public class PortalDirectory
    {
        private static PortalDirectory current;
        private static readonly object sync = new object();

        internal readonly List<PortalUser> Users = new List<PortalUser>();
        internal readonly List<PortalRoom> Rooms = new List<PortalRoom>();
        internal readonly List<PortalRecord> Records = new List<PortalRecord>();
        internal readonly List<Recorder> Recorders = new List<Recorder>();
        internal readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        internal readonly object Lock = new object();

        public static PortalDirectory Current
        {
            get
            {
                lock (sync)
                {
                    if (current == null)
                    {
                        string path = Environment.GetEnvironmentVariable("MINOLOR_PORTAL_DATA");
                        if (string.IsNullOrEmpty(path))
                        {
                            path = Path.Combine(Path.GetDirectoryName(typeof(PortalDirectory).Assembly.Location), "portal.xml");
                        }
                        current = Read(path);
                    }
                    return current;
                }
            }
        }

        public static void Load(string path)
        {
            PortalDirectory directory = Read(path);
            lock (sync)
            {
                current = directory;
            }
        }

        private static PortalDirectory Read(string path)
        {
            XElement root = XDocument.Load(path).Root;
            PortalDirectory directory = new PortalDirectory();
            foreach (XElement e in root.Elements("user"))
            {
                directory.Users.Add(new PortalUser
                {
                    EntityID = (string)e.Attribute("entityID"),
                    Name = (string)e.Attribute("name"),
                    Password = (string)e.Attribute("password"),
                    DisplayName = (string)e.Attribute("displayName"),
                    Extension = (string)e.Attribute("extension"),
                    Email = (string)e.Attribute("email"),
                    Presence = (MemberStatus)Enum.Parse(typeof(MemberStatus), (string)e.Attribute("presence") ?? "Offline", true)
                });
            }
            foreach (XElement e in root.Elements("room"))
            {
                directory.Rooms.Add(new PortalRoom
                {
                    EntityID = (string)e.Attribute("entityID"),
                    Name = (string)e.Attribute("name"),
                    Owner = (string)e.Attribute("owner"),
                    Extension = (string)e.Attribute("extension"),
                    Pin = (string)e.Attribute("pin") ?? string.Empty,
                    Locked = (bool?)e.Attribute("locked") ?? false,
                    Url = (string)e.Attribute("url"),
                    MaxUsers = (int?)e.Attribute("maxUsers") ?? 0,
                    Members = e.Elements("member").Select(m => m.Value).ToList()
                });
            }
            foreach (XElement e in root.Elements("recorder"))
            {
                directory.Recorders.Add(new Recorder { id = (string)e.Attribute("id"), name = (string)e.Attribute("name") });
            }
            foreach (XElement e in root.Elements("record"))
            {
                directory.Records.Add(new PortalRecord
                {
                    Id = (int)e.Attribute("id"),
                    Owner = (string)e.Attribute("owner"),
                    Name = (string)e.Attribute("name"),
                    Time = DateTime.Parse((string)e.Attribute("time"), CultureInfo.InvariantCulture),
                    Link = (string)e.Attribute("link")
                });
            }
            return directory;
        }

        public bool CheckPassword(string userName, string password)
        {
            lock (Lock)
            {
                PortalUser user = FindPortalUser(userName);
                return user != null && user.Password == password;
            }
        }

        public Entity FindUser(string userNameOrExtension)
        {
            lock (Lock)
            {
                PortalUser user = FindPortalUser(userNameOrExtension);
                return user == null ? null : user.ToEntity();
            }
        }

        public Entity FindRoom(string nameOrExtension)
        {
            lock (Lock)
            {
                PortalRoom room = Rooms.FirstOrDefault(r => Same(r.Name, nameOrExtension) || r.Extension == nameOrExtension || r.EntityID == nameOrExtension);
                return room == null ? null : room.ToEntity(this, null);
            }
        }

        internal PortalUser FindPortalUser(string nameOrExtension)
        {
            return Users.FirstOrDefault(u => Same(u.Name, nameOrExtension) || u.Extension == nameOrExtension);
        }

        internal static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    internal class PortalUser
    {
        public string EntityID;
        public string Name;
        public string Password;
        public string DisplayName;
        public string Extension;
        public string Email;
        public MemberStatus Presence;

        public Entity ToEntity()
        {
            return new Entity
            {
                entityID = EntityID,
                name = Name,
                displayName = DisplayName,
                extension = Extension,
                EmailAddress = Email,
                UserType = UserType.User,
                memberStatus = Presence,
                Presence_State = Presence == MemberStatus.Online ? PresenceState.ONLINE : Presence == MemberStatus.Busy ? PresenceState.BUSY : Presence == MemberStatus.AWAY ? PresenceState.AWAY : PresenceState.OFFLINE
            };
        }
    }

    internal class PortalRoom
    {
        public string EntityID;
        public string Name;
        public string Owner;
        public string Extension;
        public string Pin;
        public bool Locked;
        public string Url;
        public int MaxUsers;
        public List<string> Members;
        public List<string> Participants = new List<string>();
        public int RecorderId = -1;
        public DateTime RecordingStarted;
        public string WebcastUrl;

        public Entity ToEntity(PortalDirectory directory, string viewer)
        {
            PortalUser owner = directory.FindPortalUser(Owner);
            return new Entity
            {
                entityID = EntityID,
                name = Name,
                displayName = Name,
                extension = Extension,
                owner = Owner,
                ownerName = owner == null ? Owner : owner.DisplayName,
                roomURL = Url,
                maxUserCount = MaxUsers,
                UserType = UserType.Room,
                id = Participants.Count > 0 ? RoomStatus.InConference : RoomStatus.Free,
                roomStatus = RoomStatus.Disconnected,
                GroupPresence_User_Personal_Status = Locked ? RoomStatus.Locked : RoomStatus.Unlocked,
                extensionObject = new EntityExtension { isPin = Pin.Length > 0 },
                roomPIN = PortalDirectory.Same(viewer, Owner) ? Pin : null
            };
        }
    }

    internal class PortalRecord
    {
        public int Id;
        public string Owner;
        public string Name;
        public DateTime Time;
        public string Link;
    }
}
