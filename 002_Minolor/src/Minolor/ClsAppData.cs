namespace Minolor
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Application data of the bug report form that has no other home.
    /// </summary>
    internal static class ClsAppData
    {
        /// <summary>
        /// A phone number: digits, with an optional leading plus.
        /// </summary>
        public static readonly Regex PhoneNumberRegex = new Regex(@"^\+?[0-9]+$");
    }
}
