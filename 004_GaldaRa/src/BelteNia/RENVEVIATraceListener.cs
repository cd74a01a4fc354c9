using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;


namespace BelteNia
{
    /// <summary>
    /// Custom console trace listener.
    /// </summary>
    public sealed class RENVEVIATraceListener : TraceListener
    {
        /// <summary>
        /// Set only when the constructor gets a non-empty name.
        /// </summary>
        private string appDirName;
        private readonly object logFileLock = new object();
        private StreamWriter logFile;


        /// <summary>
        /// Gets the RENVEVIA log data directory.
        /// </summary>
        public string LogDir { get; private set; }

        /// <summary>
        /// Gets the RENVEVIA log file currently written to.
        /// </summary>
        public string ActiveLogFile { get; private set; }


        /// <summary>
        /// Initializes a new instance of the RENVEVIATraceListener class with the specified application data directory name.
        /// </summary>
        public RENVEVIATraceListener(string appDataDirName)
        {
            // A null or empty name leaves the listener with no log file, and LogDir and
            // ActiveLogFile stay null.
            if ((object)appDataDirName == null || appDataDirName.Length == 0) { return; }

            appDirName = appDataDirName;

            string baseDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            baseDir = Path.Combine(baseDir, "Contoso Software");
            baseDir = Path.Combine(baseDir, appDirName);

            string logDir = Path.Combine(baseDir, "log");
            Directory.CreateDirectory(logDir);

            // The name is a 17-digit local timestamp down to the millisecond. Two listeners
            // created in the same millisecond would get the same name, and FileMode.Create would
            // truncate the earlier file.
            string logFile = Path.Combine(logDir, string.Format("{0}.txt", DateTime.Now.ToString("yyyyMMddHHmmssfff", DateTimeFormatInfo.InvariantInfo))); // Invariant = Culture.Insensitive
            // FileShare.Read lets another process read the log while this listener still holds it
            // open for writing.
            this.logFile = new StreamWriter(new FileStream(logFile, FileMode.Create, FileAccess.Write, FileShare.Read));

            LogDir = logDir;
            ActiveLogFile = logFile;
        }


        /// <summary>
        /// Writes the value of the object's <see cref="Object.ToString"/> method to the trace listener.
        /// </summary>
        public override void Write(string message)
        {
            // Console lines are stamped with local time, while file lines use UTC in an invariant
            // format.
            Console.Write(string.Format("({0}) {1}", DateTime.Now.ToLongTimeString(), message));
        }

        /// <summary>
        /// Writes the value of the object's <see cref="Object.ToString"/> method to the trace listener.
        /// </summary>

        public override void WriteLine(string message)
        {
            Write(string.Format("{0}{1}", message, Environment.NewLine));
        }

        /// <summary>
        /// Writes a category name and the value of the object's <see cref="Object.ToString"/> method to the trace listener.
        /// </summary>
        public override void Write(string message, string category)
        {
            // Only the "log" category goes to the file. If the constructor returned early and no
            // file exists, those messages go to the console instead.
            if (category == "log" && logFile != null) {
                lock (logFileLock)
                    try {
                        // Checked again inside the lock. Write errors are swallowed so tracing
                        // never throws into the caller.
                        if (logFile != null) {
                            logFile.Write(string.Format("[{0}] {1}", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo), message));
                            logFile.Flush();
                        }
                    } catch {}
            }
            else {
                Write(message);
            }
        }


        /// <summary>
        /// Writes a category name and the value of the object's <see cref="Object.ToString"/> method to the trace listener, followed by a line terminator.
        /// </summary>
        public override void WriteLine(string message, string category)
        {
            Write(string.Format("{0}{1}", message, Environment.NewLine), category);
        }


        /// <summary>
        /// Flushes the output buffer and calls <see cref="TraceListener.Flush"/> on the child trace listeners.
        /// </summary>
        public override void Flush()
        {
            lock (logFileLock) {
                if (logFile != null) {
                    logFile.Flush();
                }

                base.Flush();
            }
        }
    }
}
