using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Asks whether the offered drawing frame (the option text) is edited; _fc98_ is set when the
	/// user declines it, and the circuit's embedded frame is edited instead. No file of the tree
	/// declares it; written from its caller in _cdf_.FormAndFrameHandlers.cs.
	/// </summary>
	public class _c4b_ : Form {
		private CheckBox option;

		public bool _fc98_ {
			get { return !option.Checked; }
		}

		public _c4b_(string caption, string option_text) {
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 90);
			option = new CheckBox { Text = SharedResources.TransProg(option_text), Checked = true, AutoSize = true, Location = new Point(12, 15) };
			Button ok = new Button { Text = SharedResources.TransProg("~ButtonOK"), DialogResult = DialogResult.OK, Location = new Point(192, 55) };
			Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Location = new Point(273, 55) };
			Controls.AddRange(new Control[] { option, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
