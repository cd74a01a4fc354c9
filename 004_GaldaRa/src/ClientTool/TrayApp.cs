/*
 * Runs as a hidden form with a tray icon that brokers network licenses between a license server
 * and a locally running program, talking to that program only through registry values under the
 * current user's hive. A process watcher and a startup scan detect the program. Its appearance
 * triggers server probing and a group login. After that, per-technology registry monitors react
 * when the program writes "Check" (answer with the free license count) or "True" (reserve a
 * license, start a LicenseUpdater and enable chat). Per-technology token, secret and license-count
 * dictionaries are filled by the Init and Info queries and feed every later Start and Quit query.
 * When the program exits or the form closes, StopLicenses stops the updaters, drops the chat
 * window and sends Quit for each reserved technology.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using Timer = System.Windows.Forms.Timer;
using System.Reflection;
using BelteNia;

namespace ClientTool {
	sealed class TrayApp : Form {
		/// <summary>
		/// Subkeys under HKEY_CURRENT_USER, one per technology, each holding the Run, LicCount and
		/// CANCEL values shared with the program. OnFsimRunKeyChange maps Pneumatics, Hydraulics
		/// and MecLab to their keys and any other technology to the E key.
		/// </summary>
		const string FSIM_P_REGKEY  = @"Software\Zallevia Didactic\FLUIDSIM_P5";
		const string FSIM_H_REGKEY  = @"Software\Zallevia Didactic\FLUIDSIM_H5";
		const string FSIM_E_REGKEY  = @"Software\Zallevia Didactic\FLUIDSIM_E5";
		const string FSIM_M_REGKEY = @"Software\Zallevia Didactic\FLUIDSIM6_MECLAB";
		/// <summary>
		/// LicCount receives the free license count as text. Run is the request value, which the
		/// program sets to "Check" or "True" and this class clears to an empty string once
		/// answered. CANCEL receives the tracked process id or "StartError".
		/// </summary>
		const string FSIM_LICCOUNT_REGVAL = "LicCount";
		const string FSIM_RUN_REGVAL = "Run";
		const string FSIM_CANCEL_REGVAL = "CANCEL";

		/// <summary>
		/// Value names under the RENVEVIA key: the per-user GUID sent with each Info query, the
		/// encrypted saved accounts, the command value watched by fFsimMenuCmdMonitor, and the
		/// admin online summary written by fWriteAdminStatusToRegistry.
		/// </summary>
		const string RENVEVIA_GUID_REGVAL = "GUID";
		const string RENVEVIA_ACCOUNTS_REGVAL = "Accounts";
		const string RENVEVIA_COMMAND_REGVAL = "COMMAND";
		const string RENVEVIA_ADMINSTATUS_REGVAL = "AdminStatus";

		/// <summary>
		/// Both names are compared case-insensitively by the process scans in OnLoad and
		/// OnFsimProcStart, and both are given to the watcher.
		/// </summary>
		const string FSIM_PROC_NAME = "FluidSIM5";
		const string FSIM6_PROC_NAME = "FluidSIM6MecLab";
		const string RENVEVIA_TITLE = "FluidSIM License Access";
		/// <summary>
		/// Server function used for every Init, Info, Start and Quit query in this class.
		/// </summary>
		const string SRV_UPDATE_FUNC = "updatelicense.pl";


		NotifyIcon fTrayIcon = new NotifyIcon();
		ContextMenu fTrayMenu = new ContextMenu();
		/// <summary>
		/// Watches for either process name with a 3000 interval; OnLoad forwards its events onto
		/// the UI thread through Invoke.
		/// </summary>
		ProcessWatcher processWatcher = new ProcessWatcher(3000, FSIM_PROC_NAME, FSIM6_PROC_NAME);
		/// <summary>
		/// Result of Licensing.GetHash, sent with each Info query.
		/// </summary>
		string Hash;
		/// <summary>
		/// Switched on by any Info reply that reports home use and never reset in this class; it
		/// makes OnFsimRunKeyChange apply the local checks to the license count.
		/// </summary>
		bool IsHomeUse;
		/// <summary>
		/// Set once a proxy authentication prompt was met in InitializeWebClient; for home use it
		/// forces the reported license count to 0.
		/// </summary>
		bool ProxyUsed;
		/// <summary>
		/// Run-value monitors, one per technology, started only after login in OnFsimProcStart and
		/// stopped when a license is reserved or the process exits. fFsimMenuCmdMonitor, which
		/// watches the command value, runs from the end of OnLoad on.
		/// </summary>
		RegistryMonitor fPnRunKeyMonitor;
		RegistryMonitor fHyRunKeyMonitor;
		RegistryMonitor fElRunKeyMonitor;
		RegistryMonitor fMecLabRunKeyMonitor;
		RegistryMonitor fFsimMenuCmdMonitor;
		/// <summary>
		/// Created by OnFsimRunKeyChange on a "True" request and stopped, not cleared, by
		/// StopLicenses.
		/// </summary>
		LicenseUpdater fPnLicUpdater;
		LicenseUpdater fHyLicUpdater;
		LicenseUpdater fElLicUpdater;
		LicenseUpdater fMecLabLicUpdater;
		
		/// <summary>
		/// Created with the first reserved license and disposed and set to null by StopLicenses.
		/// </summary>
		GaldaRa.ChatWindow fChatWindow;
		GaldaRa.MessageHistoryDisplay fMsgDisplay = new GaldaRa.MessageHistoryDisplay();
		ConfigDialog fConfDialog;

		/// <summary>
		/// Shared by the login, the server probe, the updaters and the chat window; it holds the
		/// per-technology license and chat server lists.
		/// </summary>
		RENVEVIAWebClient fWebCl = new RENVEVIAWebClient();
		/// <summary>
		/// Current account: ValidateLogin fills it from the dialog fields, and Login then replaces
		/// it with the first stored entry.
		/// </summary>
		UserAccount fUserAccount = new UserAccount("", "", "");
		string fGuid;
		string fFsimProcName;
		/// <summary>
		/// -1 means no tracked process; SetFsimCancel writes CANCEL only when it is not -1 and
		/// resets it afterwards.
		/// </summary>
		int fFsimProcId = -1;
		/// <summary>
		/// The constructor adds an entry for every Technology value, so later indexer lookups never
		/// miss a key; a null token means no server session.
		/// </summary>
		Dictionary<Technology, string> fServerTokens = new Dictionary<Technology, string>();
		Dictionary<Technology, string> fServerSecrets = new Dictionary<Technology, string>();
		Dictionary<Technology, int> fAvailableLicenses = new Dictionary<Technology, int>();
		/// <summary>
		/// Technologies with a license reserved through "Start"; OpenChat refuses the others, and
		/// StopLicenses sends "Quit" for each entry.
		/// </summary>
		List<Technology> fStartedLicenses = new List<Technology>();
		/// <summary>
		/// Delegate handed out by the login dialog; OnFsimProcExit calls it to close a login still
		/// pending when the program goes away.
		/// </summary>
		LoginWindow.CancelLogin fCancelLoginWindow;

		MenuItem fChatTrayMenuItem;
		MenuItem fMessagesTrayMenuItem;
		MenuItem fPreferencesTrayMenuItem;
		MenuItem fExitTrayMenuItem;

		IContainer components;


		/// <summary>
		/// Loads settings and falls back to "ENUS" before any translation runs, so ASLang and the
		/// help always have a language. The monitors are only constructed here; they get handlers
		/// and are started in OnLoad and OnFsimProcStart. A SecurityException while creating them
		/// ends the process with exit code 1 after an error dialog.
		/// </summary>
		public TrayApp() {
			this.InitializeComponent();

			Globals.Settings.Load();
			if (string.IsNullOrEmpty(Globals.Settings.Language))
				Globals.Settings.Language = "ENUS";
			string lang = Globals.Settings.Language;
			ASHtmlHelp.HelpLanguage = lang;
			ASLang.TargetLanguage = lang;
			ASLang.Translate(this);

			Hash = Licensing.GetHash();

			ErrorDialog.WindowTitle = RENVEVIA_TITLE;
			// Seeding every technology here lets GetServerToken, OnFsimRunKeyChange and
			// StopLicenses index the dictionaries directly.
			foreach (Technology tech in Enum.GetValues(typeof(Technology))) {
				fAvailableLicenses.Add(tech, 0);
				fServerTokens.Add(tech, null);
				fServerSecrets.Add(tech, null);
			}

			try {
				fPnRunKeyMonitor = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, FSIM_P_REGKEY, FSIM_RUN_REGVAL, this);
				fHyRunKeyMonitor = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, FSIM_H_REGKEY, FSIM_RUN_REGVAL, this);
				fElRunKeyMonitor = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, FSIM_E_REGKEY, FSIM_RUN_REGVAL, this);
				fMecLabRunKeyMonitor = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, FSIM_M_REGKEY, FSIM_RUN_REGVAL, this);
				fFsimMenuCmdMonitor = new RegistryMonitor(RegistryMonitor.Hive.CurrentUser, @"Software\Zallevia Didactic\RENVEVIA", RENVEVIA_COMMAND_REGVAL, this);
			} catch (SecurityException e) {
				Log.WriteLine("Exception while initializing tray application: {0}", e);
				ErrorDialog.ShowError(RENVEVIA_TITLE + ASLang.Translate("~_cannot_be_started_due_to_a_system_error_n_n_0_"), e.Message);
				Environment.Exit(1);
			}
		}
		
		/// <summary>
		/// Disposes each owned component that exists; updaters stay null for technologies that
		/// never had a license reserved.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    if (disposing)
		    {
		        if (fTrayIcon != null)
		            fTrayIcon.Dispose();
		                    
		        if (fTrayMenu != null)
		            fTrayMenu.Dispose();
		        
		        if (processWatcher != null)
		            processWatcher.Dispose();
		        
		        if (fPnRunKeyMonitor != null)
		            fPnRunKeyMonitor.Dispose();
		        
		        if (fHyRunKeyMonitor != null)
		            fHyRunKeyMonitor.Dispose();

				if (fElRunKeyMonitor != null)
					fElRunKeyMonitor.Dispose();

				if (fMecLabRunKeyMonitor != null)
					fMecLabRunKeyMonitor.Dispose();

				if (fFsimMenuCmdMonitor != null)
		            fFsimMenuCmdMonitor.Dispose();

		        if (fPnLicUpdater != null)
		            fPnLicUpdater.Dispose();
		        
		        if (fHyLicUpdater != null)
		            fHyLicUpdater.Dispose();

				if (fElLicUpdater != null)
					fElLicUpdater.Dispose();
				
				if (fMecLabLicUpdater != null)
					fMecLabLicUpdater.Dispose();

				if (fWebCl != null)
		            fWebCl.Dispose();
		        
		        if (fChatWindow != null)
		            fChatWindow.Dispose();
		        
		        if (fMsgDisplay != null)
		            fMsgDisplay.Dispose();

		        if (components != null)
		            components.Dispose();
		    }
		    
		    base.Dispose(disposing);
		}
		
		/// <summary>
		/// Guards against a second OnLoad run, as described in OnLoad.
		/// </summary>
		bool fLoadStarted;

		protected override void OnLoad(EventArgs e) {
			// Mono calls OnLoad again when the window gets shown while the first call still waits
			// in the login dialog.
			if (fLoadStarted) {
				return;
			}
			fLoadStarted = true;
			Visible = false;			
			
			// Each menu item keeps its untranslated key in Tag, so the preferences dialog can
			// retranslate the text after a language change. Chat stays disabled until
			// OnFsimRunKeyChange adds a submenu for a reserved license.
			fChatTrayMenuItem = fTrayMenu.MenuItems.Add("~Start_Chat_With_Admin");
			fChatTrayMenuItem.Tag = fChatTrayMenuItem.Text;
			fChatTrayMenuItem.Text = ASLang.Translate(fChatTrayMenuItem.Tag as string);
			fChatTrayMenuItem.Enabled = false;

			fMessagesTrayMenuItem = fTrayMenu.MenuItems.Add("~Messages_", fTrayMenu_OnMessages);
			fMessagesTrayMenuItem.Tag = fMessagesTrayMenuItem.Text;
			fMessagesTrayMenuItem.Text = ASLang.Translate(fMessagesTrayMenuItem.Tag as string);

			fPreferencesTrayMenuItem = fTrayMenu.MenuItems.Add("~MenuItemPreferences", fTrayMenu_OnPreferences);
			fPreferencesTrayMenuItem.Tag = fPreferencesTrayMenuItem.Text;
			fPreferencesTrayMenuItem.Text = ASLang.Translate(fPreferencesTrayMenuItem.Tag as string);

			fExitTrayMenuItem = fTrayMenu.MenuItems.Add("~MenuItemExit", fTrayMenu_OnExit);
			fExitTrayMenuItem.Tag = fExitTrayMenuItem.Text;
			fExitTrayMenuItem.Text = ASLang.Translate(fExitTrayMenuItem.Tag as string);
			
			fTrayIcon.Text = RENVEVIA_TITLE;
			fTrayIcon.Icon = Properties.Resources.TrayIconInactive;
			fTrayIcon.ContextMenu = fTrayMenu;
			fTrayIcon.Visible = true;
			fTrayIcon.MouseUp += this.TrayIcon_MouseUp;

			// Process exit writes CANCEL for the tracked process, and closing the form releases
			// the reserved licenses.
			AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
			FormClosing += new FormClosingEventHandler(TrayApp_FormClosing);

			string error = null;
			// The GUID is created once and kept under the RENVEVIA key, so the same id goes to the
			// server in every later run. If a new id cannot be stored, the application exits.
			fGuid = RegistryIO.Read<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA", RENVEVIA_GUID_REGVAL, null, ref error);
			if (fGuid == null) {
				fGuid = Guid.NewGuid().ToString();
				if (RegistryIO.Write<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA", RENVEVIA_GUID_REGVAL, fGuid, ref error) == false) {
					Log.WriteLine(@"Error writing to registry: {0}\{1}\{2} {3}", "HKEY_CURRENT_USER", @"Software\Zallevia Didactic\RENVEVIA", RENVEVIA_GUID_REGVAL, error);
					ErrorDialog.ShowError(ASLang.Translate("~Unable_to_write_to_the_registry_n_n_0_"), error);
					Application.Exit();
					return;
				}
			}
			
			// Handlers are attached now, but the run-value monitors are started only after a
			// successful login, in OnFsimProcStart.
			fPnRunKeyMonitor.ValueChanged += RunKeyRegistry_ValueChanged;
			fHyRunKeyMonitor.ValueChanged += RunKeyRegistry_ValueChanged;
			fElRunKeyMonitor.ValueChanged += RunKeyRegistry_ValueChanged;
			fMecLabRunKeyMonitor.ValueChanged += RunKeyRegistry_ValueChanged;
			fFsimMenuCmdMonitor.ValueChanged += fFsimMenuCmdMonitor_ValueChanged;
			
			// Invoke runs the handlers on the UI thread and needs the form's handle, which is why
			// OnShown only hides the form and keeps the handle.
			processWatcher.ProcessStarted += () => { Invoke((MethodInvoker)delegate { OnFsimProcStart(); }); };
			processWatcher.ProcessExited += () => { Invoke((MethodInvoker)delegate { OnFsimProcExit(); }); };
			processWatcher.Start();

			// A program already running at startup is found by this scan and handled at once, with
			// the id recorded before OnFsimProcStart scans again.
			bool found = false;
			foreach (Process proc in Process.GetProcesses()) {
				// A process that exits while the list is read has no name any more.
				try {
				if (string.Equals(proc.ProcessName, FSIM_PROC_NAME, StringComparison.OrdinalIgnoreCase) ||
					string.Equals(proc.ProcessName, FSIM6_PROC_NAME, StringComparison.OrdinalIgnoreCase)) {
					fFsimProcId = proc.Id;
					found = true;
					break;
				}
				} catch { }
			}
			if (found) {
				OnFsimProcStart();
			}
			// Started last, after the GUID and all handlers are in place.
			fFsimMenuCmdMonitor.Start();

			base.OnLoad(e);
		}
		
		// Mono shows the form once OnLoad returns, whatever OnLoad set: it is hidden again before
		// it is drawn, and keeps its handle for the monitors' Invoke calls.
		protected override void OnShown(EventArgs e) {
			Visible = false;
			base.OnShown(e);
		}
		
		/// <summary>
		/// Releases the reserved licenses when the tray app closes, for example through the Exit
		/// item.
		/// </summary>
		void TrayApp_FormClosing(object sender, FormClosingEventArgs e) {
			StopLicenses();
		}

		/// <summary>
		/// Callback the login dialog runs for each submitted set of credentials. For every
		/// technology it gets a session token (Init) and the license info (Info). A reply listing
		/// license servers other than the current ones drops the session, switches servers and
		/// retries. retryCounter allows at most two switches: after the second it is 2, the switch
		/// test fails and the credentials count as valid. One technology that passes is enough for
		/// the login to succeed.
		/// </summary>
		bool ValidateLogin(LoginWindow loginWindow, LoginWindow.Credentials cred) {
			fUserAccount.Groupname = cred.C1;
			fUserAccount.Username = cred.C2;
			fUserAccount.Password = cred.C3;
			bool isValidCredentials = false;
			bool switchedServer = false;

			string error = null;
			ServerResponse invalidServerResponse = null;
			foreach (Technology tech in Enum.GetValues(typeof(Technology))) {
				int retryCounter = 0;
				do {
					switchedServer = false;
					JsonLicenseInfoReply.ServerFields servers;
					if (GetServerToken(tech, ref error, ref invalidServerResponse)
						&& GetAvailableLicenses(tech, ref error, ref invalidServerResponse, out servers)) {

						if (servers != null && servers.License != null && servers.License.Count > 0
							&& fWebCl.IsDifferentLicenseServerList(tech, servers.License)
							&& retryCounter < 2)
						{
							Disconnect(tech);
							fWebCl.SetLicenseServers(tech, servers.License);
							switchedServer = true;
							retryCounter++;
						}
						else {
							isValidCredentials = true;
						}
						// Chat servers are taken from every successful Info reply, including one
						// that triggers a server switch.
						if (servers != null && servers.Chat != null) {
							fWebCl.SetChatServers(tech, servers.Chat);
						}
					}
				} while (switchedServer && retryCounter < 3);
			}
			
			if (!isValidCredentials) {
				Log.WriteLine("Login failed for group: {0}, username: {1}", fUserAccount.Groupname, fUserAccount.Username);
				// A failed attempt waits 3.5 seconds before the dialog shows the message and the
				// last server reply that came back null.
				Thread.Sleep(3500);
				loginWindow.Message = ASLang.Translate("~Login_failed_");
				loginWindow.ServerResponse = invalidServerResponse;
			}
			
			return isValidCredentials;	
		}
		
		/// <summary>
		/// Shows the login dialog with the decrypted saved accounts and ValidateLogin as its check.
		/// Cancel returns false, and Abort also exits the application. Any result other than OK
		/// returns false, so the loop body runs once. After OK the account list is rebuilt from
		/// credList, so whatever the dialog left there is saved, and its first entry becomes the
		/// current account.
		/// </summary>
		bool Login() {
			List<UserAccount> accounts = ReadAccountsFromReg();
			List<LoginWindow.Credentials> credList = new List<LoginWindow.Credentials>();
			accounts.ForEach(ac => credList.Add(new LoginWindow.Credentials(ac.Groupname, ac.Username, ac.Password)));

			DialogResult dlgResult = DialogResult.None;

			while (dlgResult != DialogResult.OK) {
				dlgResult = LoginWindow.GetLoginInfo(null, credList, true, Properties.Resources.TrayIconActive, string.Format(ASLang.Translate("~_0__Login"), RENVEVIA_TITLE),
					ASLang.Translate("~Please_enter_your_group_credentials_"), ASLang.Translate("~Groupname"), 4, 80, false, false,
					ASLang.Translate("~User_Display_Name"), 4, 80, false, false,
					true,
					ASLang.Translate("~Password"), 6, 80, true, false, false,
					true, false, null, null, this.ValidateLogin, out fCancelLoginWindow);

				if (dlgResult == DialogResult.Cancel) {
					return false;
				} else if (dlgResult == DialogResult.Abort) {
					Application.Exit();
					return false;
				}

				if (dlgResult != DialogResult.OK) {
					return false;
				}
			}

			accounts.Clear();
			credList.ForEach(cred => accounts.Add(new UserAccount(cred.C2, cred.C1, cred.C3)));
			fUserAccount = accounts[0];
			WriteAccountsToReg(accounts);
			return true;
		}

		/// <summary>
		/// Returns an empty list when the value is missing or unreadable, so callers never get
		/// null.
		/// </summary>
		static List<UserAccount> ReadAccountsFromReg() {
			string keyPath = @"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA";
			string error = null;
			var accounts = RegistryIO.ReadEncypted<List<UserAccount>>(keyPath, RENVEVIA_ACCOUNTS_REGVAL, ref error);
			if (accounts == null)
				return new List<UserAccount>();
			return accounts;
		}

		/// <summary>
		/// Keeps only the first 10 accounts: with 12 entries, RemoveRange(10, 2) drops the last two
		/// before the encrypted write. A write error is left in error and not reported.
		/// </summary>
		static void WriteAccountsToReg(List<UserAccount> accounts) {
			string keyPath = @"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA";
			string error = null;
			if (accounts.Count > 10) {
				accounts.RemoveRange(10, accounts.Count - 10);
			}
			RegistryIO.WriteEncrypted(keyPath, RENVEVIA_ACCOUNTS_REGVAL, accounts, ref error);
		}

		/// <summary>
		/// Probes the license servers inside an ActivityIndicator and repeats the probe after proxy
		/// credentials are supplied. Saved proxy credentials are tried once, then cleared, so a
		/// second proxy prompt shows the dialog. Returns false when the probe fails for another
		/// reason, the proxy dialog is cancelled, or an exception occurs there. Credentials are
		/// saved only after a successful probe, and only if they came from storage or the save box
		/// was checked.
		/// </summary>
		bool InitializeWebClient() {
			string proxyName;
			string proxyPwd;
			bool savePass = false;
			ProxyCredentials.LoadCredentials(out proxyName, out proxyPwd);
			
			while (true) {
				// Runs inside the indicator, and setting DialogResult ends it. After a successful
				// probe, "Connected" stays visible for 1.5 seconds.
				ActivityIndicator.BackgroundWork probingJob = delegate(ActivityIndicator activityObj) {
					string error = null;
					ServerResponse invalidServerResponse = null;
					if (fWebCl.UpdateServerLists(ref error, ref invalidServerResponse) == false) {
						var indicatorMsg = ASLang.Translate("~Could_not_connect_to_the_license_server_");
						if (!string.IsNullOrEmpty(error)) {
							indicatorMsg += "\n" + error;
						}
						activityObj.ActivityMessage = indicatorMsg;
						activityObj.ServerResponse = invalidServerResponse;
						if (ProxyCredentials.IsProxyAuthenticationMessage(error)) {
							// This is a workaround to skip directly to the proxy authentication step
							activityObj.DialogResult = DialogResult.Cancel;
						}
						return;
					}

					activityObj.ActivityIcon = System.Drawing.SystemIcons.Information;
					activityObj.ActivityMessage = ASLang.Translate("~Connected_");
					activityObj.CancelButtonEnabled = false;
					Thread.Sleep(1500);
					activityObj.DialogResult = DialogResult.OK;
				};

				using (ActivityIndicator indicator = new ActivityIndicator(ASLang.Translate("~Connecting_to_license_servers_"), probingJob)) {
					indicator.Icon = Properties.Resources.TrayIconActive;
					indicator.Text = RENVEVIA_TITLE;

					indicator.ShowDialog();
					if (indicator.DialogResult != DialogResult.OK) {
						// Whether a proxy prompt is due is decided from the message text, which
						// the job built from the server error.
						if (indicator.ActivityMessage != null && ProxyCredentials.IsProxyAuthenticationMessage(indicator.ActivityMessage)) {
							try {
								ProxyUsed = true;

								// If the credentials are saved but it still requires a proxy authentication, try only once.
								if (!string.IsNullOrEmpty(proxyName) && proxyPwd != null) {
									ProxyCredentials.proxyUserName = proxyName;
									ProxyCredentials.proxyPassword = proxyPwd;
									proxyPwd = null;
									proxyName = null;
									savePass = true;
									continue;
								} else {
									ProxyCredentials proxyDlg = new ProxyCredentials(this.Icon);
									if (proxyDlg.ShowDialog(this) == DialogResult.OK) {
										savePass = proxyDlg.checkBoxSavePwd.Checked;
										ProxyCredentials.proxyUserName = proxyDlg.textBoxName.Text;
										ProxyCredentials.proxyPassword = proxyDlg.textBoxPwd.Text;
										continue;
									}
								}
							} catch {
							}
						}
						return false;
					} else if (savePass && !string.IsNullOrEmpty(ProxyCredentials.proxyUserName) && ProxyCredentials.proxyPassword != null) {
						ProxyCredentials.SaveCredentials();
					}
				}
				// Leaves the loop after a successful probe; only the continue statements above
				// repeat it.
				break;
			}
			return true;
		}
		
		/// <summary>
		/// Writes the tracked process id as text into CANCEL under all four technology keys, then
		/// forgets the id even if a write failed.
		/// </summary>
		void SetFsimCancel() {
			// only send Cancel to FluidSIM if the process is known
			if (fFsimProcId != -1) {  
				Log.WriteLine("Sending cancel message to FluidSIM.");
				try {
					// The numbers go as text: Mono, unlike .NET, does not convert them for a String value.
					Registry.SetValue(@"HKEY_CURRENT_USER\" + FSIM_P_REGKEY, FSIM_CANCEL_REGVAL, fFsimProcId.ToString(), RegistryValueKind.String);
					Registry.SetValue(@"HKEY_CURRENT_USER\" + FSIM_H_REGKEY, FSIM_CANCEL_REGVAL, fFsimProcId.ToString(), RegistryValueKind.String);
					Registry.SetValue(@"HKEY_CURRENT_USER\" + FSIM_E_REGKEY, FSIM_CANCEL_REGVAL, fFsimProcId.ToString(), RegistryValueKind.String);
					Registry.SetValue(@"HKEY_CURRENT_USER\" + FSIM_M_REGKEY, FSIM_CANCEL_REGVAL, fFsimProcId.ToString(), RegistryValueKind.String);
				} catch (Exception e) {
					Log.WriteLine("Cannot send CANCEL message to FluidSIM: {0}", e);
				}
			}			
			fFsimProcId = -1;
		}

		void OnProcessExit(object sender, EventArgs e) {
			SetFsimCancel();
		}

		/// <summary>
		/// A technology is in fStartedLicenses only after a successful Start, so its token, its
		/// secret and the chat window exist when the call proceeds.
		/// </summary>
		void OpenChat(Technology tech, string fileToUpload) {
			// Indicate a previous login has occurred
			if (!fStartedLicenses.Contains(tech)) {
				return;
			}
			fChatWindow.OpenChat(null, null, fServerTokens[tech], fServerSecrets[tech], tech, true, fileToUpload);
		}

		/// <summary>
		/// With fsimWindowAsParent the dialog is centred on the tracked program's main window. If
		/// that process or handle cannot be read, it falls back to no owner and the screen centre;
		/// unexpected exceptions are logged and rethrown. An open dialog is reused, and one shown
		/// without an owner is shown again with the parent when a parent is asked for.
		/// </summary>
		private void ShowConfDlg(bool fsimWindowAsParent) {
			FormStartPosition startPosition = FormStartPosition.CenterScreen;
			IWin32Window parent = null;

			if (fsimWindowAsParent) {
				try {
					IntPtr parentHandle = Process.GetProcessById(fFsimProcId).MainWindowHandle;
					startPosition = FormStartPosition.CenterParent;
					parent = new WindowHandleWrapper(parentHandle);
				} catch (Exception ex) {
					if (ex is ArgumentException || ex is InvalidOperationException ||
						ex is NotSupportedException || ex is PlatformNotSupportedException) {
						// Process not found or unable to read the MainWindowHandle
					} else {
						Log.WriteLine("Unknown exception while getting FluidSIM window handle: {0}", ex);
						throw;
					}
				}
			}

			if (fConfDialog != null) {
				if (fConfDialog.Owner == null && fsimWindowAsParent) {
					fConfDialog.Visible = false;
					fConfDialog.Show(parent);
					fConfDialog.CenterToParent();
				}
				fConfDialog.BringToFront();
				NativeMethods.SetForegroundWindow(fConfDialog.Handle);
			} else {
				fConfDialog = new ConfigDialog(fChatWindow);
				fConfDialog.StartPosition = startPosition;

				fConfDialog.FormClosing += (a, b) => {
					DialogResult dlgRes = fConfDialog.DialogResult;

					// Cleared first, so the next ShowConfDlg builds a new dialog whether this one
					// was accepted or cancelled.
					fConfDialog = null;

					if (dlgRes != DialogResult.OK) {
						return;
					}
					try {
						fChatTrayMenuItem.Text = ASLang.Translate(fChatTrayMenuItem.Tag as string);
						fMessagesTrayMenuItem.Text = ASLang.Translate(fMessagesTrayMenuItem.Tag as string);
						fPreferencesTrayMenuItem.Text = ASLang.Translate(fPreferencesTrayMenuItem.Tag as string);
						fExitTrayMenuItem.Text = ASLang.Translate(fExitTrayMenuItem.Tag as string);
					} catch (Exception ex) {
						Log.WriteLine("Exception during ASLang.Translate(): {0}", ex);
					}
				};

				fConfDialog.Show(parent);
				if (parent != null) {
					fConfDialog.CenterToParent();
				}
			}
		}

		/// <summary>
		/// Called by the watcher and by the startup scan without the process at hand, so it scans
		/// again and records the first matching process. It then probes the servers and logs in,
		/// writing CANCEL if either step fails. After login it answers a "Check" already pending in
		/// each Run value, starts that technology's monitor, and disables Exit while the program
		/// runs.
		/// </summary>
		void OnFsimProcStart() {
			// Find out whether the process is FluidSIM
			bool exeFound = false;
			foreach (Process proc in Process.GetProcesses()) {
				try {
					if (string.Equals(proc.ProcessName, FSIM_PROC_NAME, StringComparison.OrdinalIgnoreCase) ||
						string.Equals(proc.ProcessName, FSIM6_PROC_NAME, StringComparison.OrdinalIgnoreCase)) {
						fFsimProcId = proc.Id;
						fFsimProcName = proc.ProcessName;
						exeFound = true;
						break;
					}
				} catch { }
			}
			if (!exeFound) {
				return;
			}

			// Process was found, so initialize. First initialize proxy, server lists, ...
			Log.WriteLine("{0} process detected.", fFsimProcName);
			fTrayIcon.Icon = Properties.Resources.TrayIconActive;
			if (this.InitializeWebClient() == false || this.Login() == false) {
				SetFsimCancel();
				return;
			}

			// ... then ask the server for the number of available licenses and monitor the value of
			// the "Run" registry key.
			string fsimPUserJobCheckStatus = null;
			string fsimHUserJobCheckStatus = null;
			string fsimEUserJobCheckStatus = null;
			string fsimMUserJobCheckStatus = null;

			try {
				// A missing key or value yields null and skips the pending-request step. A value
				// stored as a non-string type makes the cast throw, which leads to the error path.
				fsimPUserJobCheckStatus = (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + FSIM_P_REGKEY, FSIM_RUN_REGVAL, null);
				fsimHUserJobCheckStatus = (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + FSIM_H_REGKEY, FSIM_RUN_REGVAL, null);
				fsimEUserJobCheckStatus = (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + FSIM_E_REGKEY, FSIM_RUN_REGVAL, null);
				fsimMUserJobCheckStatus = (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + FSIM_M_REGKEY, FSIM_RUN_REGVAL, null);
			} catch (Exception ex) {
				Log.WriteLine("Cannot read {0} registry value: {1}", FSIM_RUN_REGVAL, ex);
				ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), ex.Message);
				Application.Exit();
				return;
			}
			
			bool updated = true;
			// OnFsimRunKeyChange returns false for a handled "Check", so updated stays true and
			// the monitor starts, waiting for the following "True".
			if (fsimPUserJobCheckStatus == "Check") {
				updated = !this.OnFsimRunKeyChange(Technology.Pneumatics, fsimPUserJobCheckStatus);
			}
			if (updated) {
				fPnRunKeyMonitor.Start();
			}

			updated = true;
			if (fsimHUserJobCheckStatus == "Check") {
				updated = !this.OnFsimRunKeyChange(Technology.Hydraulics, fsimHUserJobCheckStatus);
			}
			if (updated) {
				fHyRunKeyMonitor.Start();
			}

			updated = true;
			if (fsimEUserJobCheckStatus == "Check") {
				updated = !this.OnFsimRunKeyChange(Technology.Electrical, fsimEUserJobCheckStatus);
			}
			if (updated) {
				fElRunKeyMonitor.Start();
			}

			updated = true;
			if (fsimMUserJobCheckStatus == "Check") {
				updated = !this.OnFsimRunKeyChange(Technology.MecLab, fsimMUserJobCheckStatus);
			}
			if (updated) {
				fMecLabRunKeyMonitor.Start();
			}
			
			fExitTrayMenuItem.Enabled = false;
		}
		
		/// <summary>
		/// Closes a login dialog still open for the departed program, stops watching the Run values
		/// and releases all reserved licenses.
		/// </summary>
		void OnFsimProcExit() {
			Log.WriteLine("{0} process exited.", fFsimProcName);
			fTrayIcon.Icon = Properties.Resources.TrayIconInactive;

			if (fCancelLoginWindow != null)
				fCancelLoginWindow();

			fExitTrayMenuItem.Enabled = true;
			// Reset here without writing CANCEL, so a later OnProcessExit writes nothing for this
			// process.
			fFsimProcId = -1;
			fPnRunKeyMonitor.Stop();
			fHyRunKeyMonitor.Stop();
			fElRunKeyMonitor.Stop();
			fMecLabRunKeyMonitor.Stop();
			StopLicenses();
		}
		
		/// <summary>
		/// Steps in order: the updaters stop, the chat window drops its technologies and is
		/// disposed, then a "Quit" with each technology's token releases its reservation, with Quit
		/// errors ignored. This runs on both process exit and FormClosing, and a second run finds
		/// fStartedLicenses empty.
		/// </summary>
		void StopLicenses() {
			fChatTrayMenuItem.MenuItems.Clear();
			fChatTrayMenuItem.Enabled = false;

			// Stop license timers and release reserved license(s) ("Quit")
			foreach(LicenseUpdater lu in new LicenseUpdater[] { fPnLicUpdater, fHyLicUpdater, fElLicUpdater, fMecLabLicUpdater }) {
				if (lu != null)
					lu.Stop();
			}
			
			if (fChatWindow != null) {
				fStartedLicenses.ForEach(i => fChatWindow.RemoveTechnology(i));
				fChatWindow.Dispose();
				fChatWindow = null;
			}

			foreach (Technology tech in fStartedLicenses) {
				// Release reserved licenses
				JsonEventQuery query = new JsonEventQuery("Quit");
				string error = null;
				fWebCl.QueryServer<JsonReply>(this, query, tech, SRV_UPDATE_FUNC, fServerTokens[tech], fServerSecrets[tech], null, false, ref error);
			}
			fStartedLicenses.Clear();
		}

		/// <summary>
		/// Sends "Init" without a token and stores the returned token and secret for the
		/// technology. invalidServerResponse is set only when QueryServer returned null, not when
		/// the server answered with a non-zero Status.
		/// </summary>
		bool GetServerToken(Technology tech, ref string error, ref ServerResponse invalidServerResponse) {
			JsonEventQuery query = new JsonEventQuery("Init");
			string badServerRes;
			string badServerCode;
			var response = fWebCl.QueryServer<JsonInitTokenReply>(this, query, tech, SRV_UPDATE_FUNC, null, null, null, false, ref error, out badServerRes, out badServerCode);
			if (response == null || response.Status != 0) {
				if (response == null) {
					invalidServerResponse = new ServerResponse(badServerRes, badServerCode);
				}
				return false;
			}
			fServerTokens[tech] = response.Token;
			fServerSecrets[tech] = response.Secret;
			return true;
		}

		/// <summary>
		/// Sends "Quit" for the current session and clears the token and secret only when a reply
		/// came back; with no token it does nothing.
		/// </summary>
		void Disconnect(Technology technology) {
			string curTok;
			if (fServerTokens != null && fServerTokens.TryGetValue(technology, out curTok) && !string.IsNullOrEmpty(curTok)) {
				JsonEventQuery query = new JsonEventQuery("Quit");
				string error = null;
				var reply = fWebCl.QueryServer<JsonReply>(this, query, technology, SRV_UPDATE_FUNC, fServerTokens[technology], fServerSecrets[technology], null, false, ref error);
				if (reply != null) {
					fServerTokens[technology] = null;
					fServerSecrets[technology] = null;
				}
			}
		}

		/// <summary>
		/// Sends "Info" with the GUID, account fields, process id and hash. On success it stores
		/// the free license count and hands back the server lists. On failure the count is reset to
		/// 0, so a later "Check" reports no licenses.
		/// </summary>
		bool GetAvailableLicenses(Technology tech, ref string error, ref ServerResponse invalidServerResponse, out JsonLicenseInfoReply.ServerFields serverList) {
			serverList = null;
			JsonUserQuery query = new JsonUserQuery("Info", fGuid, fUserAccount.Username, fUserAccount.Groupname, fUserAccount.Password, this.fFsimProcId.ToString(), Hash);
			string badServerRes;
			string badServerCode;
			JsonLicenseInfoReply response = fWebCl.QueryServer<JsonLicenseInfoReply>(this, query, tech, SRV_UPDATE_FUNC, fServerTokens[tech], fServerSecrets[tech], null, false, ref error, out badServerRes, out badServerCode);
			if (response == null || response.Status != 0) {
				fAvailableLicenses[tech] = 0;
				if (response == null) {
					invalidServerResponse = new ServerResponse(badServerRes, badServerCode);
				}
				return false;
			}
			if (response.IsHomeUse)
				this.IsHomeUse = true;
			fAvailableLicenses[tech] = response.FreeLicenses;
			if (response.ServerList != null) {
				serverList = response.ServerList;
			}
			return true;
		}

		/// <summary>
		/// Handles one Run request for a technology and returns true only when a license was
		/// reserved. "Check" writes the license count, clears Run and returns false, so the monitor
		/// keeps watching. "True" starts an updater, reserves via "Start", clears Run and sets up
		/// chat. Any other value, such as the empty string written after answering, returns false.
		/// </summary>
		bool OnFsimRunKeyChange(Technology tech, string curVal) {
			string fsimMainRegKeyPath = @"HKEY_CURRENT_USER\";
			switch (tech) {
				case BelteNia.Technology.Pneumatics: fsimMainRegKeyPath += FSIM_P_REGKEY; break;
				case BelteNia.Technology.Hydraulics: fsimMainRegKeyPath += FSIM_H_REGKEY; break;
				case BelteNia.Technology.MecLab: fsimMainRegKeyPath += FSIM_M_REGKEY; break;
				default: fsimMainRegKeyPath += FSIM_E_REGKEY; break;
			}
			string currentJobStatus = curVal;
			
			if(currentJobStatus == "Check") {
				try {
					if (this.IsHomeUse) {
						// For home use the license count is reset to 0 if a proxy is used
						// or the local license check does not allow another start.
						if (ProxyUsed || Licensing.CheckLicense(tech, 1) || !Licensing.DLLFound) {
							fAvailableLicenses[tech] = 0;
						}
					}
					// The count goes as text, for example "3", and LicCount is written before Run
					// is cleared.
					Registry.SetValue(fsimMainRegKeyPath, FSIM_LICCOUNT_REGVAL, fAvailableLicenses[tech].ToString(), RegistryValueKind.String);
					Registry.SetValue(fsimMainRegKeyPath, FSIM_RUN_REGVAL, string.Empty);
				} catch (Exception e) {
					Log.WriteLine("Error writing license count to registry: {0}", e);
					ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), e.Message);
					Application.Exit();
					return false;
				}
			} else if (currentJobStatus == "True") {
				string licName;
				// Start license timers
				switch (tech) {
					case BelteNia.Technology.Pneumatics:
						fPnLicUpdater = new LicenseUpdater(this, tech, fServerTokens[tech], fServerSecrets[tech], FSIM_P_REGKEY, SRV_UPDATE_FUNC, fWebCl);
						fPnLicUpdater.Start();
						licName = ASLang.Translate("~FluidSIM_P");
						break;
					case BelteNia.Technology.Hydraulics:
						fHyLicUpdater = new LicenseUpdater(this, tech, fServerTokens[tech], fServerSecrets[tech], FSIM_H_REGKEY, SRV_UPDATE_FUNC, fWebCl);
						fHyLicUpdater.Start();
						licName = ASLang.Translate("~FluidSIM_H");
						break;
					case BelteNia.Technology.MecLab:
						fMecLabLicUpdater = new LicenseUpdater(this, tech, fServerTokens[tech], fServerSecrets[tech], FSIM_M_REGKEY, SRV_UPDATE_FUNC, fWebCl);
						fMecLabLicUpdater.Start();
						licName = ASLang.Translate("~FluidSIM_M");
						break;
					default:
						fElLicUpdater = new LicenseUpdater(this, tech, fServerTokens[tech], fServerSecrets[tech], FSIM_E_REGKEY, SRV_UPDATE_FUNC, fWebCl);
						fElLicUpdater.Start();
						licName = ASLang.Translate("~FluidSIM_E");
						break;
				}

				// Reserve a license ("Start")
				JsonEventQuery query = new JsonEventQuery("Start");
				JsonLicenseInfoReply response = new JsonLicenseInfoReply();
				string error = null;
				response = fWebCl.QueryServer<JsonLicenseInfoReply>(this, query, tech, SRV_UPDATE_FUNC, fServerTokens[tech], fServerSecrets[tech], null, false, ref error);
				// On failure CANCEL receives "StartError" and false is returned, so the caller
				// does not stop the Run monitor.
				if (response == null || response.Status != 0) {
					// Something went wrong so we tell FluidSIM not to continue
					Log.WriteLine(@"Status != 0, writing 'StartError' to {0}\CANCEL", fsimMainRegKeyPath);
					try {
						Registry.SetValue(fsimMainRegKeyPath, FSIM_CANCEL_REGVAL, "StartError");
					} catch (Exception e) {
						Log.WriteLine("Error writing 'StartError' to registry: {0}", e);
						ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), e.Message);
						Application.Exit();
					}
					return false;
				}

				// Tell FluidSIM that we have reserved a license
				try {
					Registry.SetValue(fsimMainRegKeyPath, FSIM_RUN_REGVAL, string.Empty);
				} catch (Exception e) {
					Log.WriteLine("Error while clearing {0} registry value: {1}", FSIM_RUN_REGVAL, e);
					ErrorDialog.ShowError(ASLang.Translate("~Unable_to_communicate_with_the_FluidSIM_process_n_n_0_"), e.Message);
					Application.Exit();
					return false;
				}

				// Recorded only after the reservation succeeded and Run was cleared; from here on
				// the technology can chat and gets a "Quit" in StopLicenses.
				fStartedLicenses.Add(tech);

				// Create chat window
				if (fChatWindow == null) {
					fChatWindow = new GaldaRa.ChatWindow(this, fTrayIcon.Icon, fWebCl, fGuid, fUserAccount.Username, false);
					fChatWindow.MessageMonitor.AdminMessagesArrived += MessageMonitor_AdminMessagesArrived;
					fChatWindow.MessageMonitor.AdminStatusChanged += MessageMonitor_AdminStatusChanged;
				}
				fChatWindow.AddTechnology(tech, fServerTokens[tech], fServerSecrets[tech]);

				fChatTrayMenuItem.Enabled = true;
				// One submenu item per technology. Tag holds the technology for fTrayMenu_OnChat
				// and MessageMonitor_AdminStatusChanged, and the item is enabled only while that
				// admin is online.
				var item = new MenuItem();
				item.Text = licName;
				item.Click += fTrayMenu_OnChat;
				item.Tag = tech;
				item.Enabled = fChatWindow.MessageMonitor.AdminOnline(tech);
				fChatTrayMenuItem.MenuItems.Add(item);
				fUpdateAdminChatMenuItemText(item);
				fWriteAdminStatusToRegistry();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes a summary such as "P:True H:False E:False M:True" under the RENVEVIA key. All
		/// four technologies are asked, reserved or not, and write errors are ignored.
		/// </summary>
		private void fWriteAdminStatusToRegistry() {
			if (fChatWindow == null) {
				return;
			}

			var adminStatusMsg = new StringBuilder();

			var isAdminOnline = fChatWindow.MessageMonitor.AdminOnline(Technology.Pneumatics);
			adminStatusMsg.Append("P:" + isAdminOnline.ToString());

			isAdminOnline = fChatWindow.MessageMonitor.AdminOnline(Technology.Hydraulics);
			adminStatusMsg.Append(" H:" + isAdminOnline.ToString());

			isAdminOnline = fChatWindow.MessageMonitor.AdminOnline(Technology.Electrical);
			adminStatusMsg.Append(" E:" + isAdminOnline.ToString());

			isAdminOnline = fChatWindow.MessageMonitor.AdminOnline(Technology.MecLab);
			adminStatusMsg.Append(" M:" + isAdminOnline.ToString());

			string error = null;
			RegistryIO.Write<string>(@"HKEY_CURRENT_USER\Software\Zallevia Didactic\RENVEVIA", RENVEVIA_ADMINSTATUS_REGVAL, adminStatusMsg.ToString(), ref error);
		}

		/// <summary>
		/// Maps the sending monitor to its technology, with Electrical as the fallback. Once a
		/// license is reserved it stops that monitor, so later changes to that Run value go
		/// unhandled until the next OnFsimProcStart starts it again.
		/// </summary>
		void RunKeyRegistry_ValueChanged(object sender, RegistryMonitor.ValueChangedEventArgs args) {
			RegistryMonitor monitor = (RegistryMonitor)sender;

			Technology tech;
			if (sender == this.fPnRunKeyMonitor)
				tech = BelteNia.Technology.Pneumatics;
			else if (sender == this.fHyRunKeyMonitor)
				tech = BelteNia.Technology.Hydraulics;
			else if (sender == this.fMecLabRunKeyMonitor)
				tech = BelteNia.Technology.MecLab;
			else
				tech = BelteNia.Technology.Electrical;

			if (OnFsimRunKeyChange(tech, (string)args.CurrentValue)) {
				monitor.Stop();
			}
		}

		/// <summary>
		/// Handles one command from the program. The value is cleared at once so the same command
		/// can be sent again, and an empty value returns early. An optional prefix such as "{H}"
		/// selects the technology, so "{H}Chat" becomes Hydraulics and "Chat". "Messages" and
		/// "Properties" work with or without a prefix, while the remaining commands need one.
		/// </summary>
		void fFsimMenuCmdMonitor_ValueChanged(object sender, RegistryMonitor.ValueChangedEventArgs e) {
			string curVal = (string)e.CurrentValue;
			if (string.IsNullOrEmpty(curVal)) {
				return;
			}
			string error = null;
			RegistryIO.Write<string>(e.KeyName, e.ValueName, "", ref error);

			Technology? tech = null;
			if (curVal.StartsWith("{P}")) {
				tech = Technology.Pneumatics;
			} else if (curVal.StartsWith("{H}")) {
				tech = Technology.Hydraulics;
			} else if (curVal.StartsWith("{E}")) {
				tech = Technology.Electrical;
			} else if (curVal.StartsWith("{M}")) {
				tech = Technology.MecLab;
			}
			if (tech.HasValue) {
				// Every prefix is three characters long, so the length of "{P}" strips whichever
				// one matched.
				curVal = curVal.Remove(0, "{P}".Length);
			}

			switch (curVal) {
				case "Messages":
					fMessagesTrayMenuItem.PerformClick();
					return;
				case "Properties":
					this.ShowConfDlg(true);
					return;
			}

			// Only technology-specific commands remain from now on.
			if (!tech.HasValue) {
				Log.WriteLine("Unrecognized technology for command '{0}'.", curVal);
				return;
			}

			// Chat is ignored while the chat menu item is disabled, that is, until a license has
			// been reserved.
			if (curVal == "Chat") {
				if (fChatTrayMenuItem.Enabled) {
					OpenChat(tech.Value, null);
				}
				return;
			}

			// Everything after "SendFile " is passed as the file to upload, so "{P}SendFile a.txt"
			// gives a.txt for Pneumatics.
			if (curVal.StartsWith("SendFile ")) {
				curVal = curVal.Remove(0, "SendFile ".Length);
				this.OpenChat(tech.Value, curVal);
				return;
			}

			// Like SendFile, but the file is deleted right after OpenChat returns, even when
			// OpenChat returned early because the technology holds no license; a failed delete is
			// only logged.
			if (curVal.StartsWith("SendTmpFile ")) {
				curVal = curVal.Remove(0, "SendTmpFile ".Length);
				this.OpenChat(tech.Value, curVal);
				try {
					File.Delete(curVal);
				} catch (Exception ex) {
					Log.WriteLine("Error while deleting temp '{0}' file: {1}", curVal, ex);
				}
				return;
			}
		}

		/// <summary>
		/// Adds each arriving message to the history window and shows it in its own modal box. The
		/// temporary TopMost owner keeps those boxes above other windows and is disposed after the
		/// last one.
		/// </summary>
		void MessageMonitor_AdminMessagesArrived(object sender, GaldaRa.MessagesArrivedEventArgs e) {
			using (var owner = new Form { TopMost = true }) {
				foreach (GaldaRa.TextMessage msg in e.Messages) {
					fMsgDisplay.AddMessage(msg.SenderName, msg.Text);
					MessageBox.Show(owner, msg.Text, string.Format(ASLang.Translate("~Message_from_0_"), msg.SenderName),
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Appends the translated offline suffix to a disabled item only once, checked with
		/// EndsWith, and removes it from an enabled item.
		/// </summary>
		void fUpdateAdminChatMenuItemText(MenuItem menuItem) {
			string onlineStatus = " (" + ASLang.Translate("~Admin_is_offline") + ")";
			if (menuItem.Enabled) {
				menuItem.Text = menuItem.Text.Replace(onlineStatus, "");
			} else {
				if (!menuItem.Text.EndsWith(onlineStatus))
					menuItem.Text += onlineStatus;
			}
		}

		/// <summary>
		/// Updates only the first submenu item whose Tag matches the technology, then rewrites the
		/// registry summary. A technology with no reserved license has no item, and the event
		/// changes nothing.
		/// </summary>
		void MessageMonitor_AdminStatusChanged(object sender, GaldaRa.AdminStatusEventArgs e) {
			foreach (MenuItem menuItem in fChatTrayMenuItem.MenuItems) {
				if ((Technology)menuItem.Tag == e.Tech) {
					menuItem.Enabled = e.IsOnline;
					fUpdateAdminChatMenuItemText(menuItem);
					fWriteAdminStatusToRegistry();
					break;
				}
			}
		}
		
		/// <summary>
		/// Only the left button is handled here, since NotifyIcon shows the menu on a right click
		/// itself; errors are logged, not shown.
		/// </summary>
		void TrayIcon_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}

			try {
				// NotifyIcon shows its menu only on right click, so its non-public ShowContextMenu
				// is called through reflection to show it on left click as well. Mono's NotifyIcon
				// has none: there the menu is shown at the pointer, as its right click does.
				MethodInfo showContextMenu = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
				if (showContextMenu != null)
					showContextMenu.Invoke(fTrayIcon, null);
				else
					fTrayMenu.Show(this, PointToClient(MousePosition));
			} catch (Exception ex) {
				Log.WriteLine("Error in left click tray menu handler: {0}", ex);
			}
		}
		
		/// <summary>
		/// Tag holds the Technology set when OnFsimRunKeyChange created the item.
		/// </summary>
		void fTrayMenu_OnChat(object sender, EventArgs e) {
			OpenChat((Technology)((MenuItem)sender).Tag, null);
		}
		
		/// <summary>
		/// The one history window is reused: it is shown owned by the tray form, restored from
		/// minimized and brought forward.
		/// </summary>
		void fTrayMenu_OnMessages(object sender, EventArgs e) {
			if (fMsgDisplay.Visible == false) {
				fMsgDisplay.Show(this);
			}
			
			if (fMsgDisplay.WindowState == FormWindowState.Minimized) {
				fMsgDisplay.WindowState = FormWindowState.Normal;
			}
			fMsgDisplay.BringToFront();
		}
		
		/// <summary>
		/// Opened from the tray, the preferences dialog has no owner and is centred on screen; the
		/// command value opens it over the program's window instead.
		/// </summary>
		void fTrayMenu_OnPreferences(object sender, EventArgs e) {
			this.ShowConfDlg(false);
		}
		
		/// <summary>
		/// Closing raises FormClosing, which releases the licenses; this item is disabled while the
		/// program runs.
		/// </summary>
		void fTrayMenu_OnExit(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// The title is a translation key, converted when the constructor calls ASLang.Translate on
		/// the form.
		/// </summary>
		void InitializeComponent() {
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 262);
			this.Name = "TrayApp";
			// Set before the handle exists: set later, Mono makes a new handle and loses it
			// while the login waits in OnLoad.
			this.ShowInTaskbar = false;
			this.Text = "~FluidSIM_RENVEVIA_Tray";
			this.ResumeLayout(false);
		}
	}
}
