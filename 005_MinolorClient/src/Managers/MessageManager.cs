/*
 * A single shared instance serves fixed English log texts; the properties keep no state and return
 * the same literal on every read.
 */
namespace MinolorClient.Managers
{
    /// <summary>
    /// The texts of the meeting page's log entries.
    /// </summary>
    public class MessageManager
    {
        /// <summary>
        /// Built during type initialisation, so GetInstance needs no lock and never returns null.
        /// </summary>
        private static readonly MessageManager instance = new MessageManager();

        public static MessageManager GetInstance()
        {
            return instance;
        }

        public string RefreshRoomsListMessageLog
        {
            get { return "Refreshing the rooms list."; }
        }

        public string RefreshCurrentRoomMessageLog
        {
            get { return "Refreshing the current room."; }
        }

        public string ConnectToEventMessageLog
        {
            get { return "Connecting to the event."; }
        }

        public string ExitFromExternalEventLog
        {
            get { return "Leaving the external event."; }
        }
    }
}
