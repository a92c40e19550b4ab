namespace Minolor
{
    /// <summary>
    /// Size limits of the log window.
    /// </summary>
    internal static class _COMMON_SIZES
    {
        /// <summary>
        /// Rows the log window keeps before it drops the oldest.
        /// </summary>
        public const int STRINGS_LENGTH = 1000;
    }
}
