namespace Minolor
{
    /// <summary>
    /// Names that mark a form so that only one of it is open.
    /// </summary>
    internal static class FormNames
    {
        public const string DeviceWarning = "DeviceWarning";
    }
}
