namespace Minolor
{
    public static class ApplicationInstance
    {
        /// <summary>
        /// The roll call offers its Print and Save buttons, so its list is kept (and its
        /// durations refreshed) until the user clears it.
        /// </summary>
        public static bool CanShowPrintAndSaveButtons()
        {
            return true;
        }
    }
}
