namespace Minolor
{
    /// <summary>
    /// The control commands that travel as chat messages between the participants' programs.
    /// A command with a value is the command followed by ':' and the value (for example "Hand:True").
    /// </summary>
    internal static class ChatCommands
    {
        public const string AllowRecord = "AllowRecord";
        public const string AllowShare = "AllowShare";
        public const string CloseConference = "CloseConference";
        public const string DenyRecord = "DenyRecord";
        public const string DisableVideo = "DisableVideo";
        public const string EnableVideo = "EnableVideo";
        public const string Hand = "Hand";
        public const string JoinRequest = "JoinRequest";
        public const string JoinRequestCanceled = "JoinRequestCanceled";
        public const string LectureMode = "LectureMode";
        public const string MuteAudio = "MuteAudio";
        public const string Permissions = "Permissions";
        public const string StopShare = "StopShare";
        public const string UnmuteAudio = "UnmuteAudio";
        public const string VoteAnswer = "VoteAnswer";
        public const string VoteCount = "VoteCount";
        public const string VoteResult = "VoteResult";
        public const string VoteStart = "VoteStart";
    }
}
