using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Minolor.Infrastructure.Threads;
using MinolorClient.CustomException;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// Moderator control of a conference, and through ControlConferenceManager the portal calls on
    /// a room. The hooks are raised on a worker thread.
    /// </summary>
    public class ControlConference
    {
        public delegate void GetParticipantsReady(List<Entity> list, TimeSpan time, int recorderID);

        protected readonly MinolorClientClass client;

        public ControlConference(MinolorClientClass client)
        {
            this.client = client;
        }

        public virtual void onAllowedToTalk(string DisplayName)
        {
        }

        protected virtual void OnMuteAllSuccessfull()
        {
        }

        protected virtual void OnMuteSuccessfull()
        {
        }

        /// <summary>
        /// The portal calls on a room. Each runs on a worker thread and reports to the client's
        /// RoomControl or to the callback it is given; a call the portal refuses, or made
        /// while signed out, reports nothing.
        /// </summary>
        public static class ControlConferenceManager
        {
            public static string GetRoomID(Entity room)
            {
                return room.entityID;
            }

            /// <summary>
            /// The room's PIN as its owner sees it, without the extension prefix the portal puts
            /// before a PIN; empty for a room without a PIN or of another owner.
            /// </summary>
            public static string RemoveSystemPrefixesFromName(Entity room)
            {
                return room.roomPIN ?? string.Empty;
            }

            /// <summary>
            /// Only the owner of a room can change its PIN.
            /// </summary>
            public static bool IsUpdateExtNumberAllowed(Entity room)
            {
                return room.roomPIN != null;
            }

            /// <summary>
            /// The recording and webcast settings apply to a room that has a link to share.
            /// </summary>
            public static bool HasSettingsOverride(Entity room)
            {
                return room.IsValidLink();
            }

            public static void GetRecorders(ControlConference cc, RoomControl.RecordProfileReady callback)
            {
                Run(cc.client, portal => callback(portal.getRecordingProfiles()));
            }

            /// <summary>
            /// Tells the client's RoomControl that the room is being recorded, when it is.
            /// </summary>
            public static void CheckIfRecordingIsRein(ControlConference cc, string roomId)
            {
                Run(cc.client, portal =>
                {
                    if (portal.getParticipants(roomId).RecorderID > -1)
                    {
                        cc.client.roomControl.OnRecordStarted();
                    }
                });
            }

            /// <summary>
            /// Sets the room's PIN; an empty one removes it.
            /// </summary>
            public static void UpdateRoomName(ControlConference cc, string roomId, string name)
            {
                Run(cc.client, portal =>
                {
                    portal.updateRoomPIN(roomId, name);
                    cc.client.roomControl.RaiseRoomControlResult();
                });
            }

            /// <summary>
            /// Reads the room's settings again from the portal.
            /// </summary>
            public static void UpdateSettingsOverride(ControlConference cc, string roomId)
            {
                Run(cc.client, portal =>
                {
                    portal.searchByEntityID(roomId);
                    cc.client.roomControl.RaiseRoomControlResult();
                });
            }

            public static void StartRoomRecording(ControlConference cc, string roomId, string recorderId, bool webcast)
            {
                Run(cc.client, portal =>
                {
                    portal.startRecording(roomId, recorderId, webcast);
                    cc.client.roomControl.OnRecordStarted();
                });
            }

            public static void StopRoomRecording(ControlConference cc, string roomId)
            {
                Run(cc.client, portal =>
                {
                    portal.stopRecording(roomId);
                    cc.client.roomControl.OnRecordStoped();
                });
            }

            /// <summary>
            /// Records the room with the portal's first recording profile.
            /// </summary>
            public static void StartRecording(ControlConference cc, string roomId)
            {
                Run(cc.client, portal =>
                {
                    portal.startRecording(roomId, portal.getRecordingProfiles()[0].id, false);
                    cc.client.roomControl.OnRecordStarted();
                });
            }

            public static void StopRecording(ControlConference cc, string roomId)
            {
                StopRoomRecording(cc, roomId);
            }

            public static void StopAllRoomRecordings(ControlConference cc, string roomId)
            {
                Address(cc.client);
                StopRoomRecording(cc, roomId);
            }

            public static void SendWebcastURL(ControlConference cc, string roomId)
            {
                Address(cc.client);
                Run(cc.client, portal =>
                {
                    WebcastResponse webcast = portal.createWebcastURL(roomId);
                    cc.client.roomControl.OnWebcastReady(webcast.WebcastURL, webcast.HasPIN);
                });
            }

            public static void GetParticipants(RoomControl rc, string roomId, GetParticipantsReady callback, ParticipantsRequest request)
            {
                Run(rc.client, portal =>
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    ParticipantsResponse response = portal.getParticipants(roomId);
                    callback(response.Participants.ToList(), watch.Elapsed, response.RecorderID);
                });
            }

            /// <summary>
            /// The address of the client's portal session; InvalidUrlException when there is none
            /// that can be used.
            /// </summary>
            private static Uri Address(MinolorClientClass client)
            {
                VidyoPortalUserServiceService portal = client.PortalService;
                Uri address;
                if (portal == null || !Uri.TryCreate(portal.Url, UriKind.Absolute, out address) || (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
                {
                    throw new InvalidUrlException(portal == null ? "Not signed in" : portal.Url);
                }
                return address;
            }

            private static void Run(MinolorClientClass client, Action<VidyoPortalUserServiceService> call)
            {
                VidyoPortalUserServiceService portal = client.PortalService;
                if (portal == null)
                {
                    return;
                }
                ThreadManager.NewThreadStart(delegate()
                {
                    try
                    {
                        call(portal);
                    }
                    catch (PortalFaultException)
                    {
                    }
                });
            }
        }
    }
}
