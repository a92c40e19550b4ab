namespace MinolorClient.ConnectionControler
{
    /// <summary>
    /// Sends the portal the user's leave of a conference.
    /// </summary>
    public class SendLeaveConferenceAgent
    {
    }
}
