namespace Minolor.Infrastructure.Log
{
    public enum LogType
    {
        Info,
        Warning,
        Error,
        CriticalError,
        // Names the other versions use; an alias names the same value.
        DEBUG,
        Alert,
        BUTTON,
        DIALOG,
        Delicate,
        Method,
        None,
        Trace,
        ERROR = Error,
        INFO = Info,
        WARN = Warning,
        Warn = Warning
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
        DB,
        // Names the other versions use; an alias names the same value.
        AUTO_UPDATER,
        BugReport,
        Call,
        Chat,
        Conference,
        ConferenceCustomForm,
        ConferenceForm,
        CustomForm,
        FrmReconnect,
        LoginPage,
        MEDIAEVENT,
        Presenter,
        Program,
        SignIn,
        THE_CONFERENCE_INFOFORM,
        ZipCompress,
        Client = MinolorClient,
        GUI_LIBRARY = GUI,
        Vidyo = VidyoDLL,
        VidyoClientAPI = VidyoDLL
    }

    public enum LoggedFor
    {
        Programmer,
        Maintainer,
        // Names the other versions use; an alias names the same value.
        Administrator,
        All,
        AppMgmt,
        Auditor,
        Both,
        CONFERENCE,
        ConferenceForm,
        LoggedOnly,
        Server,
        Support,
        User,
        USER = User,
        Developer = Programmer,
        DEBUG = Programmer,
        Debuging = Programmer,
        DEBUGGING_AND_TROUBLESHOOTING = Programmer
    }
}
