namespace Minolor
{
    /// <summary>
    /// Checks the credentials of a finished sign-in before the home page opens.
    /// </summary>
    internal static class LoginValidator
    {
        /// <summary>
        /// A sign-in without a password (nothing was typed) is sent back to the login page.
        /// </summary>
        public static bool IsValid(string password)
        {
            return !string.IsNullOrEmpty(password);
        }
    }
}
