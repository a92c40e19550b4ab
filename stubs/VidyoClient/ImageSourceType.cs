// Stand-in for the conferencing engine's .NET binding (VidyoClient.Net): the image-source kinds the options page lists.
namespace VidyoClient.Net
{
    public enum ImageSourceType
    {
        IST_DISABLED = 0,
        IST_CAMERA = 2,
        IST_VIDEOMIXER = 4
    }
}
