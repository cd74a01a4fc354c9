using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	/// <summary>
	/// Properties dialog of a dimension. No file of the tree declares it; written from its callers in the properties
	/// dispatcher (_c86_.OpenObjectWindows.cs, _c86_.ObjectDialogsAndCommands.cs): it registers with the main window's open dialogs,
	/// is found again by _f5d_, and closes when its object is gone. Above its designation and description
	/// it shows the dimension's value in the unit its caller passes; OK stores it (~DimensionValue).
	/// </summary>
	public class _c33_ : Form {
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		private _c86_ parentWindow;
		private FTCircuit circ;
		private string unit;

		public _c33_(FTCircuit ref_circ, long id, _c86_ parent_wnd, string unit) {
			parentWindow = parent_wnd;
			circ = ref_circ;
			componentId = id;
			this.unit = unit;
			parentWindow._f10f1_.Add(this);
			FormClosed += OnFormClosed;
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e) {
			parentWindow._f10f1_.Remove(this);
		}

		public void _f72_() {
			TextBox value = new TextBox { Dock = DockStyle.Top };
			_cdb_.FillLabels(this, circ, componentId, parentWindow, c => { c.SetAttribute("~DimensionValue", value.Text, ""); c.UpdateDimensionValueString(true); });
			FTComponent obj = circ._f3e2_(componentId);
			if (obj == null) return;
			value.Text = obj.GetDimensionValue(false, unit).ToString();
			Controls.AddRange(new Control[] { value, new Label { Text = SharedResources.TransProg("~LabelValue") + " (" + unit + ")", Dock = DockStyle.Top } });
			ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 45);
		}
	}
}
