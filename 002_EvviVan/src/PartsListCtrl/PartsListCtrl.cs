#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalriVia;

#endregion

namespace PartsListCtrl
{
	public delegate void UpdateMenuCallBackDelegate();
	public delegate void RefreshCallBackDelegate(FTCircuit circ, bool force_refresh);
	public delegate bool PartsListPropsCallBackDelegate(FTCircuit._c100_ settings, _c205_ ctrl, FTCircuit ref_circ, FTComponent pl_obj);
	public delegate void PartsListExportCallBackDelegate(_c205_ ctrl, FTCircuit ref_circ);
	public delegate void SetCircuitViewCallBackDelegate(FTCircuit circ);
	public delegate bool ResetAllPartsListsDelegate(FTCircuit circ, bool force_refresh);
	public delegate void AddRequiredShoppingBasketAttribsCallBackDelegate(_c205_ ctrl, FTComponent pl_obj, FTCircuit ref_circ);
	public delegate void SetChangedFlagCallBackDelegate();

	/// <summary>
	/// The parts list of a circuit: the attributes its settings list (settings._f20fc_) as columns,
	/// one row per component of the pages they cover with the values of its attribute table.
	/// </summary>
	public class _c205_ : UserControl
	{
		#region fields

		private UpdateMenuCallBackDelegate update_menu;
		private RefreshCallBackDelegate refresh;
		private PartsListPropsCallBackDelegate props;
		private PartsListExportCallBackDelegate export;
		private SetCircuitViewCallBackDelegate set_circuit_view;
		private ResetAllPartsListsDelegate reset_all;
		private AddRequiredShoppingBasketAttribsCallBackDelegate add_basket_attribs;
		private SetChangedFlagCallBackDelegate set_changed;
		private string app_name;
		private long id;
		private FTDomainTools._c210_ domain_manager;
		private ManageDataBase._c98_ data_base;

		private FTCircuit._c100_ settings;
		private FTCircuit circ;
		private FTProject prj;
		private List<GalriVia._c1eb_._c1f1_> dkidb_list;
		private SharedResources._c11f_ setup_info;
		private ListView list;
		private List<string[]> rows = new List<string[]>();

		#endregion

		public _c205_(UpdateMenuCallBackDelegate update_menu, RefreshCallBackDelegate refresh,
			PartsListPropsCallBackDelegate props, PartsListExportCallBackDelegate export,
			SetCircuitViewCallBackDelegate set_circuit_view, ResetAllPartsListsDelegate reset_all,
			AddRequiredShoppingBasketAttribsCallBackDelegate add_basket_attribs, SetChangedFlagCallBackDelegate set_changed,
			string app_name, long id, FTDomainTools._c210_ domain_manager, ManageDataBase._c98_ data_base)
		{
			this.update_menu = update_menu;
			this.refresh = refresh;
			this.props = props;
			this.export = export;
			this.set_circuit_view = set_circuit_view;
			this.reset_all = reset_all;
			this.add_basket_attribs = add_basket_attribs;
			this.set_changed = set_changed;
			this.app_name = app_name;
			this.id = id;
			this.domain_manager = domain_manager;
			this.data_base = data_base;

			list = new ListView();
			list.View = View.Details;
			list.FullRowSelect = true;
			list.Dock = DockStyle.Fill;
			// The list's commands, as the main window has them for the parts-list view: the
			// settings (of the parts-list component id, or of the circuit when id names none),
			// the export to a text file, and the circuit view.
			list.ContextMenuStrip = new ContextMenuStrip();
			list.ContextMenuStrip.Items.Add(SharedResources.TransProg("~MenuItemPartsListProps"), null, delegate { props(settings, this, circ, circ._f3e2_(this.id)); });
			list.ContextMenuStrip.Items.Add(SharedResources.TransProg("~MenuItemExportCircuit"), null, delegate { export(this, circ); });
			list.ContextMenuStrip.Items.Add(SharedResources.TransProg("~MenuItemViewCircuitDiagram"), null, delegate { set_circuit_view(circ); update_menu(); });
			Controls.Add(list);
		}

		/// <summary>Shows the parts of circ with the given settings.</summary>
		public void Setup(FTCircuit._c100_ settings, FTCircuit circ, FTProject prj, List<GalriVia._c1eb_._c1f1_> dkidb_list, SharedResources._c11f_ setup_info)
		{
			this.settings = settings;
			this.circ = circ;
			this.prj = prj;
			this.dkidb_list = dkidb_list;
			this.setup_info = setup_info;
			_f3fc_();
		}

