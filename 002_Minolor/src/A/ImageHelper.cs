namespace A
{
    using System.Drawing;

    /// <summary>
    /// Prepares a toolbar image of the theme file for use; the image is used as the file holds it.
    /// </summary>
    internal static class ImageHelper
    {
        public static Bitmap Prepare(Bitmap image)
        {
            return image;
        }
    }
}
