using System;
using System.Runtime.InteropServices;
using System.Text;
using BelteNia;

namespace ClientTool
{
    /// <summary>
    /// The local licence library (RENVEVIALicense.dll): the machine hash sent to the server and the
    /// check whether this machine may start a technology once more. CheckLicense returning true
    /// refuses; a missing library refuses as well and clears DLLFound.
    /// </summary>
    static class Licensing
    {
        const string LICENSE_DLL = "RENVEVIALicense.dll";

        [DllImport(LICENSE_DLL, EntryPoint = "GetMachineHash")]
        static extern int fGetMachineHash(StringBuilder buf, int size);

        [DllImport(LICENSE_DLL, EntryPoint = "CheckLicense")]
        static extern int fCheckLicense(int tech, int count);

        public static bool DLLFound { get; private set; } = true;

        public static string GetHash()
        {
            try
            {
                var buf = new StringBuilder(64);
                fGetMachineHash(buf, buf.Capacity);
                return buf.ToString();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Log.WriteLine("Licence library not found: {0}", ex.Message);
                DLLFound = false;
                return "";
            }
        }

        public static bool CheckLicense(Technology tech, int count)
        {
            try
            {
                return fCheckLicense((int)tech, count) != 0;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                DLLFound = false;
                return true;
            }
        }
    }
}
