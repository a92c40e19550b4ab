namespace Minolor
{
    using MinolorClient;

    /// <summary>
    /// Recent-calls manager of the program (Program.recentCallsManager), made on the client.
    /// </summary>
    public class GUIRecentCallsManager
    {
        private readonly MinolorClientClass client;

        public GUIRecentCallsManager(MinolorClientClass client)
        {
            this.client = client;
        }
    }
}
