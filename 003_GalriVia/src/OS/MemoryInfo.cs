using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// Reads installed physical memory through GlobalMemoryStatusEx.
    /// </summary>
    public class _c1ad_
    {
        [DllImport("Kernel32.dll")]
        private static extern int GlobalMemoryStatusEx(ref MyMemoryStatus mem);

        /// <summary>
        /// Gets the total physical mem.
        /// </summary>
        /// <returns></returns>
        public static long _f30de_()
        {
            try
            {
                MyMemoryStatus mem = new MyMemoryStatus();
                // The API requires dwLength to hold the struct size before the call; the sizeof
                // needs an unsafe context and unsafe compilation enabled.
                unsafe { mem.dwLength = sizeof(MyMemoryStatus); }
                GlobalMemoryStatusEx(ref mem);
                return mem.ullTotalPhys;
            }
            catch 
            {
                // Without kernel32 (Mono on Linux) the same figure is the total memory from
                // /proc/meminfo; -1 when it cannot be read. The API's own return value is not checked.
                return MemInfoBytes("MemTotal:");
            }
        }

        // The sum of the named lines of /proc/meminfo in bytes; -1 when it cannot be read.
        private static long MemInfoBytes(params string[] names)
        {
            try
            {
                long kb = 0;
                foreach (string line in System.IO.File.ReadAllLines("/proc/meminfo"))
                    if (System.Array.Exists(names, line.StartsWith))
                        kb += long.Parse(line.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[1]);
                return kb * 1024;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Free page file (committable) memory in bytes; -1 when it cannot be read.
        /// </summary>
        public static long _f30e0_()
        {
            try
            {
                MyMemoryStatus mem = new MyMemoryStatus();
                unsafe { mem.dwLength = sizeof(MyMemoryStatus); }
                GlobalMemoryStatusEx(ref mem);
                return mem.ullAvailPageFile;
            }
            catch
            {
                // Without kernel32 (Mono on Linux) the same figure is the memory still available
                // plus the free swap, from /proc/meminfo.
                return MemInfoBytes("MemAvailable:", "SwapFree:");
            }
        }

        /// <summary>
        /// Number of processors the program can run on.
        /// </summary>
        public static int _f30db_()
        {
            return System.Environment.ProcessorCount;
        }

        /// <summary>
        /// Field order and widths must match the native MEMORYSTATUSEX layout: two 32-bit fields
        /// followed by seven 64-bit fields.
        /// </summary>
        struct MyMemoryStatus
        {
            public int dwLength;
            public int dwMemoryLoad;
            public long ullTotalPhys;
            public long ullAvailPhys;
            public long ullTotalPageFile;
            public long ullAvailPageFile;
            public long ullTotalVirtual;
            public long ullAvailVirtual;
            public long ullAvailExtendedVirtual;
        }
    }

}
