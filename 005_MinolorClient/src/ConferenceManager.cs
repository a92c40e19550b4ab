/*
 * Holds the client and the engine API that a conference is managed through.
 */
namespace MinolorClient
{
    /// <summary>
    /// The conference the engine is in.
    /// </summary>
    public class ConferenceManager
    {
        private readonly MinolorClientClass client;
        private readonly VidyoClientAPI.VidyoClientAPI api;

        public ConferenceManager(MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api)
        {
            this.client = client;
            this.api = api;
        }

        /// <summary>
        /// Swaps the arguments and delegates, so either order fills the same fields.
        /// </summary>
        public ConferenceManager(VidyoClientAPI.VidyoClientAPI api, MinolorClientClass client) : this(client, api)
        {
        }
    }
}
