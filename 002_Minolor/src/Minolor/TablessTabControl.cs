namespace Minolor
{
    /// <summary>
    /// Tab control whose tab strip is hidden; pages are switched by code (CrispTabControl).
    /// </summary>
    internal class TablessTabControl : Controls.CrispTabControl
    {
    }
}
