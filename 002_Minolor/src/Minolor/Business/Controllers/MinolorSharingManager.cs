namespace Minolor.Business.Controllers
{
    public static class MinolorSharingManager
    {
        /// <summary>
        /// Leaves the camera control page of the floating form for its participant page, where
        /// the video and share actions are.
        /// </summary>
        public static void OpenSharePage(FloatingForm floatingForm)
        {
            floatingForm.ShowButtons();
        }
    }
}
