using System;
using System.Collections.Generic;

namespace GalriVia.OS
{
    /// <summary>
    /// Components whose exit commands run when the program ends: the simulation registers the
    /// graphics hash codes of its components, and the registered set is kept for the exit.
    /// </summary>
    public static class ProcessManagement
    {
        private static readonly HashSet<long> exit_components = new HashSet<long>();

        public static void onProcessExitCommand(List<long> hashcodes)
        {
            lock (exit_components)
                foreach (long h in hashcodes)
                    exit_components.Add(h);
        }
    }
}
