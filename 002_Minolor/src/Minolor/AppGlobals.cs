using System.Configuration;

namespace Minolor
{
    /// <summary>
    /// Values of the version page: the terms address of the appSettings (TermsUrl, null when
    /// missing), and whether this is known to be the latest version (never: the update check
    /// runs when asked).
    /// </summary>
    public static class AppGlobals
    {
        public static string TermsUrl
        {
            get { return ConfigurationManager.AppSettings["TermsUrl"]; }
        }

        public static bool IsLatestVersion
        {
            get { return false; }
        }
    }
}
