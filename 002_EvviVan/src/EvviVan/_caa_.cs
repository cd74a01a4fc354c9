using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Properties dialog of a linked junction (a junction object flagged as a jump target). No file of the tree declares it; written from its callers in the properties
	/// dispatcher (_c86_.OpenObjectWindows.cs, _c86_.ObjectDialogsAndCommands.cs): it registers with the main window's open dialogs,
	/// is found again by _f5d_, and closes when its object is gone.
	/// </summary>
	public class _caa_ : Form {
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		private _c86_ parentWindow;
		private FTCircuit circ;

		public _caa_(FTCircuit ref_circ, long id, _c86_ parent_wnd) {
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
			FTComponent obj = circ._f3e2_(componentId);
			if (obj == null) { Close(); return; }
		}
	}
}
