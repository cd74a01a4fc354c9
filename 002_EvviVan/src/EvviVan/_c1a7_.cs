using System.IO;

namespace GalriVia
{
    /// <summary>Backup copies of files before they are overwritten (option "create backup files").</summary>
    public static class _c1a7_
    {
        /// <summary>
        /// Copies an existing file_name to the same name with the extension .bak. True when there
        /// is nothing to back up or the copy was made.
        /// </summary>
        public static bool _f2fc8_(string file_name)
        {
            try
            {
                if (string.IsNullOrEmpty(file_name) || !File.Exists(file_name)) return true;
                File.Copy(file_name, Path.ChangeExtension(file_name, ".bak"), true);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
