// Stand-in for the conferencing portal's user web service (the VidyoPortalUserService SOAP proxy):
// the calls the client library makes, answered in process from PortalDirectory.Current. Every call
// authenticates with the proxy's user name and password, as the real service does, and a refusal
// is thrown as a PortalFaultException, as the real proxy throws a SOAP fault.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MinolorClient.VidyoPortalUserService
{
    public class PortalFaultException : Exception
    {
        public PortalFaultException(string message) : base(message)
        {
        }
    }

    public class SearchRequest
    {
        public string Query;
        public bool Rooms;
        public bool MatchName;
        public bool MatchExtension;
        public bool MatchEmail;
        public bool IncludeOffline;
    }

    public class ParticipantsResponse
    {
        public Entity[] Participants;
        public int RecorderID;
    }

    public class WebcastResponse
    {
        public string WebcastURL;
        public bool HasPIN;
    }

    public class VidyoPortalUserServiceService
    {
        public string Url;
        public string UserName;
        public string Password;

        public VidyoPortalUserServiceService(string url, string userName, string password)
        {
            Url = url;
            UserName = userName;
            Password = password;
        }

        private PortalDirectory Directory
        {
            get { return PortalDirectory.Current; }
        }

        private PortalUser Authenticate()
        {
            PortalUser user = Directory.FindPortalUser(UserName);
            if (user == null || user.Password != Password || !PortalDirectory.Same(user.Name, UserName))
            {
                throw new PortalFaultException("Wrong user name or password");
            }
            return user;
        }

        private PortalRoom Room(string roomId)
        {
            PortalRoom room = Directory.Rooms.FirstOrDefault(r => r.EntityID == roomId);
            if (room == null)
            {
                throw new PortalFaultException("Unknown room " + roomId);
            }
            return room;
        }

        private PortalRoom OwnRoom(PortalUser user, string roomId)
        {
            PortalRoom room = Room(roomId);
            if (!PortalDirectory.Same(room.Owner, user.Name))
            {
                throw new PortalFaultException("Not the owner of room " + roomId);
            }
            return room;
        }

        public string logIn()
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                string token = Guid.NewGuid().ToString("N");
                Directory.Tokens[token] = user.Name;
                return token;
            }
        }

        public void logOut()
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                foreach (string token in Directory.Tokens.Where(t => t.Value == user.Name).Select(t => t.Key).ToList())
                {
                    Directory.Tokens.Remove(token);
                }
            }
        }

        public Entity myAccount()
        {
            lock (Directory.Lock)
            {
                return Authenticate().ToEntity();
            }
        }

        public Entity[] search(SearchRequest request)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                string query = request.Query ?? string.Empty;
                if (request.Rooms)
                {
                    return Directory.Rooms.Where(r => Matches(query, r.Name, r.Name, r.Extension, null, request))
                        .Select(r => r.ToEntity(Directory, user.Name)).ToArray();
                }
                return Directory.Users.Where(u => (request.IncludeOffline || u.Presence != MemberStatus.Offline) && Matches(query, u.Name, u.DisplayName, u.Extension, u.Email, request))
                    .Select(u => u.ToEntity()).ToArray();
            }
        }

        private static bool Matches(string query, string name, string displayName, string extension, string email, SearchRequest request)
        {
            if (query.Length == 0)
            {
                return true;
            }
            if (request.MatchName && (Contains(name, query) || Contains(displayName, query)))
            {
                return true;
            }
            if (request.MatchEmail && Contains(email, query))
            {
                return true;
            }
            // The leading zeros of a number are the dialling prefix of an extension.
            string number = query.TrimStart('0');
            return request.MatchExtension && extension != null && number.Length > 0 && query.All(char.IsDigit) && extension.StartsWith(number);
        }

        private static bool Contains(string value, string query)
        {
            return value != null && value.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public Entity searchByEntityID(string entityID)
        {
            lock (Directory.Lock)
            {
                PortalUser caller = Authenticate();
                PortalUser user = Directory.Users.FirstOrDefault(u => u.EntityID == entityID);
                if (user != null)
                {
                    return user.ToEntity();
                }
                PortalRoom room = Directory.Rooms.FirstOrDefault(r => r.EntityID == entityID);
                if (room == null)
                {
                    throw new PortalFaultException("Unknown entity " + entityID);
                }
                return room.ToEntity(Directory, caller.Name);
            }
        }

        public void updatePassword(string newPassword)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                if (string.IsNullOrEmpty(newPassword))
                {
                    throw new PortalFaultException("Empty password");
                }
                user.Password = newPassword;
            }
        }

        public void directCall(string entityID)
        {
            lock (Directory.Lock)
            {
                PortalUser caller = Authenticate();
                PortalUser callee = Directory.Users.FirstOrDefault(u => u.EntityID == entityID);
                if (callee == null)
                {
                    throw new PortalFaultException("Unknown user " + entityID);
                }
                if (callee.Presence == MemberStatus.Offline)
                {
                    throw new PortalFaultException("User " + callee.Name + " is offline");
                }
            }
        }

        public void joinConference(string roomId, string pin)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                PortalRoom room = Room(roomId);
                bool owner = PortalDirectory.Same(room.Owner, user.Name);
                if (room.Locked && !owner)
                {
                    throw new PortalFaultException("Room " + room.Name + " is locked");
                }
                if (room.Pin.Length > 0 && !owner && room.Pin != pin)
                {
                    throw new PortalFaultException("Wrong PIN for room " + room.Name);
                }
                if (!room.Participants.Contains(user.Name))
                {
                    room.Participants.Add(user.Name);
                }
            }
        }

        public void leaveConference(string roomId)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                Room(roomId).Participants.Remove(user.Name);
            }
        }

        public void inviteToConference(string roomId, string invitee)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                Room(roomId);
                if (Directory.Users.FirstOrDefault(u => u.EntityID == invitee) == null && Directory.FindPortalUser(invitee) == null)
                {
                    throw new PortalFaultException("Unknown user " + invitee);
                }
            }
        }

        public ParticipantsResponse getParticipants(string roomId)
        {
            lock (Directory.Lock)
            {
                Authenticate();
                PortalRoom room = Room(roomId);
                return new ParticipantsResponse
                {
                    Participants = room.Participants.Select(n => Directory.FindPortalUser(n)).Where(u => u != null).Select(u => u.ToEntity()).ToArray(),
                    RecorderID = room.RecorderId
                };
            }
        }

        public Entity updateRoomPIN(string roomId, string pin)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                PortalRoom room = OwnRoom(user, roomId);
                if (pin.Length > 0 && !pin.All(char.IsDigit))
                {
                    throw new PortalFaultException("A PIN is made of digits");
                }
                room.Pin = pin;
                return room.ToEntity(Directory, user.Name);
            }
        }

        public Recorder[] getRecordingProfiles()
        {
            lock (Directory.Lock)
            {
                Authenticate();
                return Directory.Recorders.ToArray();
            }
        }

        public void startRecording(string roomId, string recorderId, bool webcast)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                PortalRoom room = OwnRoom(user, roomId);
                if (!Directory.Recorders.Any(r => r.id == recorderId))
                {
                    throw new PortalFaultException("Unknown recorder " + recorderId);
                }
                room.RecorderId = int.Parse(recorderId);
                room.RecordingStarted = DateTime.Now;
            }
        }

        public void stopRecording(string roomId)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                PortalRoom room = OwnRoom(user, roomId);
                if (room.RecorderId < 0)
                {
                    throw new PortalFaultException("Room " + room.Name + " is not being recorded");
                }
                room.RecorderId = -1;
                int id = Directory.Records.Count == 0 ? 1 : Directory.Records.Max(r => r.Id) + 1;
                Uri address = new Uri(Url);
                Directory.Records.Add(new PortalRecord
                {
                    Id = id,
                    Owner = user.Name,
                    Name = room.Name + " " + room.RecordingStarted.ToString("yyyy-MM-dd HH:mm"),
                    Time = room.RecordingStarted,
                    Link = address.Scheme + "://" + address.Authority + "/replay/" + id + ".mp4"
                });
            }
        }

        public WebcastResponse createWebcastURL(string roomId)
        {
            lock (Directory.Lock)
            {
                PortalUser user = Authenticate();
                PortalRoom room = OwnRoom(user, roomId);
                Uri address = new Uri(Url);
                room.WebcastUrl = address.Scheme + "://" + address.Authority + "/replay/webcast.html?key=" + room.EntityID;
                return new WebcastResponse { WebcastURL = room.WebcastUrl, HasPIN = room.Pin.Length > 0 };
            }
        }
    }
}
