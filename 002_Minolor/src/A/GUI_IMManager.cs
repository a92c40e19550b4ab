/*
 * Passes the client and engine API unchanged to IMManager and adds no members.
 */
namespace A
{
    using MinolorClient;
    
    internal class GUI_IMManager : IMManager
    {
        public GUI_IMManager(MinolorClient.MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api) : base(client, api)
        {
        }

    }
}
