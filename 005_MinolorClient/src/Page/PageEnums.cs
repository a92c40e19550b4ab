namespace MinolorClient.Page
{
    /// <summary>
    /// The child pages of the main pages, and who asked for a page change.
    /// </summary>
    public static class PageEnums
    {
        public enum ChildPage
        {
            OwnRoom,
            CurrentRoom,
            RoomList,
            TempClosed,
            ContactPage,
            RecentCallPage
        }

        public enum WhoChangedPage
        {
            INTERNAL_PAGE,
            EXTERNAL_PAGE
        }
    }
}
