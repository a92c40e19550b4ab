using System;
using System.Collections.Generic;
using Minolor.Infrastructure.Enums;

namespace MinolorClient.Participant
{
    /// <summary>
    /// A participant of the conference, with the permissions the moderator gave and the devices
    /// the participant turned on.
    /// </summary>
    public class ConferenceParticipant
    {
        public string DisplayName { get; set; }

        /// <summary>
        /// The permissions and devices that are on.
        /// </summary>
        public HashSet<ParticipantPermission> Permissions { get; } = new HashSet<ParticipantPermission>();

        /// <summary>
        /// When the participant's client last reported itself.
        /// </summary>
        public DateTime LastSeen { get; set; }
    }

    public class ParticipantListChangedEventArgs : System.EventArgs
    {
        public List<ConferenceParticipant> Participants { get; set; }
    }

    public enum SortParticipant
    {
        DisplayName,
        HandRise
    }
}
