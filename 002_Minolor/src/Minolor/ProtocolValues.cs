namespace Minolor
{
    /// <summary>
    /// The yes/no values of the chat commands and the stored options.
    /// </summary>
    internal static class ProtocolValues
    {
        public const string True = "True";
        public const string False = "False";
    }
}
