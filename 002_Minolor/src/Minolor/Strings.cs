namespace Minolor
{
    /// <summary>
    /// Text helper of the network test dialog.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// The format with its parameter {0} replaced by the text in upper case.
        /// </summary>
        public static string FormatUpperCase(string format, string text)
        {
            return string.Format(format, text.ToUpper());
        }
    }
}
