using System;
using System.Globalization;
using System.Windows.Forms;

namespace Minolor
{
    /// <summary>
    /// Version number and dates of the version page.
    /// </summary>
    public static class LocalizationUtils
    {
        public static string GetVersionNumber()
        {
            return Application.ProductVersion;
        }

        /// <summary>
        /// Reads a yyyy-MM-dd date.
        /// </summary>
        public static DateTime ParseLocalizedDateValue(string value)
        {
            return DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The date written the way of the current culture.
        /// </summary>
        public static string ConvertDateToLocal(ref DateTime date)
        {
            return date.ToShortDateString();
        }
    }
}
