using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Properties dialog of a terminal. No file of the tree declares it; written from its callers in the properties
	/// dispatcher (_c86_.OpenObjectWindows.cs, _c86_.ObjectDialogsAndCommands.cs): it registers with the main window's open dialogs,
	/// is found again by _f5d_, and closes when its object is gone.
	/// </summary>
	public class _cdb_ : Form {
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		private _c86_ parentWindow;
		private FTCircuit circ;

		public _cdb_(FTCircuit ref_circ, long id, _c86_ parent_wnd) {
			parentWindow = parent_wnd;
			circ = ref_circ;
			componentId = id;
			parentWindow._f10f1_.Add(this);
			FormClosed += OnFormClosed;
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e) {
			parentWindow._f10f1_.Remove(this);
		}

		public void _f72_() {
			FillLabels(this, circ, componentId, parentWindow);
		}
		/// <summary>
		/// Fills a dialog of this kind with the object's designation and description; OK writes
		/// them back as one undo step, Cancel closes without writing. The dimension and cable
		/// dialogs (_c33_, _c5_) are filled the same way; write writes their own fields in the same step.
		/// </summary>
		internal static void FillLabels(Form dlg, FTCircuit circ, long id, _c86_ main, Action<FTComponent> write = null) {
			FTComponent obj = circ._f3e2_(id);
			if (obj == null) { dlg.Close(); return; }
			dlg.Text = obj.designation + "  " + SharedResources.TransProg("~TitleObjectProperties");
			TextBox designation = new TextBox { Text = obj.designation, Dock = DockStyle.Top };
			TextBox description = new TextBox { Text = obj.DKI.description, Dock = DockStyle.Top };
			Button ok = new Button { Text = SharedResources.TransProg("~ButtonOK"), Dock = DockStyle.Bottom };
			Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), Dock = DockStyle.Bottom };
			ok.Click += (s, e) => {
				circ._f220d_();
				circ._f21d5_(true);
				// found again: the undo level may have put a copy in the circuit
				FTComponent c = circ._f3e2_(id);
				if (c != null) {
					c.designation = designation.Text;
					c.DKI.description = description.Text;
					if (write != null) write(c);
					c.changed = true;
					circ._f220a_("~ActionEditComponentProperties", true);
					circ.SetChangedFlag();
					main.InvalidateAllViews(circ, false);
				} else circ._f220c_();
				dlg.Close();
			};
			cancel.Click += (s, e) => dlg.Close();
			dlg.Controls.AddRange(new Control[] { description, new Label { Text = SharedResources.TransProg("~LabelDescription"), Dock = DockStyle.Top },
				designation, new Label { Text = SharedResources.TransProg("~ObjectID"), Dock = DockStyle.Top }, cancel, ok });
			dlg.AcceptButton = ok;
			dlg.CancelButton = cancel;
			dlg.ClientSize = new System.Drawing.Size(320, 160);
			dlg.StartPosition = FormStartPosition.CenterParent;
			dlg.MinimizeBox = dlg.ShowInTaskbar = false;
		}
	}
}
