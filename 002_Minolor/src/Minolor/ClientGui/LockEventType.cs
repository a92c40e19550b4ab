namespace MinolorClient.Page
{
    /// <summary>
    /// Whether the meeting page is held on the running conference (Locked); None when it is free.
    /// </summary>
    public enum LockEventType
    {
        None,
        Locked,
        Unlocked
    }
}
