namespace Minolor
{
    using System.Collections.Generic;

    /// <summary>
    /// Names of the participants in the current room, in the order they joined.
    /// </summary>
    internal class RoomParticipantList
    {
        public static readonly RoomParticipantList Instance = new RoomParticipantList();

        private readonly List<string> names = new List<string>();

        public void AddParticipant(string name)
        {
            names.Add(name);
        }

        public void RemoveParticipant(string name)
        {
            names.Remove(name);
        }
    }
}
