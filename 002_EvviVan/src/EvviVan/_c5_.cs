using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Properties dialog of a cable. No file of the tree declares it; written from its callers in the properties
	/// dispatcher (_c86_.OpenObjectWindows.cs, _c86_.ObjectDialogsAndCommands.cs): it registers with the main window's open dialogs,
	/// is found again by _f5d_, and closes when its object is gone.
	/// </summary>
	public class _c5_ : Form {
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		private _c86_ parentWindow;
		private FTCircuit circ;

		public _c5_(FTCircuit ref_circ, long id, _c86_ parent_wnd, _c22_._f82d_ activated_tab) {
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
			_cdb_.FillLabels(this, circ, componentId, parentWindow);
		}
	}
}
