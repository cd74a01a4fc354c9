using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Ionic.Zlib;
using Microsoft.Win32;
using BelteNia;


namespace ClientTool
{
    /// <summary>
    /// Watches the UPDATE value under HKCU\regKey and forwards each new value to the server. After
    /// a delay it writes the reply Data to MESSAGE. Monitoring stays paused from the request until
    /// that write.
    /// </summary>
    sealed class LicenseUpdater : IDisposable
    {
        const String FSIM_UPDATE_REGVAL = "UPDATE";
        const String FSIM_MESSAGE_REGVAL = "MESSAGE";

        Form fParentWin = null;
        Technology fTech = Technology.Undefined;
        String fToken = null;
        String fSecret = null;
        String fRegKey = null;
        String fServerFunc = null;
        RegistryMonitor fRegMon = null;
        RENVEVIAWebClient fWebCl = null;
        RENVEVIAWebClient fUploadWebCl = null;
        int fLastUpdateTime = 0;
        String fPendingData = null;
        System.Threading.Timer fTimer = null;
        bool fIsDisposed = false;

        BackgroundWorker fUploadLogsBgWorker = null;
        long fLastActiveLogFileSize = 0;

        public LicenseUpdater(Form parentWin, Technology tech, String token, String secret, String regKey, String serverFunc, RENVEVIAWebClient webCl)
        {
            this.fParentWin = parentWin;
            this.fTech = tech;
            this.fToken = token;
            this.fSecret = secret;
            this.fRegKey = regKey;
            this.fServerFunc = serverFunc;
            this.fWebCl = webCl;

            // Create a registry monitor that monitors FSIM_UPDATE_REGVAL
            this.fRegMon = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, regKey, FSIM_UPDATE_REGVAL, null);
            this.fRegMon.ValueChanged += new EventHandler<RegistryMonitor.ValueChangedEventArgs>(fRegMon_ValueChanged);
        }

        public void Start()
        {
            this.fRegMon.Start();
        }

        /// <summary>
        /// Disposing the timer drops any reply not yet written. The upload client is read into a
        /// local because the worker thread may null the field at any time.
        /// </summary>
        public void Stop()
        {
            if (this.fTimer != null)
            {
                this.fTimer.Dispose();
                this.fTimer = null;
            }
            this.fRegMon.Stop();
            RENVEVIAWebClient client = this.fUploadWebCl;
            if (client != null)
                client.Abort();
        }

