namespace Minolor
{
    /// <summary>
    /// Fills the parameter of the texts of the version page.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Puts the value in place of the parameter {0}.
        /// </summary>
        public static string ReplaceParametersInString(string text, string value)
        {
            return text.Replace(Literals.VERSION_NUMBER, value);
        }

        /// <summary>
        /// Puts the value in place of the key, or appends it when the text has no key.
        /// </summary>
        public static string AppendParamsInString(string text, string key, string value)
        {
            return text.Contains(key) ? text.Replace(key, value) : text + " " + value;
        }
    }
}
