/*
 * Holds the fixed English texts of the log entries as compile-time constants. Most are whole
 * sentences, while a few are fragments (prefixes, suffixes and one format string) that read as a
 * sentence only once joined with a value.
 */
namespace Minolor
{
    /// <summary>
    /// Texts of the engine wrapper's log entries.
    /// </summary>
    internal static class LogMessages
    {
        public const string AllowRecordReceived = "Allow record received.";
        public const string AllowShareReceived = "Allow share received.";
        public const string CloseConferenceReceived = "Close conference received.";
        public const string DenyRecordReceived = "Deny record received.";
        public const string DiagnosticReceived = "Diagnostic request received.";
        public const string DisableVideoReceived = "Disable video received.";
        public const string EnableVideoReceived = "Enable video received.";
        public const string EndWarningReceived = "Conference end warning received.";
        /// <summary>
        /// A composite format string whose {0} takes the count, so string.Format with 3 gives
        /// "Failed sign-in attempts: 3".
        /// </summary>
        public const string FailedSignInCount = "Failed sign-in attempts: {0}";
        public const string HandReceived = "Hand status received.";
        public const string JoinRequestCanceledReceived = "Join request canceled received.";
        public const string JoinRequestReceived = "Join request received.";
        public const string LectureModeReceived = "Lecture mode received.";
        public const string MuteAudioReceived = "Mute audio received.";
        /// <summary>
        /// Ends in a space with no closing period; ParticipantSuffix holds a lone period that can
        /// follow the name.
        /// </summary>
        public const string ParticipantJoinedPrefix = "Participant joined: ";
        public const string ParticipantLeftPrefix = "Participant left: ";
        public const string ParticipantSuffix = ".";
        public const string PermissionsReceived = "Permissions received.";
        public const string PermissionsValue = "Permissions: ";
        /// <summary>
        /// Begins with a comma and a space, so it can follow an error text, as in "Signed out,
        /// error: X, cause: Y".
        /// </summary>
        public const string SignedOutCause = ", cause: ";
        public const string SignedOutError = "Signed out, error: ";
        public const string StopShareReceived = "Stop share received.";
        public const string UnmuteAudioReceived = "Unmute audio received.";
        public const string VoteAnswerReceived = "Vote answer received.";
        public const string VoteCountReceived = "Vote count received.";
        public const string VoteOptions = " options.";
        /// <summary>
        /// Ends in a space; followed by a count and VoteOptions, it reads as "Vote received with 3
        /// options."
        /// </summary>
        public const string VoteReceived = "Vote received with ";
        public const string VoteResultReceived = "Vote result received: ";
    }
}
