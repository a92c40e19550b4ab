namespace Minolor
{
    /// <summary>
    /// Tab control of the meeting page; its tab strip is hidden and the page switches the tabs
    /// by code (CrispTabControl).
    /// </summary>
    internal class MeetingTabControl : Controls.CrispTabControl
    {
    }
}
