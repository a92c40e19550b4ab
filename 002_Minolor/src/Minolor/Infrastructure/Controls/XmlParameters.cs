namespace Minolor.Infrastructure.Controls
{
    /// <summary>
    /// The meeting parameters a meeting is started with. A meeting started from this program is
    /// a plain meeting (type 0) with no presenter.
    /// </summary>
    public class XmlParameters
    {
        private static readonly XmlParameters instance = new XmlParameters();

        public static XmlParameters getInstance()
        {
            return instance;
        }

        public static int MeetingType()
        {
            return 0;
        }

        public string Presenter()
        {
            return string.Empty;
        }
    }
}
