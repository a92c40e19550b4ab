using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Minolor.Infrastructure.Enums;

namespace MinolorClient.Participant
{
    /// <summary>
    /// Keeps the list of the conference's participants with their permissions and devices, and
    /// raises RebuildListEventHandler with the sorted list on a thread-pool thread.
    /// </summary>
    public class ConferenceParticipantManager
    {
        private readonly VidyoClientAPI.VidyoClientAPI api;
        private readonly string applicationPath;
        private readonly List<ConferenceParticipant> participants = new List<ConferenceParticipant>();
        private bool requesting = true;

        public event EventHandler<ParticipantListChangedEventArgs> RebuildListEventHandler;

        public ConferenceParticipantManager(VidyoClientAPI.VidyoClientAPI api, string applicationPath)
        {
            this.api = api;
            this.applicationPath = applicationPath;
        }

        /// <summary>
        /// Takes displayNames as the participants now in the conference and raises the sorted
        /// list.
        /// </summary>
        public void RebuildParticipantList(List<string> displayNames, List<SortParticipant> sortOrder)
        {
            lock (participants)
            {
                requesting = true;
                Update(displayNames);
            }
            RebuildAndSortList(sortOrder);
        }

        /// <summary>
        /// Raises the list sorted by each key of sortOrder in turn. With HandRise, the participants
        /// who wait for the floor (no audio permission) come first.
        /// </summary>
        public void RebuildAndSortList(List<SortParticipant> sortOrder)
        {
            List<ConferenceParticipant> list;
            lock (participants)
            {
                if (!requesting)
                {
                    return;
                }
                IEnumerable<ConferenceParticipant> sorted = participants;
                foreach (SortParticipant key in Enumerable.Reverse(sortOrder))
                {
                    sorted = key == SortParticipant.HandRise
                        ? sorted.OrderBy(p => p.Permissions.Contains(ParticipantPermission.Audio))
                        : sorted.OrderBy(p => p.DisplayName, StringComparer.CurrentCultureIgnoreCase);
                }
                list = sorted.ToList();
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                EventHandler<ParticipantListChangedEventArgs> handler = RebuildListEventHandler;
                if (handler != null)
                {
                    handler(this, new ParticipantListChangedEventArgs { Participants = list });
                }
            });
        }

        /// <summary>
        /// The conference ended: forgets the participants and raises no list until the next
        /// RebuildParticipantList.
        /// </summary>
        public void StopRequestingVirtualParticipants()
        {
            lock (participants)
            {
                requesting = false;
                participants.Clear();
            }
        }

        /// <summary>
        /// Takes displayNames as the participants now in the conference, without raising the list.
        /// </summary>
        public void FillParticipantDevicesWithRole(string[] displayNames)
        {
            lock (participants)
            {
                Update(displayNames);
            }
        }

        /// <summary>
        /// A permission the moderator gave or took.
        /// </summary>
        public void SetPermission(string displayName, ParticipantPermission permission, bool value)
        {
            ChangePermission(displayName, permission, value);
        }

        /// <summary>
        /// A device the participant turned on or off.
        /// </summary>
        public void ChangePermission(string displayName, ParticipantPermission permission, bool value)
        {
            lock (participants)
            {
                ConferenceParticipant participant = Find(displayName);
                if (participant == null)
                {
                    return;
                }
                if (value)
                {
                    participant.Permissions.Add(permission);
                }
                else
                {
                    participant.Permissions.Remove(permission);
                }
            }
        }

        public void UpdateLastSeen(string displayName)
        {
            lock (participants)
            {
                ConferenceParticipant participant = Find(displayName);
                if (participant != null)
                {
                    participant.LastSeen = DateTime.Now;
                }
            }
        }

        private ConferenceParticipant Find(string displayName)
        {
            return participants.FirstOrDefault(p => p.DisplayName == displayName);
        }

        private void Update(IEnumerable<string> displayNames)
        {
            List<string> names = displayNames.ToList();
            participants.RemoveAll(p => !names.Contains(p.DisplayName));
            foreach (string name in names)
            {
                if (Find(name) == null)
                {
                    participants.Add(new ConferenceParticipant { DisplayName = name, LastSeen = DateTime.Now });
                }
            }
        }
    }
}
