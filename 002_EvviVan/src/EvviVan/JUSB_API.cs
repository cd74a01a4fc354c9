/*
 * Declares Cdecl imports of five native functions that each take and return a string. It also has
 * a helper that may change the process working directory before they are called. JDKIInit() saves
 * the current directory. If a registry key has a non-empty BinDirectory value, it then makes that
 * value the working directory, so relative lookups made afterwards resolve against it.
 */
using System.Runtime.InteropServices;

namespace EvviVan
{
	/// <summary>
	/// Interface zur xDownKit.Programmiersoftware...
	/// </summary>
	public static class JUSB_API
	{
		[DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string JDKIInit( string str);
		[DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string JDKIGetOrderList( string str);
		[DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string JDKIGetTeileNrInfo( string str);
		[DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string JDKIGetTeileNr( string str);
		[DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string JDKIRelease( string str);

		private static string BinDirectory;
		//Avoids to use the Installation directory directly for the downloader.dll
		public static string JDKIInit() 
		{
			BinDirectory = System.IO.Directory.GetCurrentDirectory(); ;
			Microsoft.Win32.RegistryKey regKey = GalriVia._c1af_.OpenSubKey(@"Software\Zallevia\xDKI\App");
			if (regKey != null)
			{
				string str = (string)regKey.GetValue("BinDirectory");
                regKey.Close();
				if (str != null && str.Length > 0)
					System.IO.Directory.SetCurrentDirectory(str);
			}			
			// Returns the directory saved before any switch, even when the registry value changed
			// it.
			return BinDirectory;
		}
	}
}
