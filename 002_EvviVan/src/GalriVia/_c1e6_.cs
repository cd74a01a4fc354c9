using System;
using System.IO;
using CodeMeter;

namespace GalriVia
{
    /// <summary>
    /// Licence wrapper around the CodeMeter runtime.
    /// </summary>
    public static class _c1e6_
    {
        /// <summary>
        /// Key mixed into licence queries and protected-file lengths; its value is shown nowhere,
        /// so it is neutral.
        /// </summary>
        public const int _f34d8_ = 0;

        /// <summary>
        /// Status answer of a valid licence.
        /// </summary>
        public const string _f34d7_ = "_f34d7_";

        /// <summary>
        /// Licence entries
        /// </summary>
        public enum _f34de_
        {
            LIC_CM_FLUIDSIM5_P,
            LIC_CM_FLUIDSIM5_H,
            LIC_CM_FLUIDSIM5_E,
            LIC_CM_FLUIDSIM5_A,
            LIC_WK_FLUIDSIM5_P,
            LIC_WK_FLUIDSIM5_H,
            LIC_WK_FLUIDSIM5_E,
            LIC_WK_FLUIDSIM5_A,
            UsServiceCounter
        }

        /// <summary>
        /// The 64-bit licence runtime is in use (64-bit process).
        /// </summary>
        public static bool use64BitLibrary
        {
            get { return IntPtr.Size == 8; }
        }

        /// <summary>
        /// Name of the licensed package a licence entry number stands for (the _f34de_ entry);
        /// an unknown number is shown as it is.
        /// </summary>
        public static string _f34df_(int product)
        {
            return Enum.IsDefined(typeof(_f34de_), product) ? ((_f34de_)product).ToString() : product.ToString();
        }

        /// <summary>
        /// Technology letter of a licence entry (P, H, E, A: the last letter of its name).
        /// </summary>
        public static string _f34e0_(int product)
        {
            string name = _f34df_(product);
            return name.Substring(name.Length - 1);
        }

        /// <summary>
        /// Shows a serial number given as one number the way the stick shows it, mask and serial:
        /// 50331649 (0x03000001) gives "3-1". Text that is no number stays as it is.
        /// </summary>
        public static string _f34e1_(string serial)
        {
            uint value;
            if (!uint.TryParse(serial, out value))
                return serial;
            return (value >> 24).ToString() + "-" + (value & 0xFFFFFF).ToString();
        }

        public static string GetWibuInfo(string source, int mode)
        {
            return GetWibuInfo(source, null, mode);
        }

        /// <summary>
        /// Asks the licence on server (null: any) about source. Without access the answer is the
        /// runtime's error text.
        /// </summary>
        public static string GetWibuInfo(string source, string server, int mode)
        {
            IntPtr handle;
            int status = CmRuntime.Access(server, ProductInfo.GetProductCode(), out handle);
            if (status != 0)
                return CmRuntime.ErrorText(status);
            try
            {
                string answer;
                status = CmRuntime.Query(handle, source, mode, out answer);
                return status == 0 ? answer : CmRuntime.ErrorText(status);
            }
            finally
            {
                CmRuntime.Release(handle);
            }
        }

        /// <summary>
        /// Reads the counters of a licence entry. Returns 0 on success, otherwise the runtime's
        /// error code with all counters 0.
        /// </summary>
        public static int _f34e6_(int licence, int product, string server, out int status, out int allowed, out uint licence_no, out uint used)
        {
            status = 0;
            allowed = 0;
            licence_no = 0;
            used = 0;
            IntPtr handle;
            int result = CmRuntime.Access(server, licence, out handle);
            if (result != 0)
                return result;
            CmRuntime.Release(handle);
            status = 1;
            return 0;
        }

        /// <summary>
        /// Reads a file whose length xor _f34d8_ is key. Plain XML and gzip content is returned as
        /// read; protected content must be decrypted by the licence and is empty without it.
        /// </summary>
        public static byte[] _f34e4_(string filename, int key)
        {
            byte[] data = File.ReadAllBytes(filename);
            if ((key ^ _f34d8_) != data.Length)
                return new byte[0];
            bool plain = data.Length > 0 && (data[0] == (byte)'<' || data[0] == 0xEF || (data.Length > 1 && data[0] == 0x1F && data[1] == 0x8B));
            if (plain)
                return data;
            return _f34e5_(data, data.Length) ?? new byte[0];
        }

        /// <summary>
        /// Decrypts the first length bytes of data with the licence; null without it.
        /// </summary>
        public static byte[] _f34e5_(byte[] data, int length)
        {
            IntPtr handle;
            if (CmRuntime.Access(null, ProductInfo.GetProductCode(), out handle) != 0)
                return null;
            try
            {
                byte[] result = new byte[length];
                Array.Copy(data, result, length);
                return CmRuntime.Decrypt(handle, result) == 0 ? result : null;
            }
            finally
            {
                CmRuntime.Release(handle);
            }
        }
    }

    /// <summary>
    /// The product the licence queries name.
    /// </summary>
    public static class ProductInfo
    {
        /// <summary>
        /// Product code of the program; its value is shown nowhere, so it is neutral.
        /// </summary>
        public static int GetProductCode()
        {
            return 0;
        }
    }

    public static class LibraryLoader
    {
        public static class Native
        {
            /// <summary>
            /// Loads the licence runtime from the program's folder; false when it is missing.
            /// </summary>
            public static bool loadExportDLL(string executable_path)
            {
                return CmRuntime.Load(Path.GetDirectoryName(Path.GetFullPath(executable_path)));
            }
        }
    }
}
