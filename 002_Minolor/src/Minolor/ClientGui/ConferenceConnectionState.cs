namespace MinolorClient.Page
{
    /// <summary>
    /// The connection of the running conference as the conference window sees it.
    /// </summary>
    public enum ConferenceConnectionState
    {
        Connected,
        Reconnecting
    }
}
