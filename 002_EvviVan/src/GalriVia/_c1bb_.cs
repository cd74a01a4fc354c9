using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace GalriVia
{
    /// <summary>
    /// A packed folder of didactic or presentation files (a .bin archive beside the files it
    /// replaces). Entries are found by file name; _f3158_ stays null when the archive cannot be
    /// read.
    /// </summary>
    public class _c1bb_
    {
        // the archive file, and the folder it stands for
        public string _f3158_;
        public string _f3159_;
        private readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public _c1bb_(string path)
        {
            try
            {
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(path))
                    foreach (Ionic.Zip.ZipEntry entry in zip)
                        if (!entry.IsDirectory)
                            using (MemoryStream ms = new MemoryStream())
                            {
                                entry.Extract(ms);
                                entries[Name(entry.FileName)] = ms.ToArray();
                            }
                _f3159_ = Path.GetDirectoryName(path);
                _f3158_ = path;
            }
            catch { }
        }

        // file name part of a path written with either separator
        private static string Name(string path)
        {
            return Path.GetFileName(path.Replace('\\', '/'));
        }

        public bool Contains(string file)
        {
            return file != null && entries.ContainsKey(Name(file));
        }

        // the bytes of an entry, null when the pack has none of that name
        public byte[] _f3160_(string file)
        {
            byte[] data;
            return file != null && entries.TryGetValue(Name(file), out data) ? data : null;
        }

        // the lines of a text entry, null when the pack has none of that name
        public string[] _f3161_(string file)
        {
            byte[] data = _f3160_(file);
            if (data == null) return null;
            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(new MemoryStream(data), true))
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine()) lines.Add(line);
            return lines.ToArray();
        }

        // the picture of an image entry, null when the pack has none of that name
        public System.Drawing.Bitmap _ffd8_(string file)
        {
            byte[] data = _f3160_(file);
            return data == null ? null : new System.Drawing.Bitmap(new MemoryStream(data));
        }

        // the entries matching a file pattern with * and ?, in the folder asked for (as
        // Directory.GetFiles gives them), so that pages of several packs stay apart; bare
        // names when no folder is given
        public string[] GetFiles(string path, string pattern)
        {
            Regex match = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            List<string> files = new List<string>();
            foreach (string name in entries.Keys)
                if (match.IsMatch(name)) files.Add(path == null ? name : Path.Combine(path, name));
            files.Sort(StringComparer.OrdinalIgnoreCase);
            return files.ToArray();
        }
    }
}
