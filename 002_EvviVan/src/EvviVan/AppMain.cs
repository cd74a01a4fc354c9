/*
 * Starts the program as a single instance. A named mutex detects a copy that is already running.
 * In that case the file arguments are handed over through a per-user registry key, the running
 * copy's window is brought forward, and this copy exits. Otherwise Main handles the --quit and
 * --register switches and makes sure the helper processes run, unless --homeuse is given. It then
 * sets the shared flag SharedResources._f2554_ from a query and runs the main form. After the form
 * closes, it stops helpers according to the drive they run from.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;
using EvviVan;
using GalriVia;
using System.IO;
using System.Data;



namespace EvviVan
{
	/// <summary>
	/// Main class.
	/// </summary>
	static class AppMain
	{
		/// <summary>
		/// Held in a static field so the mutex object stays referenced for the whole of Main.
		/// </summary>
		private static System.Threading.Mutex _settingweredoneonce = null;

		public static string instanceRequest = "";
		public static int instanceState = -3;

		[STAThread]
		static void Main(string[] args)
		{
			GalriVia.SharedResources._f257b_ = Process.GetCurrentProcess().Id;
			bool createdNew;

			try
			{
				// The mutex is created owned. createdNew is false when the name already exists, so
				// another instance is running.
				_settingweredoneonce = new System.Threading.Mutex(true, "{4b2d6f8e-3e04-4794-be01-c70ceb5be426}", out createdNew);
				if (!createdNew)
				{
					if (args.Length > 0)
					{
						// CreateSubKey opens the per-user key or creates it. The running instance
						// reads the file list from there.
						Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\ValdeVan\\FluidSIM\\Open");
						if (regKey != null)
						{
							int c = 1;
							foreach (string a1 in args)
							{
								// Switches are not stored. Only the remaining arguments become
								// File1, File2, and so on.
								if (!a1.StartsWith("TECH=") && !a1.StartsWith("--admin") && !a1.StartsWith("--register"))
								{
									regKey.SetValue("File" + c.ToString(), a1);
									// The test uses c before the post-increment. With 70 file
									// arguments, File1 to File64 are written, and the loop stops
									// after File64 because 64 >= 64.
									if (c++ >= 64) break;
								}
							}
							regKey.Close();
						}
					}

					// Each fallback lookup is tried only while no process has been found, so the
					// first name that matches decides the list.
					Process[] processes = Process.GetProcessesByName(Process.GetCurrentProcess().MainModule.ModuleName);
					if (processes.Length < 1) processes = Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath));
					if (processes.Length < 1) processes = Process.GetProcessesByName("fluiddraw5");
					if (processes.Length < 1) processes = Process.GetProcessesByName("fluiddrawp5");
					if (processes.Length < 1) processes = Process.GetProcessesByName("FLUIDD~1");
					if (processes.Length < 1) processes = Process.GetProcessesByName("fluidsim5");
					if (processes.Length < 1) processes = Process.GetProcessesByName("FLUIDS~1");

					foreach (Process p in processes)
					{
						// Processes without a main window are passed over.
						if (p.MainWindowHandle != IntPtr.Zero)
						{
							GalriVia.OS.User32.SendMessage(p.MainWindowHandle, 6, 11067, 2265);
							if (GalriVia.OS.User32.IsIconic(p.MainWindowHandle))
								GalriVia.OS.User32.ShowWindow(p.MainWindowHandle, 9);
							GalriVia.OS.User32.SetForegroundWindow(p.MainWindowHandle);
							Thread.Sleep(500);
						}
					}

					return;
				}
			}
			catch
			{ }
			bool registryKeyExist;

			// Exceptions in the handover above are swallowed, so a failure there continues into a
			// normal start.
			try
			{
				if (args.Length > 0)
				{
					if (args[0] == "--quit")
					{
						int n16 = 136;
						// This stores the parent of the executable's folder. For example,
						// C:\App\bin\x.exe gives C:\App.
						GalriVia.SharedResources._f257c_ = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\..");
						GalriVia._c1e6_.GetWibuInfo(GalriVia.SharedResources._f2592_, null, -n16);
						return;
					}
					else if (args[0] == "--register")
					{
						// Registration is launched only when none of the three machine keys holds
						// a PROD_ID longer than 11 characters.
						registryKeyExist = false;
						
						if (registryKeyExist1("SOFTWARE\\Zallevia Didactic\\FLUIDSIM_P5"))
							registryKeyExist = true;
						if (registryKeyExist1("SOFTWARE\\Zallevia Didactic\\FLUIDSIM_H5"))
							registryKeyExist = true;
						if (registryKeyExist1("SOFTWARE\\Zallevia Didactic\\FLUIDSIM_E5"))
							registryKeyExist = true;

						if (!registryKeyExist)
						{
							String registerCodeMeterAppPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "RegisterFluidSIM.exe");

							// If the tool is not next to the executable, the bare name is tried
							// relative to the current directory.
							if (!File.Exists(registerCodeMeterAppPath))
								registerCodeMeterAppPath = "RegisterFluidSIM.exe";

							if (File.Exists(registerCodeMeterAppPath))
							{
								System.Diagnostics.Process registerCodeMeterAppProc = System.Diagnostics.Process.Start(new ProcessStartInfo(registerCodeMeterAppPath) { Arguments = GetCurrentCulture() });
								// Main returns only when a process was actually started. Otherwise
								// it falls through to a normal start.
								if( registerCodeMeterAppProc != null)
									return;
							}
						}
					}
				}
			}
			catch
			{ }

			// SetCompatibleTextRenderingDefault throws once a window exists, so both calls stay
			// before any form is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			bool wasCodeMeterStarted = false;
			bool skipLicenseCheck = false;
			
			if (args.Length > 0)
			{
				if (args[0] == "--homeuse")
					skipLicenseCheck = true;
			}

			if (!skipLicenseCheck)
			{
				Process[] processLst = ProcessesNamed("CodeMeter");

				if( processLst.Length < 1)
				{
					Process codeMeterProc = new Process();
					
					// The candidates are tried in order. Only the last one found is used.
					codeMeterProc.StartInfo.FileName = Path.Combine(Application.ExecutablePath, "CodeMeter.exe");

					if ( !File.Exists(codeMeterProc.StartInfo.FileName) )
						codeMeterProc.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CodeMeter.exe");

					if ( !File.Exists(codeMeterProc.StartInfo.FileName) )
						codeMeterProc.StartInfo.FileName = Path.Combine(Directory.GetCurrentDirectory(), "CodeMeter.exe");
					
					if ( File.Exists(codeMeterProc.StartInfo.FileName) )
					{
						// This changes the current directory for the rest of the process, which
						// affects later lookups relative to it.
						Directory.SetCurrentDirectory(Path.GetDirectoryName(codeMeterProc.StartInfo.FileName));
						wasCodeMeterStarted = codeMeterProc.Start();
					}

					// If the helper is not running and cannot be started, Main exits without
					// showing any UI.
					if (!wasCodeMeterStarted)
						return;
				}
				
				GalriVia.LibraryLoader.Native.loadExportDLL( Application.ExecutablePath );
				String licPath = GetRENVEVIAClientPath(Application.ExecutablePath);
				if (licPath != null)
				{
					_c1e6_._f34de_ licNum = _c1e6_._f34de_.UsServiceCounter;
					int service1, service2;
					uint service3, service4;

					// The flag is set only when the call returns 0 and service1 is positive.
					if (_c1e6_._f34e6_((int)licNum, ProductInfo.GetProductCode(), null, out service1, out service2, out service3, out service4) == 0 && service1 > 0)
					{
						// Permission from License for using LAN 
						GalriVia.SharedResources._f2554_ = true;
					}
				}
			}
			else
			{
				// With --homeuse, the query and the first helper are skipped and the flag is set
				// directly.
				GalriVia.SharedResources._f2554_ = true;
			}

			if (GalriVia.SharedResources._f2554_)
			{
				Process[] processReleaseLst = ProcessesNamed("RENVEVIAClient");

				if( processReleaseLst.Length < 1)
				{
					bool wasRENVEVIAStarted = false;
					Process renveViaProc = new Process();

					renveViaProc.StartInfo.FileName = GetRENVEVIAClientPath(Application.ExecutablePath);

					if ( renveViaProc.StartInfo.FileName != null && File.Exists(renveViaProc.StartInfo.FileName) )
					{
						Directory.SetCurrentDirectory(Path.GetDirectoryName(renveViaProc.StartInfo.FileName));
						wasRENVEVIAStarted = renveViaProc.Start();
					}

					// A failed start clears the flag again and ends the program.
					if (!wasRENVEVIAStarted)
					{
						GalriVia.SharedResources._f2554_ = false;
						return;
					}

					// Marks that a helper was started here, which enables the cleanup blocks that
					// run after the form closes.
					wasCodeMeterStarted = wasRENVEVIAStarted;
				}

				GalriVia.LibraryLoader.Native.loadExportDLL( Application.ExecutablePath );
			}

			try
			{
				// Run blocks until the form closes. Its exceptions are swallowed so the cleanup
				// below still runs.
				Application.Run(new _c86_( args) );
			}
			catch ( Exception )
			{}

			GalriVia._c1e6_.GetWibuInfo( System.Windows.Forms.Application.ExecutablePath, 10);

			if (wasCodeMeterStarted)
			{
				Process[] codeMeterProcList = ProcessesNamed("CodeMeter");

				try
				{
					// Acts only when exactly one matching process exists.
					if (codeMeterProcList.Length == 1)
					{
						DriveInfo[] integratedDriveList = DriveInfo.GetDrives();
						// Drive root of the helper's executable in upper case, for example "E:\".
						// DriveInfo.Name has the same form, so the two can be compared directly.
						String codeMeterDeviceId = Directory.GetDirectoryRoot(Path.GetDirectoryName(codeMeterProcList[0].MainModule.FileName)).ToUpper();

						for (int n16 = 0; n16 < integratedDriveList.Length; n16++)
						{
							if (integratedDriveList[n16].Name.ToUpper() == codeMeterDeviceId)
							{
								// Without the 64-bit library, a helper on a non-removable drive is
								// left running. In every other case it is killed.
								if (!GalriVia._c1e6_.use64BitLibrary && (integratedDriveList[n16].DriveType != DriveType.Removable))
									break;

								codeMeterProcList[0].Kill();
								break;
							}
						}
					}
				}
				catch
				{}
			}

			if (GalriVia.SharedResources._f2554_)
			{
				if (wasCodeMeterStarted)
				{
					Process[] renveViaProcList = ProcessesNamed("RENVEVIAClient");

					try
					{
						if (renveViaProcList.Length == 1)
						{
							DriveInfo[] integratedDriveList = DriveInfo.GetDrives();
							String renveviaDeviceId = Directory.GetDirectoryRoot(Path.GetDirectoryName(renveViaProcList[0].MainModule.FileName)).ToUpper();
							
							for (int n16 = 0; n16 < integratedDriveList.Length; n16++) 
							{
								if (integratedDriveList[n16].Name.ToUpper() == renveviaDeviceId)
								{
									// The second helper is killed whenever its drive root is among
									// the listed drives. An exception, such as a denied MainModule
									// read, leaves it running.
									renveViaProcList[0].Kill();
									break;
								}
							}
						}
					}
					catch ( Exception exc )
					{}
				}
			}
		}

		/// <summary>
		/// get path of the RENVEVIA client executable
		/// </summary>
		private static String GetRENVEVIAClientPath(String exePath)
		{
			// Three candidates are checked in order, and the first existing file wins. The result
			// is null when none exists, and callers test for that.
			String resultPath = "RENVEVIAClient.exe";
			String fullPath = Path.Combine(exePath, resultPath);

			if (File.Exists(fullPath))
				return fullPath;

			fullPath = Path.Combine(Path.GetDirectoryName(exePath), resultPath);

			if (File.Exists(fullPath))
				return fullPath;

			fullPath = Path.Combine(Directory.GetCurrentDirectory(), resultPath);

			if (File.Exists(fullPath))
				return fullPath;

			return null;
		}


		

		/// <summary>
		/// The running processes of a program. Under Mono a .NET program runs as the runtime
		/// (mono-sgen), so there its command line names the program, e.g. ".../CodeMeter.exe".
		/// </summary>
		private static Process[] ProcessesNamed(string name)
		{
			Process[] found = Process.GetProcessesByName(name);
			// Off Unix the direct result is returned even when it is empty. On Unix an empty
			// result triggers the command-line scan below.
			if (found.Length > 0 || Environment.OSVersion.Platform != PlatformID.Unix)
				return found;
			System.Collections.Generic.List<Process> list = new System.Collections.Generic.List<Process>();
			foreach (Process p in Process.GetProcesses())
				try
				{
					// /proc/<id>/cmdline holds NUL-separated arguments. A process matches when one
					// argument ends in .exe, in any case, and its file name without extension
					// equals name exactly. Unreadable entries are skipped.
					foreach (string arg in File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'))
						if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && Path.GetFileNameWithoutExtension(arg) == name)
						{
							list.Add(p);
							break;
						}
				}
				catch { }
			return list.ToArray();
		}

		private static bool registryKeyExist1(string sub_key)
		{

			bool result = false;
			try
			{
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sub_key);
				if (regKey != null)
				{
					// A non-string PROD_ID makes the cast throw. The catch then returns false.
					string productIdStr = (string)regKey.GetValue("PROD_ID", "");
					if (productIdStr != null && productIdStr.Length > 11)
					{
						result = true;
					}
					regKey.Close();
				}
			}
			catch
			{}
			return result;
		}

		private static string GetCurrentCulture()
		{
			// "ENUS" is returned when the default user's key or value is missing or reading fails.
			// The result becomes the registration tool's argument.
			string result = "ENUS";
			try
			{
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.Users.OpenSubKey(".DEFAULT\\Software\\ValdeVan\\FluidSIM\\Settings\\Default");
				if (regKey != null)
				{
					result = (string)regKey.GetValue("LanguageProgram", result);
					regKey.Close();
				}

			}
			catch
			{ }
			return result;
		}
	}




}
