#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

#endregion

namespace BrowseObjectsCtrl
{
	/// <summary>
	/// Picks a component of a circuit by its designation. After OK, _f6d_ holds
	/// "circuit.designation", _f903_ the designation and _f91d_ the component's ID.
	/// </summary>
	public class BrowseAttribs : Form
	{
		public string _f6d_;
		public string _f903_;
		public long _f91d_ = -1;

		private FTCircuit circ;
		private ListBox list;
		private List<FTComponent> comps = new List<FTComponent>();

		/// <summary>
		/// Lists the designated components of circ; with ids only those with one of these IDs.
		/// The entry for link_id, or else the one named current, is selected.
		/// </summary>
		public BrowseAttribs(FTProject prj, FTCircuit circ, string language, bool components, bool connectors, bool attributes, bool lines, bool texts, string current, long link_id, long[] ids, long[] pids)
		{
			this.circ = circ;
			Text = SharedResources.TransProg("~Browse");
			list = new ListBox();
			list.Dock = DockStyle.Fill;
			list.DoubleClick += delegate { DialogResult = DialogResult.OK; };
			Button ok = new Button();
			ok.Text = SharedResources.TransProg("~ButtonOK");
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			Controls.Add(list);
			Controls.Add(ok);
			AcceptButton = ok;
			StartPosition = FormStartPosition.CenterParent;
			if (circ != null)
				foreach (FTComponent c in circ.Components)
				{
					if (string.IsNullOrEmpty(c.designation) || (ids != null && Array.IndexOf(ids, c.ID) < 0))
						continue;
					comps.Add(c);
					list.Items.Add(c.designation);
					if (c.ID == link_id || (link_id < 0 && c.designation == current))
						list.SelectedIndex = list.Items.Count - 1;
				}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (DialogResult != DialogResult.OK || list.SelectedIndex < 0)
				return;
			FTComponent c = comps[list.SelectedIndex];
			_f903_ = c.designation;
			_f91d_ = c.ID;
			_f6d_ = circ._f211c_ + "." + c.designation;
		}
	}

	/// <summary>Picks a circuit of a project; after OK it is _fe01_.</summary>
	public class _c22b_ : Form
	{
		public FTCircuit _fe01_;

		private ListBox list;

		/// <summary>message is the text key shown above the list.</summary>
		public _c22b_(FTProject prj, string message, bool cables)
		{
			Text = SharedResources.TransProg(message);
			list = new ListBox();
			list.Dock = DockStyle.Fill;
			list.DisplayMember = "_f211c_";
			list.DoubleClick += delegate { DialogResult = DialogResult.OK; };
			Button ok = new Button();
			ok.Text = SharedResources.TransProg("~ButtonOK");
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			Controls.Add(list);
			Controls.Add(ok);
			AcceptButton = ok;
			StartPosition = FormStartPosition.CenterParent;
			if (prj != null && prj._f32a9_ != null)
				foreach (FTCircuit circ in prj._f32a9_)
					list.Items.Add(circ);
			if (list.Items.Count > 0)
				list.SelectedIndex = 0;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (DialogResult == DialogResult.OK)
				_fe01_ = list.SelectedItem as FTCircuit;
		}
	}
}
