namespace MinolorClient
{
    /// <summary>
    /// Instant messages of the conference, carried by the engine's group and private chat.
    /// </summary>
    public class IMManager
    {
        protected readonly MinolorClientClass client;
        protected readonly VidyoClientAPI.VidyoClientAPI api;

        protected IMManager()
        {
        }

        public IMManager(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
            this.api = api;
        }
    }
}
