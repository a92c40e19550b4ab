using System.Globalization;
using System.IO;

namespace Minolor
{
    /// <summary>
    /// Constants of the version page.
    /// </summary>
    public static class Literals
    {
        /// <summary>
        /// The appSettings key of the portal address.
        /// </summary>
        public const string MINOLOR_PRODUCTION_URL = "MINOLOR_PRODUCTION_URL";

        /// <summary>
        /// The place of the parameter in the texts of the version page.
        /// </summary>
        public const string VERSION_NUMBER = "{0}";

        public const string HTTP_START = "http";

        public const string FONT_NAME = "Tahoma";

        public const string DEFAULT_TERMS_URL = "http://localhost/terms";

        /// <summary>
        /// The date of this build: the last write time of the program file, as yyyy-MM-dd.
        /// </summary>
        public static readonly string VERSION_DATE = File.GetLastWriteTime(typeof(Literals).Assembly.Location).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
