using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Runs a job on a worker thread while it shows a message. The job may set the message, the
	/// icon, the Cancel button and DialogResult (which closes the dialog) from its thread.
	/// </summary>
	public class ActivityIndicator : Form
	{
		public delegate void BackgroundWork(ActivityIndicator activityObj);

		BackgroundWork fJob;
		PictureBox fIconBox = new PictureBox();
		Label fMessageLabel = new Label();
		Button fCancelButton = new Button();

		public ActivityIndicator(string message, BackgroundWork job)
		{
			fJob = job;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(380, 110);
			fIconBox.SetBounds(12, 12, 32, 32);
			fMessageLabel.SetBounds(56, 12, 312, 56);
			fMessageLabel.Text = message;
			fCancelButton.SetBounds(293, 76, 75, 23);
			fCancelButton.Text = ASLang.Translate("~ButtonCancel");
			fCancelButton.DialogResult = DialogResult.Cancel;
			CancelButton = fCancelButton;
			Controls.AddRange(new Control[] { fIconBox, fMessageLabel, fCancelButton });
			// The job starts on Shown, so the form's handle exists before the job's first Invoke.
			// As a background thread, it does not keep the process alive.
			Shown += delegate { new Thread(() => fJob(this)) { IsBackground = true }.Start(); };
		}

		public ServerResponse ServerResponse { get; set; }

		public string ActivityMessage
		{
			get { return fMessageLabel.Text; }
			set { fInvoke(() => fMessageLabel.Text = value); }
		}

		public Icon ActivityIcon
		{
			set { fInvoke(() => fIconBox.Image = value.ToBitmap()); }
		}

		public bool CancelButtonEnabled
		{
			set { fInvoke(() => fCancelButton.Enabled = value); }
		}

		/// <summary>
		/// The new modifier hides the base property, so only code that goes through
		/// ActivityIndicator gets the marshalled setter.
		/// </summary>
		public new DialogResult DialogResult
		{
			get { return base.DialogResult; }
			set { fInvoke(() => base.DialogResult = value); }
		}

		void fInvoke(MethodInvoker action)
		{
			// After the dialog is disposed, calls from the job do nothing.
			if (IsDisposed) { return; }
			// Invoke blocks the worker thread until the UI thread has run the action.
			if (InvokeRequired) { Invoke(action); }
			else { action(); }
		}
	}
}
