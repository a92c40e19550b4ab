namespace Minolor.Business.Handlers
{
    public class RoomErrorHandler
    {
        private static readonly RoomErrorHandler instance = new RoomErrorHandler();

        public static RoomErrorHandler Instance()
        {
            return instance;
        }

        /// <summary>
        /// Tells the user that the room could not be reached again; an empty message shows the
        /// standard text.
        /// </summary>
        public void RaiseRoomErrorForm(string message)
        {
            MessageForm.ShowMessage(string.IsNullOrEmpty(message) ? Program.Lang("ReconnectFailed") : message);
        }
    }
}
