using System.Net;

namespace Minolor
{
    /// <summary>
    /// The options of the options page that the program keeps while it runs: the address searched
    /// for public rooms and the display choices.
    /// </summary>
    public static class Global
    {
        public static string PublicRoomSearchTarget { get; set; }

        public static bool ShowWebcamLabels { get; set; }

        public static bool ShowWebcamQualityInfo { get; set; }

        public static bool MailToLaunch { get; set; }

        /// <summary>
        /// The text with its XML character references (&amp;amp;, &amp;lt; ...) replaced by the characters.
        /// </summary>
        public static string DeXmlfy(string text)
        {
            return WebUtility.HtmlDecode(text);
        }
    }
}
