// Stand-in for DirectShow.NET device enumeration (namespace DShowNET.Device): this machine has no DirectShow,
// so no category has a device and GetDevicesOfCat returns false.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DShowNET.Device
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }

    public static class DsDev
    {
        public static bool GetDevicesOfCat(Guid category, out ArrayList devices)
        {
            devices = null;
            return false;
        }
    }

    public class DsDevice : IDisposable
    {
        public UCOMIMoniker Mon;

        public void Dispose()
        {
            if (Mon != null)
            {
                Marshal.ReleaseComObject(Mon);
                Mon = null;
            }
        }
    }
}
