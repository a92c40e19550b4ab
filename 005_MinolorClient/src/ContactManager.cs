namespace MinolorClient
{
    /// <summary>
    /// The user's contacts on the portal.
    /// </summary>
    public class ContactManager
    {
        private readonly MinolorClientClass client;

        public ContactManager(MinolorClientClass client)
        {
            this.client = client;
        }
    }
}
