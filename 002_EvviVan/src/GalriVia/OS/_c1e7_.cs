using System;
using System.Runtime.InteropServices;

namespace GalriVia.OS
{
    /// <summary>
    /// Native helpers
    /// </summary>
    public static class _c1e7_
    {
        /// <summary>
        /// Copies length bytes from source to destination (managed, so it also runs where
        /// kernel32 is absent).
        /// </summary>
        public static unsafe void CopyMemory(IntPtr destination, IntPtr source, uint length)
        {
            Buffer.MemoryCopy((void*)source, (void*)destination, length, length);
        }

        /// <summary>
        /// The current tick in microseconds.
        /// </summary>
        public static long _f1891_()
        {
            return System.Diagnostics.Stopwatch.GetTimestamp() * 1000000L / System.Diagnostics.Stopwatch.Frequency;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(System.Drawing.Point point);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();
    }
}