		/// <summary>
		/// Fills the list again from the circuit: the columns settings._f20fc_ gives (without the
		/// find-target entry _f2f8b_), titled and sized as the parts-list tables are, and a row per
		/// component of the covered pages, read from their attribute tables (_f2121_, whose cells
		/// start with a "+" or "-" mark). The row number column _f2f95_ counts the rows.
		/// </summary>
		public void _f3fc_()
		{
			list.BeginUpdate();
			list.Items.Clear();
			list.Columns.Clear();
			rows = new List<string[]>();
			if (circ != null && settings != null)
			{
				string lang = circ._f2141_(prj);
				List<FTCircuit> circuits;
				List<string> keys = settings._f20fc_(circ, prj, lang, out circuits);
				keys.Remove(FTConst._f2f8b_);
				foreach (string key in keys)
				{
					string title = SharedResources._f25b8_(key, lang);
					if (setup_info != null && setup_info._f1917_.ContainsKey(key)) title = setup_info._f1917_[key].Trim(new char[] { '\t' });
					int width;
					if (settings.parts_list_column_width == null || !settings.parts_list_column_width.TryGetValue(key, out width)) width = 120;
					list.Columns.Add(title, width);
				}
				foreach (FTCircuit c in circuits)
				{
					Dictionary<string, int> index = c._f2121_.ColumnIndex();
					foreach (FTCircuit._sf_ line in c._f2121_.lines)
					{
						if (!(line._f209b_ is FTComponent)) continue;
						string[] row = new string[keys.Count];
						for (int k = 0; k < keys.Count; k++)
						{
							int i;
							string cell = index.TryGetValue(keys[k], out i) ? line.columns[i] : null;
							row[k] = keys[k] == FTConst._f2f95_ ? (rows.Count + 1).ToString() : string.IsNullOrEmpty(cell) ? "" : cell.Substring(1);
						}
						rows.Add(row);
					}
				}
			}
			foreach (string[] row in rows)
				list.Items.Add(new ListViewItem(row));
			list.EndUpdate();
		}

		/// <summary>
		/// Writes the list as delimited text to file_name, or to the clipboard when file_name is
		/// null. With selected_only only the selected rows are written.
		/// </summary>
		public void _f3a3b_(string file_name, bool header, bool quotation, char delimiter, bool selected_only, Encoding encoding)
		{
			StringBuilder sb = new StringBuilder();
			if (header)
				AppendRow(sb, Titles(), quotation, delimiter);
			foreach (ListViewItem item in list.Items)
				if (!selected_only || item.Selected || list.SelectedItems.Count == 0)
					AppendRow(sb, rows[item.Index], quotation, delimiter);
			if (file_name == null)
				Clipboard.SetText(sb.ToString());
			else
				File.WriteAllText(file_name, sb.ToString(), encoding);
		}

		private string[] Titles()
		{
			string[] titles = new string[list.Columns.Count];
			for (int i = 0; i < titles.Length; i++)
				titles[i] = list.Columns[i].Text;
			return titles;
		}

		private static void AppendRow(StringBuilder sb, string[] cells, bool quotation, char delimiter)
		{
			for (int i = 0; i < cells.Length; i++)
			{
				if (i > 0) sb.Append(delimiter);
				sb.Append(quotation ? "\"" + cells[i].Replace("\"", "\"\"") + "\"" : cells[i]);
			}
			sb.Append("\r\n");
		}

		/// <summary>
		/// Prints the rows from row y on into page at the given zoom, under the title. Returns true
		/// while rows remain for another page; y then holds the next row and x the column.
		/// </summary>
		public bool _f2107_(FTCircuit._c100_ settings, string title, Graphics g, ref int x, ref int y, Rectangle page, double zoom, bool skip_indicator_windows)
		{
			using (Font font = new Font(FontFamily.GenericSansSerif, (float)(10.0 * zoom)))
			{
				float line = font.GetHeight(g);
				float top = page.Top;
				if (!string.IsNullOrEmpty(title))
				{
					g.DrawString(title, font, Brushes.Black, page.Left, top);
					top += 2 * line;
				}
				// The columns share the page width in the proportion of their widths in the list.
				float[] left = new float[list.Columns.Count];
				float total = 0;
				foreach (ColumnHeader column in list.Columns)
					total += column.Width;
				for (int i = 1; i < left.Length; i++)
					left[i] = left[i - 1] + page.Width * list.Columns[i - 1].Width / total;
				string[] titles = Titles();
				for (int i = 0; i < titles.Length; i++)
					g.DrawString(titles[i], font, Brushes.Black, page.Left + left[i], top);
				top += line;
				while (y < rows.Count)
				{
					if (top + line > page.Bottom)
						return true;
					for (int i = 0; i < rows[y].Length; i++)
						g.DrawString(rows[y][i], font, Brushes.Black, page.Left + left[i], top);
					top += line;
					y++;
				}
			}
			x = 0;
			y = 0;
			return false;
		}
	}
}
