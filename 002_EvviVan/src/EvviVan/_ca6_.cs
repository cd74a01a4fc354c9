using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Window of a parts list placed in a circuit: it shows the parts-list control _f2ec_ that
	/// the caller has set up. No file of the tree declares it; written from its callers
	/// (_c86_.ObjectDialogsAndCommands.cs, _c86_.ViewsToolbarsAndDefaults.cs): it registers with the main window's open dialogs and is found
	/// again by _f5d_.
	/// </summary>
	public class _ca6_ : Form {
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		public PartsListCtrl._c205_ _f2ec_;

		private _c86_ parentWindow;

		public _ca6_(_c86_ parent_wnd, FTCircuit ref_circ, long id, PartsListCtrl._c205_ ctrl) {
			parentWindow = parent_wnd;
			componentId = id;
			_f2ec_ = ctrl;
			_f2ec_.Dock = DockStyle.Fill;
			Controls.Add(_f2ec_);
			parentWindow._f10f1_.Add(this);
			FormClosed += OnFormClosed;
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e) {
			parentWindow._f10f1_.Remove(this);
		}
	}
}
