/*
 * Shows modal error message boxes whose text is built with String.Format and titled with the
 * shared WindowTitle; ShowRetryMessage returns true only when the user picks Retry.
 */
using System;
using System.Windows.Forms;

namespace BelteNia
{
	public static class ErrorDialog
	{
		public static string WindowTitle { get; set; }

		public static void ShowError(string format, params object[] args)
		{
			MessageBox.Show(
				String.Format(format, args),
				WindowTitle,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
		}

		public static bool ShowRetryMessage(string format, params object[] args)
		{
			return (MessageBox.Show(
				String.Format(format, args),
				WindowTitle,
				MessageBoxButtons.RetryCancel,
				MessageBoxIcon.Error) == DialogResult.Retry);
		}
	}
}
