/*
 * Keeps one hidden backup copy of a file beside it under a .bak extension, reporting failure only
 * when the copy itself throws.
 */
using System.IO;

namespace GalriVia
{
    /// <summary>
    /// FTLib common file functions
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// backup the file using a .bak extension
        /// </summary>
        public static bool BackupFile(string file_name)
        {
            if (file_name != null && File.Exists(file_name))
            {
                try
                {
                    FileInfo fi = new FileInfo(file_name);
                    if (fi != null && fi.Length > 0)
                    {
                        // ChangeExtension replaces the extension, so data.xml is backed up as
                        // data.bak, and data.txt would share that backup.
                        string backup_file_name = Path.ChangeExtension(file_name, "bak");
                        try
                        {
                            // Resets the attributes of an earlier backup, which the step below
                            // marks hidden, so the overwriting copy is not refused; failures here
                            // are ignored.
                            if (File.Exists(backup_file_name))
                                File.SetAttributes(backup_file_name, FileAttributes.Normal);
                        }
                        catch
                        {
                        }
                        File.Copy(file_name, backup_file_name, true);
                        try
                        {
                            File.SetAttributes(backup_file_name, FileAttributes.Hidden);
                        }
                        catch
                        {
                        }
                    }
                    // Also true for an empty file, which is left without a backup.
                    return true;
                }
                catch { }
                return false;
            }
            // A null path or missing file counts as success, since there is nothing to back up.
            return true;
        }
    }
}
