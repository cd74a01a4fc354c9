using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BelteNia.Native
{
	/// <summary>
	/// The user32 functions behind NativeMethods.
	/// </summary>
	internal static class User32
	{
		[DllImport("user32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern bool FlashWindow(IntPtr hWnd, bool invert);

		[DllImport("user32.dll")]
		internal static extern bool HideCaret(IntPtr hWnd);
	}
}

namespace BelteNia
{
	/// <summary>
	/// user32 calls. Where user32 is missing (Mono on Linux) they do nothing and return zero.
	/// </summary>
	public static class NativeMethods
	{
		public const int EM_SETMARGINS = 0xD3;
		public const int EC_RIGHTMARGIN = 2;

		/// <summary>
		/// Only a missing user32 library or entry point is caught, and it gives IntPtr.Zero; any
		/// other exception still propagates. The zero cannot be told apart from a real zero result
		/// of the message.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			try { return Native.User32.SendMessage(hWnd, msg, wParam, lParam); }
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return IntPtr.Zero; }
		}

		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			try { return Native.User32.SetForegroundWindow(hWnd); }
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return false; }
		}

		public static bool FlashWindow(IntPtr hWnd, bool invert)
		{
			try { return Native.User32.FlashWindow(hWnd, invert); }
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return false; }
		}

		public static bool HideCaret(IntPtr hWnd)
		{
			try { return Native.User32.HideCaret(hWnd); }
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { return false; }
		}

		/// <summary>
		/// Appends a size such as "532 bytes", "1.45 KB" or "12.3 MB" to buf.
		/// </summary>
		public static void StrFormatByteSize(long size, StringBuilder buf, int bufSize)
		{
			string[] units = { "KB", "MB", "GB", "TB" };
			// Sizes under 1024, including zero and negative sizes, stay in bytes with no decimals;
			// for example, 532 gives "532 bytes".
			if (size < 1024) { buf.Append(size + " bytes"); return; }
			double v = size / 1024.0;
			int u = 0;
			// The loop stops at TB, so anything larger stays in TB, for example "2048 TB". A size
			// of 12,900,000 divides to 12597.66 KB and then 12.30 MB.
			for (; v >= 1024 && u < units.Length - 1; u++) { v /= 1024; }
			// Keeps about three significant digits: 1500 gives 1.4648, shown as "1.46 KB". A value
			// just under 1024 rounds up, so 1023.996 KB shows as "1024 KB".
			buf.Append(v.ToString(v < 10 ? "0.00" : v < 100 ? "0.0" : "0") + " " + units[u]);
		}
	}
}
