/*
 * Entry point for the tray client. It allows only one instance through a named mutex, adding a
 * /proc scan under Mono. It then installs a RENVEVIATraceListener and runs TrayApp on the message
 * loop, logging start, exit and any unhandled exception before rethrowing it.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using BelteNia;
using System.Diagnostics;

namespace ClientTool
{
    static class ClientTool
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Stops requests from waiting for an HTTP 100-Continue response before sending their
            // bodies.
            System.Net.ServicePointManager.Expect100Continue = false;

            // Is this a duplicate instance?
            bool noDuplicates;
            Mutex singletonGuard;

            try
            {
                // noDuplicates comes back true only when this call created the named mutex; this
                // process then owns it from the start.
                singletonGuard = new Mutex(true, "FluidSIM RENVEVIA Client Tool singleton guard", out noDuplicates);
            }
            catch (Exception ex)
            {
                // The application can't start without the guard, so it shows the error and
                // returns.
                ErrorDialog.ShowError(ASLang.Translate("~The_application_cannot_be_started_due_to_a_system_error_n_0_"), ex.Message);
                return;
            }

            // Mono's named mutexes do not reach other processes, so there another mono process
            // running this program is looked for.
            if (noDuplicates && Type.GetType("Mono.Runtime") != null)
                noDuplicates = !fOtherMonoInstanceRuns();

            if (!noDuplicates)
                return;


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Added before any logging; LicenseUpdater's log upload finds this listener in
            // Trace.Listeners to locate the log folder.
            Trace.Listeners.Add(new RENVEVIATraceListener("RENVEVIA Client"));

            Log.WriteLine("Starting application.");

            try
            {
                Application.Run(new TrayApp());
            }
            catch (Exception x)
            {
                Log.WriteLine("An unhandled exception occurred: {0}", x);
                // The exception is rethrown after logging, so it still ends the process.
                throw;
            }

            Log.WriteLine("Exiting application.");

            // Keeps the mutex reachable until Run returns, so the guard isn't collected while the
            // tray app is running.
            GC.KeepAlive(singletonGuard);
        }

        static bool fOtherMonoInstanceRuns()
        {
            string exe = System.IO.Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
            int self = Process.GetCurrentProcess().Id;
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // cmdline separates arguments with NUL characters, so "mono\0Tool.exe\0"
                    // splits into "mono", "Tool.exe" and "". Processes whose file can't be read
                    // are skipped by the catch.
                    string[] args = System.IO.File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0');
                    if (p.Id != self && System.IO.Path.GetFileName(args[0]).StartsWith("mono")
                        && Array.Exists(args, a => System.IO.Path.GetFileName(a) == exe))
                        return true;
                }
                catch (Exception) { }
            }
            return false;
        }
    }
}