        /// <summary>
        /// Only sets the flag and stops the timer. A callback already queued sees fIsDisposed and
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.fIsDisposed)
                return;
            this.fIsDisposed = true;
            if (this.fTimer != null)
                this.fTimer.Dispose();
        }


        /// <summary>
        /// A request while an upload runs is dropped, not queued. The field is cleared in
        /// RunWorkerCompleted.
        /// </summary>
        void fUploadLogs()
        {
            // Don't have more than one upload thread
            if (this.fUploadLogsBgWorker != null)
                return;

            this.fUploadLogsBgWorker = new BackgroundWorker();
            this.fUploadLogsBgWorker.DoWork += new DoWorkEventHandler(fUploadLogsBgWorker_DoWork);
            this.fUploadLogsBgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(fUploadLogsBgWorker_RunWorkerCompleted);
            this.fUploadLogsBgWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Does nothing if no RENVEVIATraceListener is registered. Files are gzipped and sent one by
        /// one.
        /// </summary>
        void fUploadLogsBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the folder where the logs are
            RENVEVIATraceListener traceListener = null;
            foreach (Object obj in Trace.Listeners)
                if (obj is RENVEVIATraceListener)
                    traceListener = obj as RENVEVIATraceListener;
            if (traceListener == null)
                return;

            String[] logFiles = Directory.GetFiles(traceListener.LogDir);
            foreach (String logFile in logFiles)
            {
                FileInfo fi = new FileInfo(logFile);
                bool isActiveLogFile = logFile.Equals(traceListener.ActiveLogFile, StringComparison.OrdinalIgnoreCase);

                // If the active log file, only upload it if it has changed since we last uploaded it
                if (isActiveLogFile && (fi.Length == this.fLastActiveLogFileSize))
                    continue;

                // Compress the file into a temp file
                String tmpFile = Path.GetTempFileName();
                // The gzip stream is disposed before the file stream, so the trailer is written
                // before the temp file's length is taken. FileShare.Write lets the listener keep
                // appending to the active log.
                using (FileStream fs = new FileStream(tmpFile, FileMode.Create, FileAccess.ReadWrite))
                using (GZipStream compressor = new GZipStream(fs, CompressionMode.Compress, CompressionLevel.BestCompression, false))
                using (FileStream fsLog = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.Write))
                {
                    // Copy the input log file to a temp location for uploading
                    Byte[] buf = new Byte[fsLog.Length];
                    // Reads only the length seen at open. Anything appended later goes with a
                    // later upload.
                    fsLog.Read(buf, 0, buf.Length);
                    compressor.Write(buf, 0, buf.Length);
                }

                // Upload the temp file
                JsonUploadLogQuery reqJson = new JsonUploadLogQuery(String.Format("{0}.gz", Path.GetFileName(logFile)), new FileInfo(tmpFile).Length);

                String usedUrl = null;
                // A fresh client per file, held in the field so Stop can abort it. It is disposed
                // and cleared even if the query throws.
                this.fUploadWebCl = new RENVEVIAWebClient(this.fWebCl);
                JsonReply replyUpload;
                try
                {
                    replyUpload = this.fUploadWebCl.QueryServer<JsonReply>(this.fParentWin, reqJson, this.fTech, this.fServerFunc, this.fToken, this.fSecret, tmpFile, false, ref usedUrl);
                }
                finally
                {
                    this.fUploadWebCl.Dispose();
                    this.fUploadWebCl = null;
                }

                // Delete the temporary file
                try
                {
                    // A failed delete is ignored and may leave the temp file behind.
                    File.Delete(tmpFile);
                }
                catch
                {
                }

                // If the upload succeeded, delete the original file (unless they are the log being actively written to)
                if ((replyUpload != null) && (replyUpload.Status == ServerStatus.OK) && !isActiveLogFile)
                {
                    // Only inactive logs are deleted, and only after an OK reply. Failed uploads
                    // stay for the next request.
                    try
                    {
                        File.Delete(logFile);
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLine("Error while deleting uploaded log file '{0}': {1}", logFile, ex);
                    }
                }
                else if (isActiveLogFile)
                {
                    // Refresh the file size because we may have flushed the latest log data
                    fi.Refresh();
                    // Recorded whether or not the upload succeeded, so an unchanged active log is
                    // skipped next time.
                    this.fLastActiveLogFileSize = fi.Length;
                }
            }
        }


        void fUploadLogsBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.fUploadLogsBgWorker.Dispose();
            this.fUploadLogsBgWorker = null;
        }


        class UpdateRegValData
        {
            public String Data { get; set; }
        }


        /// <summary>
        /// Clearing UPDATE to "" raises this event again, and that empty value is ignored here.
        /// </summary>
        void fRegMon_ValueChanged(object sender, RegistryMonitor.ValueChangedEventArgs e)
        {
            // Ignore the event if there is no new value (we don't get new values when we write to the same key)
            if (String.IsNullOrEmpty((String)e.CurrentValue))
                return;

            String regKeyPath = String.Format("HKEY_CURRENT_USER\\{0}", this.fRegKey);

            // Stop monitoring
            Stop();

            // Clear UPDATE command
            try
            {
                // Clearing UPDATE marks the command as taken. If that fails the program cannot be
                // talked to, so the application exits.
                Registry.SetValue(regKeyPath, FSIM_UPDATE_REGVAL, "");
            }
            catch (Exception ex)
            {
                Log.WriteLine("Cannot write to {0}\\{1}: {2}", regKeyPath, FSIM_UPDATE_REGVAL, ex.Message);
                ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), ex.Message);
                Application.Exit();
                return;
            }

            // Query server
            JsonUpdateQuery reqJson = new JsonUpdateQuery((string)e.CurrentValue);
            
            String usedUrl = null;
            // Blocks this thread until the server answers. A null result means no usable reply,
            // and usedUrl names the address tried.
            JsonUpdateReply replyJson = this.fWebCl.QueryServer<JsonUpdateReply>(this.fParentWin, reqJson, this.fTech, this.fServerFunc, this.fToken, this.fSecret, null, false, ref usedUrl);
            if (replyJson == null)
            {
                // Failed to get a reply from the server
                Log.WriteLine("Error while getting UPDATE reply from url: {0}", usedUrl);
                try
                {
                    // On failure, MESSAGE gets "UpdateError" and monitoring resumes at once, with
                    // no timer. If even that write fails, the application exits.
                    Registry.SetValue(regKeyPath, FSIM_MESSAGE_REGVAL, "UpdateError");
                    Start();
                }
                catch (Exception ex)
                {
                    ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), ex.Message);
                    Application.Exit();
                }
                return;
            }

            // Determine how long before the current check-out is just about to time out
            int timeDiff = Environment.TickCount - this.fLastUpdateTime;

            // Figure out the next update time
            int retryIn = this.fWebCl.GetTimeValues(this.fTech).Update;
            // Times are in ms from Environment.TickCount. That value wraps, so a negative
            // difference is handled as a timeout. With Update = 60000 and the last write 45000 ms
            // ago, the reply waits 15000. At 59900 ago the wait is 100, raised to the 200 minimum.
            // fLastUpdateTime starts at 0, so the first reply usually waits 200.
            int retryActual;
            if ((timeDiff < 0) || (timeDiff > retryIn))
            {
                // We have timed out
                retryActual = 200;
            }
            else
            {
                retryActual = retryIn - timeDiff;
                if (retryActual < 200)
                    retryActual = 200;
                else if (retryActual > retryIn)
                    retryActual = retryIn;
            }


            // Create a timer to delay write the reply message back to FluidSIM
            this.fPendingData = replyJson.Data;
            // One-shot timer (period -1). The static callback gets this instance as state.
            this.fTimer = new System.Threading.Timer(new TimerCallback(fTimerCb), this, retryActual, -1);


            // Upload logs soon
            if (replyJson.Logging)
                fUploadLogs();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Monitoring resumes before MESSAGE is written, so an UPDATE
        /// that follows the reply is not missed.
        /// </summary>
        static void fTimerCb(object state)
        {
            LicenseUpdater self = (LicenseUpdater)state;
            if (self.fIsDisposed)
                return;

            String regKeyPath = String.Format("HKEY_CURRENT_USER\\{0}", self.fRegKey);

            // Continue monitoring
            self.Start();

            // Write out the message reply
            try
            {
                // A reply without Data is written as "0".
                if (self.fPendingData == null)
                    self.fPendingData = "0";
                Registry.SetValue(regKeyPath, FSIM_MESSAGE_REGVAL, self.fPendingData, RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                Log.WriteLine("Cannot write to {0}\\{1}: {2}", regKeyPath, FSIM_MESSAGE_REGVAL, ex.Message);
                ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), ex.Message);
                // Unlike the UPDATE handler, a failed write does not exit. fLastUpdateTime keeps
                // its old value and monitoring stays on.
                return;
            }

            // Note what time it is
            self.fLastUpdateTime = Environment.TickCount;
        }
    }
}
