namespace MinolorClient.Page.PageEventArgs
{
    /// <summary>
    /// The child page a page change asks for.
    /// </summary>
    public class ChildPageEventArgs : System.EventArgs
    {
        public PageEnums.ChildPage ChildPage { get; private set; }

        public void setValue(PageEnums.ChildPage page)
        {
            ChildPage = page;
        }

        public object getValue()
        {
            return ChildPage;
        }
    }
}
