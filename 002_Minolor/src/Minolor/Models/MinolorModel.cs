namespace Minolor.Models
{
    /// <summary>
    /// Sign-in state that the session manager records when the account is ready or signed out.
    /// </summary>
    internal static class MinolorModel
    {
        public static string PortalAddress;
        public static bool IsSigningIn;
        public static bool IsGuest;
    }
}
