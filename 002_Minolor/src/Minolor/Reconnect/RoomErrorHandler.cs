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
        /// Tells the user, on the main window's thread, that the room could not be joined again.
        /// An empty message shows the general text.
        /// </summary>
        public void RaiseRoomErrorForm(string message)
        {
            string text = string.IsNullOrEmpty(message) ? Program.Lang("ReconnectFailed") : message;
            Program.Invoke(Program.mainForm, delegate { MessageForm.ShowMessage(text); });
        }
    }
}
