// Stand-in for the kernel32.dll bindings of MinolorClient (Kernel32.GlobalMemoryStatus): this machine has no
// kernel32, so the memory figures are read from Linux's /proc/meminfo.
using System;
using System.IO;

namespace MinolorClient
{
    public static class Kernel32
    {
        /// <summary>
        /// The physical memory figures of GlobalMemoryStatus, in bytes.
        /// </summary>
        public struct MEMORYSTATUS
        {
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
        }

        /// <summary>
        /// Fills the total and available physical memory from the MemTotal and MemAvailable lines
        /// of /proc/meminfo (given there in kB).
        /// </summary>
        public static void GlobalMemoryStatus(ref MEMORYSTATUS status)
        {
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                string[] parts = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts[0] == "MemTotal")
                    status.dwTotalPhys = ulong.Parse(parts[1]) * 1024;
                else if (parts[0] == "MemAvailable")
                    status.dwAvailPhys = ulong.Parse(parts[1]) * 1024;
            }
        }
    }
}
