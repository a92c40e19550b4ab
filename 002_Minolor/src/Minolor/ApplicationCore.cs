namespace Minolor
{
    public static class ApplicationCore
    {
        /// <summary>
        /// When set, hiding the conference window also closes the floating window.
        /// </summary>
        public static bool CloseFloatingOnHide { get; set; }
    }
}
