using System.Drawing;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Shows the progress of a transfer; Message and ProgressValue may be set from any thread.
	/// Cancel closes the dialog with DialogResult.Cancel.
	/// </summary>
	public class ProgressDialog : Form
	{
		Label fMessageLabel = new Label();
		ProgressBar fProgressBar = new ProgressBar();
		Button fCancelButton = new Button();

		public ProgressDialog(Icon icon, int min, int max, string message)
		{
			Icon = icon;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 100);
			fMessageLabel.SetBounds(12, 12, 336, 20);
			fMessageLabel.Text = message;
			fProgressBar.SetBounds(12, 38, 336, 20);
			fProgressBar.Minimum = min;
			fProgressBar.Maximum = max;
			fCancelButton.SetBounds(273, 66, 75, 23);
			fCancelButton.Text = ASLang.Translate("~ButtonCancel");
			// Together with CancelButton below, both a click and the Esc key close the dialog with
			// DialogResult.Cancel.
			fCancelButton.DialogResult = DialogResult.Cancel;
			CancelButton = fCancelButton;
			Controls.AddRange(new Control[] { fMessageLabel, fProgressBar, fCancelButton });
		}

		public string Message
		{
			set { fInvoke(() => fMessageLabel.Text = value); }
		}

		/// <summary>
		/// The value must lie between the min and max given to the constructor, or ProgressBar
		/// throws on the UI thread.
		/// </summary>
		public int ProgressValue
		{
			set { fInvoke(() => fProgressBar.Value = value); }
		}

		void fInvoke(MethodInvoker action)
		{
			// Once the dialog is disposed, updates are dropped rather than throwing.
			if (IsDisposed) { return; }
			// BeginInvoke does not wait, so the worker carries on before the control has changed.
			if (InvokeRequired) { BeginInvoke(action); }
			else { action(); }
		}
	}
}
