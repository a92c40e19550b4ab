// Stand-in for the conferencing portal's user web service (VidyoPortalUserService): the Entity data
// type its search, myAccount and getParticipants replies carry, with every spelling the program reads.
using System;

namespace MinolorClient.VidyoPortalUserService
{
    public class Entity
    {
        public string entityID;
        public string name;
        public string displayName;
        public string extension;
        public string EmailAddress;
        public string owner;
        public string ownerName;
        public string roomURL;
        public string roomPIN;
        public int maxUserCount;
        public bool IsVendor;
        public UserType UserType;
        public MemberStatus memberStatus;
        public PresenceState Presence_State;
        public RoomStatus id;
        public RoomStatus roomStatus;
        public RoomStatus GroupPresence_User_Personal_Status;
        public EntityExtension extensionObject;
        public SipDialEntityURI SipDialEntityURIinfo;

        public string ID { get { return entityID; } set { entityID = value; } }
        public string UserID { get { return entityID; } set { entityID = value; } }
        public string UserId { get { return entityID; } set { entityID = value; } }
        public string UserName { get { return name; } set { name = value; } }
        public string DisplayName { get { return displayName; } set { displayName = value; } }
        public MemberStatus MemberStatus { get { return memberStatus; } set { memberStatus = value; } }
        public MemberStatus status { get { return memberStatus; } set { memberStatus = value; } }
        public bool IsOnline { get { return memberStatus == MemberStatus.Online; } }

        public bool IsValidLink()
        {
            Uri uri;
            return Uri.TryCreate(roomURL, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }

    public class EntityExtension
    {
        public bool isPin;
        public bool isDydamicPin;
    }

    public class SipDialEntityURI
    {
        public bool Volume_Up;
        public bool Volume_Down;
    }

    public enum MemberStatus
    {
        None,
        Online,
        Busy,
        Offline,
        Available = Online,
        ONLINE = Online,
        DND = Busy,
        AWAY = 4
    }

    public enum PresenceState
    {
        OFFLINE,
        ONLINE,
        BUSY,
        AWAY
    }

    public enum RoomStatus
    {
        Free,
        InConference,
        OccupiedScheduled,
        Locked,
        Unlocked,
        Disconnected,
        InContact,
        Connected
    }

    public enum UserType
    {
        User,
        Room,
        Legacy
    }

    public enum ParticipantsRequest
    {
        Default
    }

    public class Recorder
    {
        public string id;
        public string name;
    }
}
