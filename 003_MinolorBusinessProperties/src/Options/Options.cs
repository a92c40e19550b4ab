namespace Minolor.Business.Options
{
    /// <summary>
    /// Keys of the options that OptionManager keeps in the local database.
    /// </summary>
    public enum Options
    {
        AUTO_JOIN,
        AutoLogin,
        ChatSound,
        EnableMeetingRecording,
        FailedSignInCount,
        IMAGE_SOURCE,
        MaxParticipants,
        Password,
        PortalAddress,
        PublicRecordFolder,
        RecordFolder,
        RecordName,
        ReplayApiUrl,
        SignInLockTime,
        UserName,
        // The names LoginPage gives the same options.
        COMPANYCPN = PortalAddress,
        CORPORATENAME = UserName,
        PASSWORD = Password,
        LASTLOGINDATE = SignInLockTime
    }
}
