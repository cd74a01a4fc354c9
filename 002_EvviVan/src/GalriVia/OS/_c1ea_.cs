using System;
using System.Collections.Generic;
using System.IO;
using System.Media;

namespace GalriVia.OS
{
    /// <summary>
    /// Sound output
    /// </summary>
    public static class _c1ea_
    {
        /// <summary>
        /// Plays the requested sounds. A key is a wave file name, looked up beside the program;
        /// names without a file are skipped.
        /// </summary>
        public static void _f350b_<T>(Dictionary<string, T> sounds)
        {
            foreach (string name in sounds.Keys)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
                if (!File.Exists(path))
                    continue;
                try
                {
                    new SoundPlayer(path).Play();
                }
                catch
                {
                }
            }
        }
    }
}
