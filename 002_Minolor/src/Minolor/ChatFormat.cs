namespace Minolor
{
    /// <summary>
    /// Pieces of a chat line's heading: "name (To: Everyone)".
    /// </summary>
    internal static class ChatFormat
    {
        public const string Open = " (";
        public const string Separator = ": ";
        public const string Close = ")";
        public const string Space = " ";
    }
}
