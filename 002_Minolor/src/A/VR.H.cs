namespace A
{
    using MinolorClient;
    
    /// <summary>
    /// Uses IMManager as is, adding nothing.
    /// </summary>
    internal class LE : IMManager
    {
        public LE(MinolorClient.MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api) : base(client, api)
        {
        }

    }
}
