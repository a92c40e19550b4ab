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
        UserName
    }
}
