namespace Minolor.Infrastructure.Log
{
    public enum LogType
    {
        Info,
        Warning,
        Error,
        CriticalError
    }
    /// <summary>
    /// The trailing comments are the short tags for the senders they follow.
    /// </summary>
    public enum LogSender
    {
        VidyoDLL,// Vidyo
        VidyoPortal,// VP
        MinolorClient,
        GUI,
        MinolorWebService,
        VBS,
        RabbitMQ,// RMQ
        TCPIP,
        Business,
        DB
    }

    public enum LoggedFor
    {
        Programmer,
        Maintainer
    }
}
