using MinolorClient.VidyoPortalUserService;

namespace MinolorClient
{
    /// <summary>
    /// Receives the results of the room calls that ControlConference.ControlConferenceManager
    /// makes: room settings, webcast link and recording. The hooks are raised on a worker thread.
    /// </summary>
    public class RoomControl
    {
        public delegate void RecordProfileReady(Recorder[] recorders);

        protected internal readonly MinolorClientClass client;

        public RoomControl(MinolorClientClass client)
        {
            this.client = client;
            // The first one made receives the room results; a later one (made only to pass its
            // client along) does not take them over.
            if (client.roomControl == null)
                client.roomControl = this;
        }

        internal void RaiseRoomControlResult()
        {
            roomControlResult();
        }

        protected virtual void roomControlResult()
        {
        }

        public virtual void OnWebcastReady(string url, bool hasPIN)
        {
        }

        public virtual void OnRecordStarted()
        {
        }

        public virtual void OnRecordStoped()
        {
        }
    }
}
