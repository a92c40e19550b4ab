using System.Net;

namespace Minolor
{
    /// <summary>
    /// The options of the options page: the address searched for public rooms, kept while the program
    /// runs, and the display choices, kept in the options table of the local database.
    /// </summary>
    public static class Global
    {
        public static string PublicRoomSearchTarget { get; set; }

        public static bool ShowWebcamLabels
        {
            get { return Program.optionTableManager.GetOptions("ShowWebcamLabels") == bool.TrueString; }
            set { Program.optionTableManager.SetOptions("ShowWebcamLabels", value.ToString()); }
        }

        public static bool ShowWebcamQualityInfo
        {
            get { return Program.optionTableManager.GetOptions("ShowWebcamQualityInfo") == bool.TrueString; }
            set { Program.optionTableManager.SetOptions("ShowWebcamQualityInfo", value.ToString()); }
        }

        public static bool MailToLaunch
        {
            get { return Program.optionTableManager.GetOptions("MailToLaunch") == bool.TrueString; }
            set { Program.optionTableManager.SetOptions("MailToLaunch", value.ToString()); }
        }

        /// <summary>
        /// The text with its XML character references (&amp;amp;, &amp;lt; ...) replaced by the characters.
        /// </summary>
        public static string DeXmlfy(string text)
        {
            return WebUtility.HtmlDecode(text);
        }
    }
}
