using System;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Lets a window of another process own a dialog.
	/// </summary>
	public sealed class WindowHandleWrapper : IWin32Window
	{
		public IntPtr Handle { get; private set; }

		public WindowHandleWrapper(IntPtr handle)
		{
			Handle = handle;
		}
	}
}
