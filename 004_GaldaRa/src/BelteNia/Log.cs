using System;
using System.Diagnostics;
using System.IO;

namespace BelteNia
{
	/// <summary>
	/// Writes to the log file through Trace in the category RENVEVIATraceListener files.
	/// </summary>
	public static class Log
	{
		public static void WriteLine(string format, params object[] args)
		{
			Trace.WriteLine(args == null || args.Length == 0 ? format : string.Format(format, args), "log");
		}

		/// <summary>
		/// Saves a server reply next to the log files and returns the folder, or null on failure.
		/// </summary>
		public static string SaveToFile(string content)
		{
			try
			{
				string dir = Path.GetTempPath();
				foreach (object listener in Trace.Listeners)
					if (listener is RENVEVIATraceListener && ((RENVEVIATraceListener)listener).LogDir != null)
						dir = ((RENVEVIATraceListener)listener).LogDir;
				dir = Path.Combine(dir, "replies");
				Directory.CreateDirectory(dir);
				File.WriteAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt"), content);
				return dir;
			}
			catch (Exception) { return null; }
		}
	}
}
