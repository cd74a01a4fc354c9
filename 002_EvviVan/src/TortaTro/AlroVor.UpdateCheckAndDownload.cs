/*
 * Checks a web server for a newer version of a local file, downloads the offered file and verifies
 * it by MD5 before reporting back through events. CheckUpdateAsync runs CheckUpdate on a
 * BackgroundWorker, which puts the local four-part version and a timestamp into a URL and parses
 * the server's reply into a cUpdate. The completion handler stores that result in m_Update and
 * hands it to GetUpdate, which either reuses a local copy with the expected checksum or starts a
 * WebClient download. A one-second Windows Forms timer watches that download, cancels it when
 * progress stops and restarts it after a delay. The download completion handler checks the file,
 * clears the client and raises AlroVoDownloadCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Threading;
using System.Diagnostics;

namespace TortaTro
{
	public class AlroVor
	{
		/// <summary>
		/// Lock for m_Update, CheckingUpdateIsBusy and the clearing of m_WebClient/m_frmUpdate,
		/// since the check worker and UI-thread handlers both touch this state.
		/// </summary>
		private object m_Locker = new object();
		private EventHandler<DownloadProgressChangedEventArgs> odDownloadProgressChanged;
		private EventHandler<RunWorkerCompletedEventArgs> odAlroVoCheckUpdateCompleted;
		private EventHandler<AlroVoDownloadCompletedEventArgs> odAlroVoDownloadCompleted;
		private Form m_ParentForm;
		private cTranslator m_Translator;
		private int[] m_LocalVersion;
		private frmUpdate m_frmUpdate;
		private WebClient m_WebClient;
		/// <summary>
		/// Stamped at download start and on every progress callback; the timer measures stalls from
		/// this value.
		/// </summary>
		private DateTime m_LastDateTimeDownloadProgressChanged = DateTime.MinValue;
		private cUpdate m_Update;
		/// <summary>
		/// Set by CheckUpdateAsync and read when the check completes, to decide whether GetUpdate
		/// may start a download or only look for an existing file.
		/// </summary>
		private bool m_StartDownloadAfterCheckUpdate;
		/// <summary>
		/// True only when CancelDownload came from the cancel button, so the completion handler
		/// knows not to schedule a retry.
		/// </summary>
		private bool m_CanceledDownloadByUser;
		/// <summary>
		/// Time of the last cancel; the timer waits DelayInMinutesForRetryDownload from this moment
		/// before restarting.
		/// </summary>
		private DateTime m_DateTimeLastCancelAsync = DateTime.MinValue;
		private byte m_MaxMinutesBetweenDownloadProgressChangedCalls = 1;
		private byte m_DelayInMinutesForRetryDownload = 1;
		private System.Windows.Forms.Timer m_Timer;
		/// <summary>
		/// Reset by each CheckUpdateAsync and raised once per download start in GetUpdate, so it
		/// counts the first try plus watchdog retries.
		/// </summary>
		private int m_CountOfTriesDownloadingUpdate = 0;
		/// <summary>
		/// Set by the timer or the completion handler after a stall or failure; the next tick past
		/// the delay clears it and calls DownloadUpdate.
		/// </summary>
		private bool m_RestartDownload = false;


		#region Events

		/// <summary>
		/// Lock-free add: read the current delegate, build the combined list and swap it in only if
		/// the field still holds what was read; if another thread changed it meanwhile, retry from
		/// the new value. The remove accessor and the other two events use the same loop.
		/// </summary>
		public event EventHandler<RunWorkerCompletedEventArgs> AlroVoCheckUpdateCompleted
		{
			add
			{
				EventHandler<RunWorkerCompletedEventArgs> original = odAlroVoCheckUpdateCompleted;
				EventHandler<RunWorkerCompletedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<RunWorkerCompletedEventArgs> combined = (EventHandler<RunWorkerCompletedEventArgs>)Delegate.Combine(orig, value);
					original = Interlocked.CompareExchange(ref odAlroVoCheckUpdateCompleted, combined, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
			remove
			{
				EventHandler<RunWorkerCompletedEventArgs> original = odAlroVoCheckUpdateCompleted;
				EventHandler<RunWorkerCompletedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<RunWorkerCompletedEventArgs> removed = (EventHandler<RunWorkerCompletedEventArgs>)Delegate.Remove(orig, value);
					original = Interlocked.CompareExchange(ref odAlroVoCheckUpdateCompleted, removed, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
		}

		public event EventHandler<AlroVoDownloadCompletedEventArgs> AlroVoDownloadCompleted
		{
			add
			{
				EventHandler<AlroVoDownloadCompletedEventArgs> original = odAlroVoDownloadCompleted;
				EventHandler<AlroVoDownloadCompletedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<AlroVoDownloadCompletedEventArgs> combined = (EventHandler<AlroVoDownloadCompletedEventArgs>)Delegate.Combine(orig, value);
					original = Interlocked.CompareExchange(ref odAlroVoDownloadCompleted, combined, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
			remove
			{
				EventHandler<AlroVoDownloadCompletedEventArgs> original = odAlroVoDownloadCompleted;
				EventHandler<AlroVoDownloadCompletedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<AlroVoDownloadCompletedEventArgs> removed = (EventHandler<AlroVoDownloadCompletedEventArgs>)Delegate.Remove(orig, value);
					original = Interlocked.CompareExchange(ref odAlroVoDownloadCompleted, removed, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
		}

		public event EventHandler<DownloadProgressChangedEventArgs> AlroVoProgressChanged
		{
			add
			{
				EventHandler<DownloadProgressChangedEventArgs> original = odDownloadProgressChanged;
				EventHandler<DownloadProgressChangedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<DownloadProgressChangedEventArgs> combined = (EventHandler<DownloadProgressChangedEventArgs>)Delegate.Combine(orig, value);
					original = Interlocked.CompareExchange(ref odDownloadProgressChanged, combined, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
			remove
			{
				EventHandler<DownloadProgressChangedEventArgs> original = odDownloadProgressChanged;
				EventHandler<DownloadProgressChangedEventArgs> orig;
				do
				{
					orig = original;
					EventHandler<DownloadProgressChangedEventArgs> removed = (EventHandler<DownloadProgressChangedEventArgs>)Delegate.Remove(orig, value);
					original = Interlocked.CompareExchange(ref odDownloadProgressChanged, removed, orig);
				}
				while (!ReferenceEquals(orig, original));
			}
		}

		/// <summary>
		/// Passed to AlroVoDownloadCompleted; Error is also true when the downloaded file's
		/// checksum did not match.
		/// </summary>
		public class AlroVoDownloadCompletedEventArgs : EventArgs
		{
			public bool Error;
			public bool Canceled;
			public AlroVor alroVo;
			public AlroVoDownloadCompletedEventArgs(bool error, bool canceled, AlroVor ftupd)
			{
				Error = error;
				Canceled = canceled;
				alroVo = ftupd;
			}
		}

		#endregion


		#region Properties

		public string FilePathToFileNeedingUpdate { get; set; }
		public string UrlUpdateServer { get; set; }
		public string DownloadDirectory { get; set; }
		public bool ShowProgress { get; set; }
		public bool ShowMessages { get; set; }
		public bool CheckingUpdateIsBusy { get; set; }
		public cTranslator Translator { get => m_Translator; }
		public int[] LocalVersion { get => m_LocalVersion; }
		public WebClient WebClient { get => m_WebClient; }
		public cUpdate Update { get => m_Update; }
		/// <summary>
		/// Recreates the lock object if the field is null, so callers always get a non-null lock.
		/// </summary>
		public object Locker
		{
			get
			{
				if (m_Locker == null)
					m_Locker = new object();
				return m_Locker;
			}
		}
		public int CountOfTriesDownloadingUpdate { get => m_CountOfTriesDownloadingUpdate; }

		/// <summary>
		/// Clamped to 1..60 minutes, e.g. 0 becomes 1 and 90 becomes 60.
		/// </summary>
		public byte MaxMinutesBetweenDownloadProgressChangedCalls
		{
			get { return m_MaxMinutesBetweenDownloadProgressChangedCalls; }
			set
			{
				if (value < 1)
					value = 1;
				if (value > 60)
					value = 60;
				m_MaxMinutesBetweenDownloadProgressChangedCalls = value;
			}
		}

		public byte DelayInMinutesForRetryDownload
		{
			get { return m_DelayInMinutesForRetryDownload; }
			set
			{
				if (value < 0)
					value = 0;
				if (value > 255)
					value = 255;
				m_DelayInMinutesForRetryDownload = value;
			}
		}

		#endregion


		#region Constructor

		public AlroVor(Form parentFormObject, string pathToFileNeedingUpdate, Dictionary<string, string> dicTranslation)
		{
			m_ParentForm = parentFormObject;
			Initialisation(pathToFileNeedingUpdate, dicTranslation);
		}

		/// <summary>
		/// Uses the built-in English texts from GetDictionary for the message keys.
		/// </summary>
		public AlroVor(Form parentFormObject, string pathToFileNeedingUpdate)
		{
			m_ParentForm = parentFormObject;
			Dictionary<string, string> dicTranslation = GetDictionary();
			Initialisation(pathToFileNeedingUpdate, dicTranslation);
		}

		/// <summary>
		/// A missing file throws and is caught here, so the object is still built but LocalVersion
		/// stays null and the timer is never started; CheckUpdate then stops with a version-read
		/// error.
		/// </summary>
		private void Initialisation(string pathToFileNeedingUpdate, Dictionary<string, string> dicTranslation)
		{
			try
			{
				m_Translator = new cTranslator(dicTranslation);
				MaxMinutesBetweenDownloadProgressChangedCalls = 1;
				FilePathToFileNeedingUpdate = pathToFileNeedingUpdate;
				if (!System.IO.File.Exists(FilePathToFileNeedingUpdate))
					throw new Exception("Local file not found!");
				int[] version = GetVersion(pathToFileNeedingUpdate);
				// LocalVersion is only set for a full four-part version.
				if (!(ReferenceEquals(version, null)) && version.Length == 4)
				{
					m_LocalVersion = version;
				}
				// A Windows Forms timer ticks on the UI thread, so the watchdog runs on the same
				// thread as the WebClient events and dialogs.
				m_Timer = new System.Windows.Forms.Timer();
				m_Timer.Interval = 1000;
				m_Timer.Tick += m_Timer_Tick;
				m_Timer.Start();
			}
			catch (Exception ex)
			{
				ERROR("Initialisation: ", ex.Message);
			}
		}

		#endregion


		#region Version


		/// <summary>
		/// Watchdog: if a busy download has had no progress for
		/// MaxMinutesBetweenDownloadProgressChangedCalls it is cancelled as a non-user cancel and
		/// flagged for restart. With both settings at 1, a download stalling at minute 0 is
		/// cancelled around minute 1 and restarted around minute 2.
		/// </summary>
		private void m_Timer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (DownloadIsBusy)
				{
					if (DateTime.Now.Subtract(m_LastDateTimeDownloadProgressChanged).TotalMinutes >= MaxMinutesBetweenDownloadProgressChangedCalls)
					{
						// Resetting the stamp keeps the next ticks from cancelling again before
						// the cancel completes.
						m_LastDateTimeDownloadProgressChanged = DateTime.Now;
						CancelDownload(false);
						m_RestartDownload = true;
					}
				}
				if (m_RestartDownload)
				{
					if (DateTime.Now.Subtract(m_DateTimeLastCancelAsync).TotalMinutes >= DelayInMinutesForRetryDownload)
					{
						m_DateTimeLastCancelAsync = DateTime.MinValue;
						m_RestartDownload = false;
						DownloadUpdate();
					}
				}
			}
			catch (Exception ex)
			{
				ERROR("Timer_Elapsed: ", ex.Message);
			}
		}

		/// <summary>
		/// Reads the four numbers of the file's version resource; returns null for an empty or
		/// missing path or on failure.
		/// </summary>
		private int[] GetVersion(string pathToFileNeedingUpdate)
		{
			int[] version = null;
			try
			{
				if (!string.IsNullOrEmpty(pathToFileNeedingUpdate) && (System.IO.File.Exists(pathToFileNeedingUpdate)))
				{
					FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(pathToFileNeedingUpdate);
					version = new int[4];
					version[0] = fileVersionInfo.FileMajorPart;
					version[1] = fileVersionInfo.FileMinorPart;
					version[2] = fileVersionInfo.FileBuildPart;
					version[3] = fileVersionInfo.FilePrivatePart;
				}
			}
			catch (Exception ex)
			{
				ERROR("GetVersion: " + ex.Message);
			}
			return version;
		}
		#endregion


		#region Async check update URL for new version


		/// <summary>
		/// The check runs on a BackgroundWorker; when started from the UI thread its completion
		/// handler runs back on that thread, where m_Update is set and dialogs may be shown.
		/// </summary>
		public void CheckUpdateAsync(string url_template, string returnValues_template, bool startDownload)
		{
			try
			{
				if (!System.IO.File.Exists(FilePathToFileNeedingUpdate))
					return;
				m_StartDownloadAfterCheckUpdate = startDownload;
				m_CountOfTriesDownloadingUpdate = 0;
				BackgroundWorker bgwCheckUpdate = new BackgroundWorker();
				bgwCheckUpdate.DoWork += new DoWorkEventHandler(bgwCheckUpdate_DoWork);
				bgwCheckUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCheckUpdate_RunWorkerCompleted);
				bgwCheckUpdate.RunWorkerAsync(new cCheckUpdateArgs(url_template, returnValues_template, startDownload));
			}
			catch (Exception ex)
			{
				ERROR("CheckUpdate: ", ex.Message);
			}
		}

		/// <summary>
		/// Runs on the worker thread; any outcome is returned as a cUpdate in e.Result.
		/// </summary>
		private void bgwCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
			cUpdate update = null;
			try
			{
				cCheckUpdateArgs args = null;
				if (e.Argument is cCheckUpdateArgs)
					args = (cCheckUpdateArgs)e.Argument;
				lock (m_Locker)
				{
					CheckingUpdateIsBusy = true;
				}
				bool failed;
				update = CheckUpdate(args.Url_Template, args.ReturnValues_Template, out failed);
				// failed stays true unless the reply's echoed timestamp matched, so a null return
				// for "no newer version" also lands here and comes back as a cUpdate whose Error
				// is this exception.
				if (failed)
					throw new Exception("No Internet Connection!");
			}
			catch (Exception ex)
			{
				if (update == null)
					update = new cUpdate();
				update.Error = ex;
				ERROR("bgwCheckUpdate_DoWork: ", ex.Message);
			}
			e.Result = (object)update;
		}

		/// <summary>
		/// Only a result without Error is stored and passed on; GetUpdate is called with the
		/// start-download flag, so with false it just marks an already present verified file.
		/// </summary>
		private void bgwCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error == null && !e.Cancelled && e.Result is cUpdate)
				{
					lock (m_Locker)
					{
						m_Update = (cUpdate)e.Result;
						if (m_Update != null && m_Update.Error == null)
						{
							GetUpdate(m_Update, m_StartDownloadAfterCheckUpdate);
							if (!m_StartDownloadAfterCheckUpdate && ShowMessages)
							{
								string dateString = "";
								if (!(ReferenceEquals(m_Update.DateString, null)) && m_Update.DateString.Length > 0)
									dateString = m_Update.DateString;
								string versionString = "";
								if (!(ReferenceEquals(m_Update.VersionString, null)) && m_Update.VersionString.Length > 0)
									versionString = m_Update.VersionString;
								ShowMsg(m_Translator.GetMessageText("~ApplicationName"), m_Translator.GetMessageText("~MsgFoundUpdate"), m_Translator.GetMessageText("~Version") + ": " + versionString + Environment.NewLine + m_Translator.GetMessageText("~Date") + ": " + dateString);
							}
						}
					}
				}
				// Cleared and the event raised on every completion, including failures, so
				// subscribers always get a callback.
				lock (m_Locker)
				{
					CheckingUpdateIsBusy = false;
				}
				DoEventAlroVoCheckUpdateCompleted(this, e);
			}
			catch (Exception ex)
			{
				ERROR("bgwCheckUpdate_RunWorkerCompleted: ", ex.Message);
			}
		}

		/// <summary>
		/// True only when a cUpdate came back without Error; a null result, such as "no newer
		/// version", gives false.
		/// </summary>
		public bool CheckUpdateSync(string url_template, string returnValues_template, out bool failed)
		{
			cUpdate update = CheckUpdate(url_template, returnValues_template, out failed);
			if (!(ReferenceEquals(update, null)))
				return (ReferenceEquals(update.Error, null));
			return false;
		}

		/// <summary>
		/// Returns null when the local version is unknown, the reply is empty or "OK", or the reply
		/// parses but offers no newer version or echoes the wrong timestamp. failed becomes false
		/// only when group v7 equals the timestamp sent.
		/// </summary>
		private cUpdate CheckUpdate(string url_template, string returnValues_template, out bool failed)
		{
			cUpdate update = new cUpdate();
			failed = true;
			try
			{
				string url = "";
				if ((!(ReferenceEquals(LocalVersion, null))) && LocalVersion.Length > 3)
					url = (string.Format(url_template, LocalVersion[0], LocalVersion[1], LocalVersion[2], LocalVersion[3], update.timestamp));
				else
				{
					if (ShowMessages)
						ShowMsg(m_Translator.GetMessageText("~Error"), m_Translator.GetMessageText("~ErrorFailedReadingVersion"), "");
					return null;
				}

				int count = 0;
				HttpWebResponse httpResponse = null;
				bool failed2 = true;
				// A failed attempt increments count both in the catch and after it, so the third
				// failure reaches 5 inside the catch and returns the update carrying that
				// exception.
				do
				{
					httpResponse = null;
					failed2 = true;
					try
					{
						Uri uri = new Uri(url);
						HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uri);
						httpRequest.Method = "GET";
						httpResponse = (HttpWebResponse)httpRequest.GetResponse();
					}
					catch (Exception ex)
					{
						count++;
						if (count >= 5)
						{
							update.Error = ex;
							return update;
						}
					}
					if (!(ReferenceEquals(httpResponse, null)))
						break;
					count++;
				} while (count < 5);
				if (ReferenceEquals(httpResponse, null))
					return null;

				//get stream
				System.IO.StreamReader readerhttpResponse = new System.IO.StreamReader(httpResponse.GetResponseStream(), System.Text.Encoding.Default);
				string retValue = readerhttpResponse.ReadToEnd();
				// Mono frees the connection only when the response is closed; the download after two checks waits for one
				httpResponse.Close();

				if ((!(ReferenceEquals(retValue, null))) && (retValue.Length > 0) && retValue != "OK")
				{
					string msg_format = returnValues_template;
					// Each {n} in the reply template becomes a lazy named group v n, anchored to
					// the whole reply. A template "{0};{1};{2}" becomes
					// "^(?<v0>.*?);(?<v1>.*?);(?<v2>.*?)$".
					string msg_template = Regex.Replace(msg_format, @"{(\d+)}", "(?<v$1>.*?)");
					Match msg_match = Regex.Match(retValue, "^" + msg_template + "$");
					if (msg_match.Groups != null && msg_match.Groups.Count > 0)
					{
						if (!ReferenceEquals(msg_match.Groups["v2"], null))
						{
							update.VersionString = msg_match.Groups["v2"].Value;
							if (update.VersionString != null && update.VersionString.Length > 0)
							{
								update.VersionString = Regex.Replace(update.VersionString, @"[()]", "");
								try
								{
									Version webversion = new Version(update.VersionString);
									Version currentVersion = new Version(GetVersionString(LocalVersion));
									if (currentVersion >= webversion)
										failed2 = false;
								}
								catch (Exception ex)
								{
									ERROR("CheckUpdateAsync", ex.Message);
									failed2 = false;
								}
							}
							else
								failed2 = false;
						}
						else failed2 = false;
						if (!ReferenceEquals(msg_match.Groups["v0"], null))
							update.ProductString = msg_match.Groups["v0"].ToString();
						if (!ReferenceEquals(msg_match.Groups["v1"], null))
							update.DateString = msg_match.Groups["v1"].Value;
						else failed2 = false;
						if (!ReferenceEquals(msg_match.Groups["v4"], null))
							update.FileName = msg_match.Groups["v4"].Value;
						else failed2 = false;
						if (!ReferenceEquals(msg_match.Groups["v5"], null))
							update.URL = msg_match.Groups["v5"].Value;
						else failed2 = false;
						if (!ReferenceEquals(msg_match.Groups["v6"], null))
							update.ExpectedChecksum = msg_match.Groups["v6"].Value;
						else failed2 = false;
						// The timestamp echo must match what was sent; this is the only place
						// failed is cleared.
						if (!ReferenceEquals(msg_match.Groups["v7"], null) && msg_match.Groups["v7"].Value.ToString() == update.timestamp.ToString())
							failed = false;
						else failed2 = false;
						if (!failed2)
						{
							return null;
						}
					}
					update.LocalFullPath = "";
					update.Downloaded = false;
					update.UpdateServerReturnString = retValue;
				}
				else
				{
					update = null;
				}
			}
			catch (WebException ex)
			{
				update.Error = ex;
				ERROR("CheckUpdateAsync: WebException", ex.Message);
			}
			catch (Exception ex)
			{
				update.Error = ex;
				ERROR("CheckUpdateAsync: ", ex.Message);
			}
			return update;
		}


		#endregion


		#region Async Downloading

		/// <summary>
		/// False when no client exists; m_WebClient is nulled after each completed download.
		/// </summary>
		public bool DownloadIsBusy
		{
			get
			{
				if (!(ReferenceEquals(m_WebClient, null)))
					return m_WebClient.IsBusy;
				return false;
			}
		}

		public void DownloadUpdate()
		{
			if ((!(ReferenceEquals(m_Update, null))) && (!(ReferenceEquals(m_Update.URL, null))) && (m_Update.URL.Length > 0))
				GetUpdate(m_Update, true);
		}

		/// <summary>
		/// Picks the download folder: DownloadDirectory if it exists or can be created, otherwise
		/// the temp folder. The local name is the last segment of update.URL. Bookkeeping goes to
		/// m_Update, not to the update parameter.
		/// </summary>
		public void GetUpdate(cUpdate update, bool downloadIfNotAlreadyLocal)
		{
			if (update == null || update.URL == null || update.URL.Length == 0)
				return;
			try
			{
				string dwDirectory = null;
				lock (m_Locker)
				{
					if (!string.IsNullOrEmpty(DownloadDirectory))
					{
						if (System.IO.Directory.Exists(DownloadDirectory))
							dwDirectory = DownloadDirectory;
						else
						{
							try
							{
								if (!(ReferenceEquals(System.IO.Directory.CreateDirectory(DownloadDirectory), null)))
									dwDirectory = DownloadDirectory;
								else dwDirectory = System.IO.Path.GetTempPath();
							}
							catch
							{
								dwDirectory = System.IO.Path.GetTempPath();
							}
						}
					}
					else dwDirectory = System.IO.Path.GetTempPath();
				}
				string file = System.IO.Path.GetFileName(update.URL);
				string downloadFile = System.IO.Path.Combine(dwDirectory, file);
				// An existing file whose MD5 matches the expected checksum counts as downloaded
				// and no network request is made.
				if (CheckIfFileExistsAndIsOK(downloadFile, update.ExpectedChecksum))
				{
					if (!(ReferenceEquals(m_Update, null)))
					{
						lock (m_Locker)
						{
							m_Update.LocalFullPath = downloadFile;
							m_Update.Downloaded = true;
						}
					}
					if (ShowMessages)
					{
						if (downloadIfNotAlreadyLocal)
							ShowMsg(m_Translator.GetMessageText("~ApplicationName"), m_Translator.GetMessageText("~MsgAlreadyDownloaded"), downloadFile);
					}
					return;
				}
				else
				{
					if (!downloadIfNotAlreadyLocal)
						return;
					try
					{
						// A stale file with a wrong checksum is deleted first; if that fails the
						// download is not started.
						if (System.IO.File.Exists(downloadFile))
							System.IO.File.Delete(downloadFile);
					}
					catch (Exception ex)
					{
						ERROR("DownloadUpdate (tried deleting file part):", ex.Message);
						return;
					}
					//download
					m_WebClient = new WebClient();
					m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wbClient_DownloadFileCompleted);
					m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wbClient_DownloadProgressChanged);
					Uri uri = new Uri(update.URL);
					if (!(ReferenceEquals(m_Update, null)))
					{
						lock (m_Locker)
						{
							m_Update.LocalFullPath = downloadFile;
						}
					}
					m_CountOfTriesDownloadingUpdate++;
					// Stamping now gives the watchdog a full interval from the start before the
					// first progress event is due.
					m_LastDateTimeDownloadProgressChanged = DateTime.Now;
					m_CanceledDownloadByUser = false;
					// The download runs asynchronously; ShowDialog below is modal, so this call
					// returns only after the progress form is closed or hidden by the completion
					// handler.
					m_WebClient.DownloadFileAsync(uri, downloadFile);
					if (ShowProgress)
					{
						if (ReferenceEquals(m_frmUpdate, null))
							m_frmUpdate = new frmUpdate(this);
						m_frmUpdate.ShowDialog(m_ParentForm);
					}
				}
			}
			catch (Exception ex)
			{
				if (!(ReferenceEquals(m_Update, null)))
				{
					lock (m_Locker)
					{
						m_Update.LocalFullPath = "";
					}
				}
				ERROR("DownloadUpdate: ", ex.Message);
			}
		}

		/// <summary>
		/// Compares the lowercase hex MD5 of the file with expectedChecksum as an exact string, so
		/// the server must send lowercase hex; an unreadable file hashes to null and fails.
		/// </summary>
		private bool CheckIfFileExistsAndIsOK(string fullPathDownload, string expectedChecksum)
		{
			try
			{
				ASSERT(!(ReferenceEquals(expectedChecksum, null)) && expectedChecksum.Length > 0, "CheckIfDownloadAlreadyExists: Checksum is null or empty");
				if (System.IO.File.Exists(fullPathDownload))
				{
					string fileMD5 = GetMD5Hash(fullPathDownload);
					if (fileMD5 == expectedChecksum)
						return true;
				}
			}
			catch (Exception ex)
			{
				ERROR("CheckIfDownloadAlreadyExists: ", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Only acts on a busy client; records whether the user asked and when, for the completion
		/// handler and the retry delay.
		/// </summary>
		public void CancelDownload(bool triggeredByCancelButton)
		{
			try
			{
				if (!(ReferenceEquals(m_WebClient, null)))
				{
					if (m_WebClient.IsBusy)
					{
						m_CanceledDownloadByUser = triggeredByCancelButton;
						m_DateTimeLastCancelAsync = DateTime.Now;
						m_WebClient.CancelAsync();
					}
				}
			}
			catch (Exception ex)
			{
				ERROR("CancelDownload: ", ex.Message);
			}
		}

		/// <summary>
		/// Each progress event resets the stall clock used by the timer.
		/// </summary>
		private void wbClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			m_LastDateTimeDownloadProgressChanged = DateTime.Now;
			DoEventAlroVoProgressChanged(sender, e);
		}

		/// <summary>
		/// Runs when the download ends. On error or cancel it either logs a user cancel or
		/// schedules a retry via m_RestartDownload; on success it re-checks the MD5 and reads the
		/// downloaded file's version. It then hides the progress form, releases the client and
		/// form, and raises AlroVoDownloadCompleted.
		/// </summary>
		private void wbClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				bool error = !(ReferenceEquals(e.Error, null));
				if (error || e.Cancelled)
				{
					if (!(ReferenceEquals(m_Update, null)))
					{
						lock (m_Locker)
						{
						}
					}
					// A cancel with an error is retried unless the cancel button caused it; the
					// other failure path logs e.Error and schedules a retry.
					if (error && e.Cancelled)
						if (m_CanceledDownloadByUser)
							ERROR("DownloadFileCompleted", "User canceled process by click on cancel button!");
						else
						{
							ERROR("DownloadFileCompleted", "Process was canceled because of an error.");
							m_DateTimeLastCancelAsync = DateTime.Now;
							m_RestartDownload = true;
						}
					else
					{
						ERROR("DownloadFileCompleted", e.Error.Message);
						m_DateTimeLastCancelAsync = DateTime.Now;
						m_RestartDownload = true;
					}
				}
				else if (!(ReferenceEquals(m_Update, null)))
					if (CheckIfFileExistsAndIsOK(m_Update.LocalFullPath, m_Update.ExpectedChecksum))
					{
						lock (m_Locker)
						{
							m_Update.Downloaded = true;
						}
						if (!(ReferenceEquals(m_Update.LocalFullPath, null)) && m_Update.LocalFullPath.Length > 0)
						{
							try
							{
								// VersionString is replaced by the version read from the
								// downloaded file itself.
								int[] version = GetVersion(m_Update.LocalFullPath);
								string versionString = GetVersionString(version);
								m_Update.VersionString = versionString;
							}
							catch (Exception ex)
							{
								ERROR("wbClient_DownloadFileCompleted (trying getting version): ", ex.Message);
							}
						}
						if (ShowMessages)
						{
							string file = "";
							if (!(ReferenceEquals(m_Update, null)))
								if ((!(ReferenceEquals(m_Update.LocalFullPath, null))) && (m_Update.LocalFullPath.Length > 0))
									file = m_Update.LocalFullPath;
							ShowMsg(m_Translator.GetMessageText("~ApplicationName"), m_Translator.GetMessageText("~MsgDownloadedUpdate"), file);
						}
					}
					else
					{
						// A checksum mismatch is reported to subscribers as an error.
						error = true;
						if (ShowMessages)
							ShowMsg(m_Translator.GetMessageText("~ApplicationName"), m_Translator.GetMessageText("~Error"), m_Translator.GetMessageText("~ErrorChecksumNotTheExpected"));
					}
				try
				{
					if (!(ReferenceEquals(m_frmUpdate, null)))
					{
						// Hiding ends the modal ShowDialog that GetUpdate is blocked in.
						m_frmUpdate.Hide();
					}
				}
				catch { }
				lock (m_Locker)
				{
					m_WebClient = null;
					m_frmUpdate = null;
				}
				DoEventAlroVoDownloadCompleted(error, e.Cancelled);
			}
			catch (Exception ex)
			{
				ERROR("wbClient_DownloadFileCompleted: ", ex.Message);
			}
		}

		#endregion


		#region Start setup

		/// <summary>
		/// UseShellExecute lets the shell open urlFile with its associated handler, so it need not
		/// be an executable.
		/// </summary>
		public void StartInstallation(string urlFile, string args)
		{
			try
			{
				ProcessStartInfo psInfo = new ProcessStartInfo
				{
					FileName = urlFile,
					Arguments = args,
					UseShellExecute = true
				};

				Process.Start(psInfo);
			}
			catch (Exception ex)
			{
				ERROR("StartInstallation: ", ex.Message);
			}
		}

		#endregion


		#region Get strings

		/// <summary>
		/// Modal message box without an owner window.
		/// </summary>
		private static void ShowMsg(string formText, string msg1, string msg2)
		{
			frmMsg frm = new frmMsg(formText, msg1, msg2);
			frm.ShowDialog();
		}

		public string GetVersionString(int[] version)
		{
			string versionString = "";
			try
			{
				if (!(ReferenceEquals(version, null)) && version.Length == 4)
					versionString = version[0].ToString() + "." + version[1].ToString() + "." + version[2].ToString() + "." + version[3].ToString();
			}
			catch (Exception ex)
			{
				ERROR("GetVersionString: ", ex.Message);
			}
			return versionString;
		}

		public string GetLocalVersionString()
		{
			return GetVersionString(LocalVersion);
		}

		/// <summary>
		/// Default texts keyed by the "~" names that cTranslator.GetMessageText is asked for
		/// throughout the class.
		/// </summary>
		public static Dictionary<string, string> GetDictionary()
		{
			return new Dictionary<string, string>
			{
				{ "~btnCancel", "Cancel" },
				{ "~ErrorWhileTryingConnecting", "Error while trying connecting." },
				{ "~ErrorWhileGettingWebMessage", "Error while trying getting web message." },
				{ "~ErrorChecksumNotTheExpected", "The Checksum of downloaded file is not the expected." },
				{ "~ErrorWebException", "WebException" },
				{ "~Error", "Error" },
				{ "~Date", "Date" },
				{ "~Version", "Version" },
				{ "~Location", "Location" },
				{ "~MsgFoundUpdate", "A new update was found!" },
				{ "~MsgDownloadedUpdate", "An Update was downloaded!" },
				{ "~MsgAlreadyDownloaded", "The Update was already downloaded!" },
				{ "~ErrorWhileDownloading", "Error while downloading" },
				{ "~ProgressLabel", "Downloading! Please wait..." },
				{ "~ProgressCancelButton", "Cancel" },
				{ "~ApplicationName", "AlroVor" }
			};
		}

		#endregion


		#region Get md5 hash

		/// <summary>
		/// Returns the MD5 as lowercase hex without dashes (32 characters for the 16-byte hash), or
		/// null if the file cannot be read.
		/// </summary>
		public static string GetMD5Hash(string File)
		{
			try
			{
				using (var stream = System.IO.File.OpenRead(File))
				{
					MD5 md5 = new MD5CryptoServiceProvider();
					byte[] retVal = md5.ComputeHash(stream);
					return BitConverter.ToString(retVal).Replace("-", "").ToLower();  // Hex
				}
			}
			catch
			{
			}
			return null;
		}

		#endregion


		#region Trigger Event

		private void DoEventAlroVoCheckUpdateCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!(ReferenceEquals(odAlroVoCheckUpdateCompleted, null)))
				odAlroVoCheckUpdateCompleted(this, e);
		}

		private void DoEventAlroVoDownloadCompleted(bool error, bool canceled)
		{
			if (!(ReferenceEquals(odAlroVoDownloadCompleted, null)))
				odAlroVoDownloadCompleted(this, new AlroVoDownloadCompletedEventArgs(error, canceled, this));
		}

		/// <summary>
		/// Forwards progress to subscribers, then writes the percentage into the progress form
		/// under that form's own lock.
		/// </summary>
		private void DoEventAlroVoProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			if (!(ReferenceEquals(odDownloadProgressChanged, null)))
				odDownloadProgressChanged(sender, e);
			if (!(ReferenceEquals(m_frmUpdate, null)))
			{
				lock (m_frmUpdate.m_Locker)
				{
					m_frmUpdate.m_progressValue = e.ProgressPercentage;
				}
			}
		}

		#endregion

		#region Debug
		/// <summary>
		/// Error paths across the class report through these overloads; as written a call does
		/// nothing, so failures reach callers only through return values, Error fields and events.
		/// </summary>
		public static void ERROR(string msg)
		{
		}

		public static void ERROR(string msg1, string msg2)
		{
		}

		public static void ASSERT(bool condition)
		{
		}

		public static void ASSERT(bool condition, string msg)
		{
		}
		#endregion
	}
}
