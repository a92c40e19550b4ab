namespace MinolorClient.EventArgs
{
    /// <summary>
    /// Tells that a participant's video stream stopped arriving.
    /// </summary>
    public class NoVideoStreamActionEventArgs : System.EventArgs
    {
    }
}
