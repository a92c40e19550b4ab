namespace Minolor
{
    /// <summary>
    /// Sign-in rules: after this many failed attempts in a row the sign-in is locked for a while.
    /// </summary>
    internal static class LoginPolicy
    {
        public const int MaxFailedAttempts = 5;
    }
}
