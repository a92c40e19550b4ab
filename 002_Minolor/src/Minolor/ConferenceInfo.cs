namespace Minolor
{
    public static class ConferenceInfo
    {
        /// <summary>
        /// Separates two fields written on one line.
        /// </summary>
        public const string ITEM_SEPERATOR = "  |  ";
    }
}
