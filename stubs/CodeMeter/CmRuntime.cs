// Stand-in for the CodeMeter licence runtime (the API behind GalriVia's licence wrapper _c1e6_).
// No CodeMeter service and no licence container exist here, so every access is refused and no
// handle is ever handed out.
using System;

namespace CodeMeter
{
    public static class CmRuntime
    {
        /// <summary>
        /// Error code of a refused access: no licence entry found.
        /// </summary>
        public const int NoLicense = 1;

        /// <summary>
        /// Loads the runtime library from the given folder. There is none here.
        /// </summary>
        public static bool Load(string folder)
        {
            return false;
        }

        /// <summary>
        /// Opens access to the licence entry of a product on a server (null: any server).
        /// Always refused.
        /// </summary>
        public static int Access(string server, int product, out IntPtr handle)
        {
            handle = IntPtr.Zero;
            return NoLicense;
        }

        /// <summary>
        /// Error code of a call with a handle that Access did not hand out.
        /// </summary>
        public const int InvalidHandle = 2;

        /// <summary>
        /// Reads an information string of the licence entry behind handle.
        /// </summary>
        public static int Query(IntPtr handle, string request, int mode, out string answer)
        {
            answer = null;
            return InvalidHandle;
        }

        /// <summary>
        /// Decrypts data in place with the licence entry behind handle.
        /// </summary>
        public static int Decrypt(IntPtr handle, byte[] data)
        {
            return InvalidHandle;
        }

        /// <summary>
        /// Releases a handle from Access.
        /// </summary>
        public static int Release(IntPtr handle)
        {
            return InvalidHandle;
        }

        /// <summary>
        /// Text of an error code.
        /// </summary>
        public static string ErrorText(int code)
        {
            switch (code)
            {
                case NoLicense: return "CodeMeter: no licence (error " + code + ")";
                case InvalidHandle: return "CodeMeter: invalid handle (error " + code + ")";
                default: return "CodeMeter: error " + code;
            }
        }
    }
}
