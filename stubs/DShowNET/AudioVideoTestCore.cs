// Stand-in for the AudioVideoTestCore helpers of the device test (messages and the loader of its native
// libraries). The camera preview stand-in needs no native library, so there is nothing to load.
namespace AudioVideoTestCore.Resources
{
    public static class Messages
    {
        public const string SystemMicError = "The capture device could not be used.";
        public const string COMError = "The DirectShow components are not available.";
        public const string NoVideoCaptureDevice = "No video capture device was found.";
        public const string DllLoadingError = "The capture libraries could not be loaded.";
    }
}

namespace AudioVideoTestCore.DAL.DllDispose
{
    public static class DllManager
    {
        public static bool Init()
        {
            return true;
        }
    }
}
