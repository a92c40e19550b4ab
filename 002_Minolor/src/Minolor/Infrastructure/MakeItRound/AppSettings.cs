using System.Configuration;
using System.IO;
using System.Drawing;

namespace Minolor.Infrastructure.MakeItRound
{
    /// <summary>
    /// Values of the appSettings of App.config: PlusColor (an HTML colour that replaces the
    /// colour scheme of the buttons; none when missing) and BugReportEnabled (false only when set
    /// to false), and the file of the local database in the data folder.
    /// </summary>
    public static class AppSettings
    {
        public static Color PlusColor
        {
            get
            {
                string value = ConfigurationManager.AppSettings["PlusColor"];
                return string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
            }
        }

        public static bool BugReportEnabled
        {
            get
            {
                return ConfigurationManager.AppSettings["BugReportEnabled"] != "false";
            }
        }

        public static string databaseFilePath
        {
            get { return Path.Combine(Program.DataDirectory, "Minolor.db"); }
        }
    }
}
