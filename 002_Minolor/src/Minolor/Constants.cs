namespace Minolor
{
    /// <summary>
    /// Numbers and separators the roll call printout and file are laid out with.
    /// </summary>
    public static class Constants
    {
        public const int Zero = 0;

        public const int NumberOne = 1;

        /// <summary>
        /// Space in pixels between a printed title and the table.
        /// </summary>
        public const int Gap = 5;

        /// <summary>
        /// Space in pixels added to a printed row or header height.
        /// </summary>
        public const int DoubleGap = 10;

        /// <summary>
        /// Two digits for each part of a duration, e.g. 00:01:05.
        /// </summary>
        public const string NumberSecondsDigits = "00";

        public const string TimeSpanSeparator = ":";

        /// <summary>
        /// Separates the cells of a row in the saved roll call file.
        /// </summary>
        public const string DoubleLine = " || ";

        public const string HtmlNewLine = "<br/>";
    }
}
