using Microsoft.Win32;

namespace GalriVia
{
    /// <summary>
    /// The registry the program keeps its settings in: the user's keys, and the machine keys an
    /// administrator can force settings with.
    /// </summary>
    public static class _c1af_
    {
        public static RegistryKey OpenSubKey(string name)
        {
            return Registry.CurrentUser.OpenSubKey(name);
        }

        /// <summary>The machine-wide key of the same name, or null.</summary>
        public static RegistryKey _f30e4_(string name)
        {
            return Registry.LocalMachine.OpenSubKey(name);
        }
    }
}
