/*
 * Drives a settings form for an FTCircuit or an FTTreeNode within an FTProject, centred on an
 * attribute grid whose rows hold a key, a value, a target button, a _c156_ state cell and a
 * comment. The constructor sets the titles, translates the form and stores its arguments without
 * filling the grid. The grid is filled by _f1e89_, which walks from the circuit or node up through
 * its parents, and by _f1e86_, which adds text-box keys taken from a template file. Rows keep the
 * raw attribute name in the key cell's Tag and the displayed, possibly translated text in its
 * Value, and _f1e83_ reads that key back for lookups. Cell handlers lock a row to values read from
 * the owning node when its state cell is checked, and hand the row's target node to _f3c_._f1433_
 * when its button is pressed, while smaller helpers paint a page preview, show a computed path and
 * hide tab pages.
 */
namespace EvviVan
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DsgnCtrl;
	using ManageDataBase;

	public partial class _cdf_ : Form
	{
		public bool _f1e79_;
		public bool _f1e7a_;
		public string _f1e7b_;

		/// <summary>
		/// The node the dialog was opened for; locked rows in _f1e3a_ and _f1e89_ take their values
		/// from it or from its parent.
		/// </summary>
		private GalriVia.FTTreeNode node;
		/// <summary>
		/// Non-null only when the dialog edits a circuit; the grid and path logic branch on it. The
		/// preview painter _f1e8b_ reads its settings, so painting that panel assumes a circuit.
		/// </summary>
		private GalriVia.FTCircuit circ;
		private _c86_ _f3c_;
		private GalriVia._c166_ _f809_;
		/// <summary>
		/// Built in the constructor from the kb argument; _f1e86_ uses it to load a template
		/// circuit from a file.
		/// </summary>
		private GalriVia._c1eb_ xml;
		private GalriVia.FTProject prj;
		private _f82d_ tab;

		/// <summary>Tab shown first when the dialog opens (see _f72_).</summary>
		public enum _f82d_ { _e75_, _e77_, _e78_, _e79_, _e7a_, _e7b_, _e7c_, TabBasicUnitLength, TabEncryption, _e7d_ }

		/// <summary>Fixed en-US number format for the scale fields, whatever the regional settings.</summary>
		public static System.Globalization.NumberFormatInfo _f3a_ = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

		/// <summary>Fills the source-file field when the page has no file name of its own: empty.</summary>
		private void _f83c_()
		{
			_f1d28_.Text = "";
		}

		public string _f1b30_;
		public string _f1e7c_;
		public string _f1e7d_;

		/// <summary>
		/// Attribute name to preselect; _f1e89_ makes the matching row's value cell current.
		/// </summary>
		private string _f1e7e_;
		private GalriVia._cec_._sd_[] _f80d_;
		private string[] _f11e8_;
		private ManageDataBase._c98_ _f82a_;

		private System.Drawing.Color _f1e7f_;
		public bool _f1d08_;
		public bool _f1e80_;
		private bool _f1e81_;

		public bool _f1ec1_;
		public bool _f1ec2_;
		public int _f1af1_;
		public GalriVia.PageDivisionData.DividerCountMode _f1af2_;
		public string _f1af3_;
		public bool _f5ff_;

		public int _f1af4_;
		public GalriVia.PageDivisionData.DividerCountMode _f1af5_;
		public string _f1af6_;
		public bool _f5fc_;
		public bool _f1ec3_;

		private bool _f1af7_;

		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		/// <summary>
		/// Attribute grid. Cells by index: 0 key (raw name in Tag), 1 value (raw value in Tag), 2
		/// button whose Tag holds the target node, 3 a _c156_ state cell, 4 comment. The handlers
		/// below cast cells by these indexes, so the order must not change.
		/// </summary>
		public System.Windows.Forms.DataGridView _f1ee6_;
		private System.Windows.Forms.Button _f1d27_;
		private System.Windows.Forms.PictureBox _f1d25_;
		private System.Windows.Forms.TextBox _f1d28_;
		private System.Windows.Forms.TextBox _fa7_;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox _f1ee7_;
		private System.Windows.Forms.TextBox _f1cb4_;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button _f1ee8_;
		private System.Windows.Forms.Button _f1d2a_;
		private System.Windows.Forms.CheckBox _f1ee9_;
		private System.Windows.Forms.Button _f1eea_;
		private System.Windows.Forms.TabControl _f1eeb_;
		private System.Windows.Forms.TabPage _f1eec_;
		private System.Windows.Forms.TabPage _f1eed_;
		private System.Windows.Forms.TabPage _f1eee_;
		private System.Windows.Forms.GroupBox _f9f2_;
		private System.Windows.Forms.RadioButton _f1eef_;
		private System.Windows.Forms.RadioButton _f1ef0_;
		private System.Windows.Forms.ComboBox _ff7b_;
		private System.Windows.Forms.GroupBox _fa1f_;
		private System.Windows.Forms.RadioButton _ff7e_;
		private System.Windows.Forms.RadioButton _ff7d_;
		private System.Windows.Forms.ComboBox _fbdb_;
		private System.Windows.Forms.Label _f69e_;
		private System.Windows.Forms.Label _f6a0_;
		private System.Windows.Forms.Panel _f1ef1_;
		private System.Windows.Forms.TextBox _ff77_;
		private System.Windows.Forms.TextBox _ff78_;
		private System.Windows.Forms.DataGridViewTextBoxColumn _fab8_;
		private System.Windows.Forms.DataGridViewTextBoxColumn _fab9_;
		private System.Windows.Forms.DataGridViewButtonColumn _f1ef2_;
		private GalriVia._c156_._c157_ Inherit;
		private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
		private System.Windows.Forms.TabPage _f1940_;
		private System.Windows.Forms.ComboBox _f1b68_;
		private System.Windows.Forms.CheckBox _fab0_;
		private System.Windows.Forms.TabPage _f1ef3_;

		private System.Windows.Forms.CheckBox _f1946_;
		private System.Windows.Forms.GroupBox _f6af_;
		private System.Windows.Forms.Label _f1b69_;
		public System.Windows.Forms.Button _f29_;
		private System.Windows.Forms.Button _f9fd_;

		private System.Windows.Forms.SaveFileDialog _fdca_;
		private GalriVia._c156_._c157_ _f1ef4_;
		private GalriVia._c156_._c157_ _f1ef5_;
		private GalriVia._c156_._c157_ _f1ef6_;
		private System.Windows.Forms.CheckBox _f1ef7_;
		private System.Windows.Forms.Button _f1d2f_;
		private System.Windows.Forms.TabPage _f1ef8_;
		private System.Windows.Forms.Label _faa0_;
		private System.Windows.Forms.ComboBox _f1ef9_;
		private System.Windows.Forms.TextBox _f1efa_;
		private System.Windows.Forms.RadioButton _f1efb_;
		private System.Windows.Forms.RadioButton _f1efc_;
		private System.Windows.Forms.RadioButton _f1efd_;
		private System.Windows.Forms.RadioButton _f1efe_;
		private System.Windows.Forms.CheckBox _f1eff_;

		private System.Windows.Forms.TabPage _f1958_;
		private _c212_ _f1959_;
		private System.Windows.Forms.CheckBox _f1f00_;
		private System.Windows.Forms.GroupBox _fa24_;
		private System.Windows.Forms.CheckBox _f1f01_;
		private System.Windows.Forms.TextBox _f1f02_;
		private System.Windows.Forms.GroupBox _fa25_;
		private System.Windows.Forms.CheckBox _f1f03_;
		private System.Windows.Forms.TextBox _f1f04_;
		private System.Windows.Forms.GroupBox _faf0_;
		private System.Windows.Forms.CheckBox _f1f05_;
		private System.Windows.Forms.TextBox _f1f06_;
		private System.Windows.Forms.GroupBox _f9f6_;
		private System.Windows.Forms.RadioButton _f1f07_;
		private System.Windows.Forms.RadioButton _f1f08_;
		private System.Windows.Forms.TextBox _fcf1_;
		private System.Windows.Forms.Label _fabd_;
		private System.Windows.Forms.CheckBox _f1f09_;
		private System.Windows.Forms.GroupBox _f1f0a_;
		private System.Windows.Forms.Label _f1d00_;
		private System.Windows.Forms.Label _fa0e_;
		private System.Windows.Forms.ComboBox _f195f_;
		private System.Windows.Forms.ComboBox _fab1_;
		private System.Windows.Forms.Label _fa0d_;
		private System.Windows.Forms.GroupBox _f1966_;
		private System.Windows.Forms.TabPage _f1967_;
		private System.Windows.Forms.CheckBox _f1f0b_;
		private RefCtrl._c22c_ _f1f0c_;
		private System.Windows.Forms.TextBox _f1f0d_;
		private System.Windows.Forms.Label _f1f0e_;
		private System.Windows.Forms.TabPage _f1f0f_;
		private System.Windows.Forms.GroupBox _f1b04_;
		private System.Windows.Forms.CheckBox _f1b09_;
		private System.Windows.Forms.Label _fa91_;
		private System.Windows.Forms.TextBox _f1b08_;
		private System.Windows.Forms.ComboBox _f1b06_;
		private System.Windows.Forms.Label _fa1c_;
		private System.Windows.Forms.NumericUpDown _f1b01_;
		private System.Windows.Forms.Label _fa1d_;
		private System.Windows.Forms.Button _f1f10_;
		private System.Windows.Forms.GroupBox _f1b03_;
		private System.Windows.Forms.CheckBox _f1b0a_;
		private System.Windows.Forms.Label _fa0c_;
		private System.Windows.Forms.TextBox _f1b07_;
		private System.Windows.Forms.ComboBox _f1b05_;
		private System.Windows.Forms.Label _fa0b_;
		private System.Windows.Forms.NumericUpDown _f1b02_;
		private System.Windows.Forms.Label _fa09_;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonShowTranslationTable;
		private System.Windows.Forms.TabPage _f1982_;
		private System.Windows.Forms.CheckBox _f1f11_;
		private System.Windows.Forms.TabPage _f198c_;
		private _c64_ _f198d_;
		private System.Windows.Forms.CheckBox _f1f12_;
		private _cd0_ _f198e_;

		private System.Windows.Forms.TabPage _f1f13_;
		private _c50_ _f1990_;
		private System.Windows.Forms.CheckBox _f1f14_;

		private System.Windows.Forms.TabPage _f1991_;
		private _c59_ _f1992_;
		private System.Windows.Forms.CheckBox _f1f15_;

		private System.Windows.Forms.TabPage _f1f16_;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton _f1f17_;
		private System.Windows.Forms.RadioButton _f1f18_;
		private System.Windows.Forms.RadioButton _f1f19_;
		private System.Windows.Forms.CheckBox _f1f1a_;
		private System.Windows.Forms.Button _f1f1b_;
		private System.Windows.Forms.Button _f1f1c_;
		private System.Windows.Forms.Button _f1f1d_;
		private System.Windows.Forms.Button _f1f1e_;
		private System.Windows.Forms.Button _f1f1f_;
		private System.Windows.Forms.Button _f1f20_;
		private System.Windows.Forms.Button _f1f21_;
		private System.Windows.Forms.Button _f1f22_;
		private System.Windows.Forms.Button _f1f23_;
		private System.Windows.Forms.Button _f1f24_;
		private System.Windows.Forms.Button _f1f25_;
		private System.Windows.Forms.Button _f1f26_;
		private System.Windows.Forms.Button _f1f27_;
		private System.Windows.Forms.Button _f1f28_;
		private System.Windows.Forms.Button _f1f29_;
		private System.Windows.Forms.Button _f1f2a_;
		private System.Windows.Forms.Button _f1f2b_;
		private System.Windows.Forms.CheckBox _f1f2c_;

		/// <summary>
		/// Reacts to a change in column 3. When the state cell is checked and there is a node to
		/// read from (a circuit, or a node that has a parent), the value and comment are replaced
		/// by what that node returns for the row's name, and the row becomes read-only with the
		/// locked style. When unchecked, the row becomes editable with the normal style. In circuit
		/// mode the data node is this.node; in node mode it is node.Parent.
		/// </summary>
		public void _f1e3a_(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex == 3) {
				GalriVia._c156_ have_value = (GalriVia._c156_) _f1ee6_.Rows[e.RowIndex].Cells[3];

				// A null value counts as unchecked, so such a row falls into the else branch and
				// is unlocked.
				if (have_value.Value != null && (bool) have_value.Value) {

					if ((circ != null) || (node.Parent != null)) {
						GalriVia.FTTreeNode data_node = (circ != null) ? this.node : this.node.Parent;

						DataGridViewTextBoxCell name_cell      = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[0];
						DataGridViewTextBoxCell value_cell     = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[1];
						DataGridViewTextBoxCell comment_cell   = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[4];

						// The lookup uses the displayed text of cell 0, not the raw name kept in
						// its Tag.
						value_cell.Value   = data_node._f328e_(name_cell.Value.ToString());
						comment_cell.Value = data_node._f328f_(name_cell.Value.ToString());

						name_cell.ReadOnly = value_cell.ReadOnly = comment_cell.ReadOnly = true;
						name_cell.Style    = value_cell.Style    = comment_cell.Style    = GalriVia._c156_._f2c13_;
					}
				}
				else {
					DataGridViewTextBoxCell name_cell      = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[0];
					DataGridViewTextBoxCell value_cell     = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[1];
					DataGridViewTextBoxCell comment_cell   = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[4];

					name_cell.ReadOnly = value_cell.ReadOnly = comment_cell.ReadOnly = false;
					name_cell.Style    = value_cell.Style    = comment_cell.Style    = GalriVia._c156_._f2c14_;
				}
			}

			// Runs for every column, not only column 3.
			_f1ee6_.Invalidate();
		}

		private void _f102a_(object sender, EventArgs e)
		{
			// Commits a pending edit at once, so toggling a cell raises the value-changed event
			// immediately rather than when the current cell is left.
			if (_f1ee6_.IsCurrentCellDirty)
				_f1ee6_.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Handles a click on column 3 or column 2. Everything runs inside a try whose catch
		/// ignores any exception.
		/// </summary>
		private void _faea_(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == 3)
				{
					GalriVia._c156_ have_value = (GalriVia._c156_) _f1ee6_.Rows[e.RowIndex].Cells[3];
					// A disabled state cell is made read-only so a click cannot toggle it.
					have_value.ReadOnly = !have_value.Enabled;
				}

				if (e.ColumnIndex == 2)
				{
					GalriVia._c156_          have_value = (GalriVia._c156_) _f1ee6_.Rows[e.RowIndex].Cells[3];
					DataGridViewButtonCell edit_cell = (DataGridViewButtonCell) _f1ee6_.Rows[e.RowIndex].Cells[2];

					// The new-row placeholder is skipped. A row whose state cell is disabled is
					// deleted when its button is pressed; _f1e89_ enables the state cell for rows
					// whose name is in the target list.
					if (have_value != null && !_f1ee6_.Rows[e.RowIndex].IsNewRow)
						if (!have_value.Enabled)
							_f1ee6_.Rows.Remove(_f1ee6_.Rows[e.RowIndex]);
						else
						{
							// The button's Tag is the node that owns the attribute, set in
							// _f1e89_. This local hides the field of the same name.
							GalriVia.FTTreeNode node    = (GalriVia.FTTreeNode) edit_cell.Tag;

							// Nothing happens when the Tag is null, or when in node mode the
							// target is the dialog's own node.
							if (node != null && (this.circ != null || node != this.node))
							{
								// The form and the grid are disabled while _f3c_._f1433_ runs,
								// then enabled again.
								this.Enabled = false;

								_f1ee6_.Enabled = false;
								object tag = ((DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[0]).Tag;

									 // The raw name in the key cell's Tag is preferred; the
									 // displayed text is used only when the Tag is missing, not a
									 // string, or empty.
									 if (tag != null && tag is string && !string.IsNullOrEmpty(tag.ToString()))
									_f3c_._f1433_(prj, node, tag.ToString());
								else _f3c_._f1433_(prj, node, ((DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[0]).Value.ToString());
								_f1ee6_.Enabled = true;
								this.Enabled = true;

								// After the call, a checked row is refreshed from the target node
								// (circuit mode) or from its parent (node mode), so values changed
								// by the call show up.
								if ((circ != null) || (node.Parent != null))
									if (have_value.Value != null && (bool) have_value.Value)
									{
										GalriVia.FTTreeNode data_node = (circ != null) ? node : node.Parent;

										DataGridViewTextBoxCell name_cell    = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[0];
										DataGridViewTextBoxCell value_cell   = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[1];
										DataGridViewTextBoxCell comment_cell = (DataGridViewTextBoxCell) _f1ee6_.Rows[e.RowIndex].Cells[4];

										value_cell.Value   = data_node._f328e_(name_cell.Value.ToString());
										comment_cell.Value = data_node._f328f_(name_cell.Value.ToString());
									}
							}
						}
				}
			}
			catch {}
		}

		/// <summary>
		/// Removes a page from the tab control and records it in _f5f_ once; a page that is not
		/// currently shown is ignored.
		/// </summary>
		void _f60_(TabPage page)
		{
			if (_f1eeb_.TabPages.Contains(page))
			{
			   _f1eeb_.TabPages.Remove(page);
			   if (!_f5f_.Contains(page))
				   _f5f_.Add(page);
			}
		}
		/// <summary>
		/// Pages hidden by _f60_, without duplicates.
		/// </summary>
		List<TabPage> _f5f_ = new List<TabPage>();

		/// <summary>
		/// Needs tree_node when circuit is null, since its Parent is read. The titles and spin
		/// ranges depend on which of the two is given; the fields are stored only after
		/// translation, and nothing here fills the grid.
		/// </summary>
		public _cdf_(GalriVia.FTCircuit circuit, GalriVia.FTTreeNode tree_node, GalriVia.FTProject project, GalriVia._c166_ kb, _c86_ _f1204_, _cdf_._f82d_ activated_tab, string selected_attrib, GalriVia._cec_._sd_[] dlangs, string[] trans_files, _c98_ Dlg)
		{
			// Runs first; the statements below use the form's controls.
			_ff_();

			if (circuit != null) {

				// A circuit of kind Circuit gets the page title and any other kind gets the
				// parts-list title. Without a circuit, only a root node gets the project title,
				// and other nodes keep the default text.
				this.Text = (circuit._f2124_ == GalriVia.FTCircuit._f2123_.Circuit) ?
					"~MenuItemCircuitPage" : "~TitlePartsList";

				// Both spin boxes are limited to 1..99 only in circuit mode.
				_f1b02_.Minimum = _f1b01_.Minimum = 1;
				_f1b02_.Maximum = _f1b01_.Maximum = 99;
			}
			else if (tree_node.Parent == null)
				this.Text = "~TitleProject";


			// Strings speciales
			_f1ee9_.Text = "~OptionInheritFromProject";
			// Guarded so that a grid without an Inherit column leaves the header unchanged instead
			// of stopping the constructor.
			try { _f1ee6_.Columns["Inherit"].HeaderText = "~ColumnHeaderInheritFromProject"; } catch {}


      // The ~ texts set above are already in place when the controls, grid columns and tool-strip
      // items are translated.
      GalriVia.SharedResources.TranslateControls(this);
			GalriVia.SharedResources.ReplaceHelpButton(this, _f29_, new System.ComponentModel.CancelEventHandler(_f28_));
			GalriVia.SharedResources.TransProg(_f1ee6_.Columns);
      GalriVia.SharedResources.TranslateControls(toolStrip1.Items);

			// set members

			_f3c_ = _f1204_;
			tab = activated_tab;
			circ = circuit;
			node = tree_node;
			_f809_ = kb;
			xml = new GalriVia._c1eb_(_f809_);
			prj = project;
			_f1e7e_ = selected_attrib;
			_f80d_ = dlangs;
			_f11e8_ = trans_files;
			_f82a_ = Dlg;
		}

		/// <summary>
		/// Climbs from node toward the root past every node whose _f2125_._f25f3_ flag is set, and
		/// returns the first node without it. Returns null when the root also has the flag or when
		/// node is null. Example: a flagged child with an unflagged parent returns the parent.
		/// </summary>
		GalriVia.FTTreeNode _f13c6_(GalriVia.FTTreeNode node)
		{
			if (node == null)
				return null;

			if (node._f2125_._f25f3_)
			{
				if (node.Parent != null)
					 return _f13c6_(node.Parent);
				else return null;
			}
			return node;
		}

		/// <summary>
		/// Same climb as _f13c6_ but keyed on _f203c_.inherit: returns the nearest node at or above
		/// node that does not inherit, or null if every node up to the root does.
		/// </summary>
		GalriVia.FTTreeNode _f1e82_(GalriVia.FTTreeNode node)
		{
			if (node == null)
				return null;

			if (node._f203c_.inherit)
			{
				if (node.Parent != null)
					 return _f1e82_(node.Parent);
				else return null;
			}
			return node;
		}

		/// <summary>
		/// Gives a row's lookup key: the string in cell 0's Tag when there is one, otherwise cell
		/// 0's text. Returns null when cell 0 has no value, even if it has a Tag, and on any
		/// exception.
		/// </summary>
		string _f1e83_(DataGridViewRow row)
		{
			try
			{
				if (row.Cells[0].Value != null)
				{
					string key = row.Cells[0].Value.ToString();
					if (row.Cells[0].Tag != null && row.Cells[0].Tag is string)
						key = (string) row.Cells[0].Tag;
					return key;
				}
			}
			catch {}
			return null;
		}

		/// <summary>
		/// Linear scan over all rows with ordinal string equality; rows whose key is null never
		/// match.
		/// </summary>
		bool _f1e84_(string name)
		{
			foreach (DataGridViewRow row in _f1ee6_.Rows)
			{
				string key = _f1e83_(row);
				if (key != null && key == name)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same scan as _f1e84_, but returns the first matching row, or null.
		/// </summary>
		DataGridViewRow _f1e85_(string name)
		{
			foreach (DataGridViewRow row in _f1ee6_.Rows)
			{
				string key = _f1e83_(row);
				if (key != null && key == name)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Adds grid rows for the keys listed in the text boxes of a template circuit read from
		/// filename, and fills empty values from the template's attributes.
		/// </summary>
		void _f1e86_(string filename)
		{
			// If the file yields no circuit, a new FTCircuit is built from filename and _f809_
			// instead.
			GalriVia.FTCircuit template = xml._f384a_(filename, null);

			if (template == null)
				template = new GalriVia.FTCircuit(filename, _f809_);

			if (template == null)
				return;

			// Page id used to resolve ~ keys; it comes from the circuit in circuit mode, otherwise
			// from the node.
			string page_id = null;
			if (circ != null)
				 page_id = circ._f2141_(prj);
			else page_id = node._f3286_();

			// Optional translation table stored on the grid's Tag. When it is present, its _f1917_
			// map replaces the display text and marks the cell with the Info colour.
			GalriVia.SharedResources._c11f_ dict = null;
			if (_f1ee6_.Tag != null && _f1ee6_.Tag is GalriVia.SharedResources._c11f_)
				dict = (GalriVia.SharedResources._c11f_) _f1ee6_.Tag;

			// Template values are keyed by id, falling back to name when the id is empty.
			// Attributes with an empty value are skipped, and a later attribute with the same key
			// overwrites an earlier one. Example: empty id, name A and value 1 give values[A] = 1.
			Dictionary<string, string> values = new Dictionary<string, string>();

			if (template._f2ae9_ != null)
				foreach (GalriVia.FTComponent.ComponentAttribute attrib in template._f2ae9_)
					if (!string.IsNullOrEmpty(attrib.value))
						if (!string.IsNullOrEmpty(attrib.id))
							 values[attrib.id]   = attrib.value;
						else if (!string.IsNullOrEmpty(attrib.name))
							 values[attrib.name] = attrib.value;

			System.Windows.Forms.DataGridViewCellStyle Style = new DataGridViewCellStyle();
			Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

			// Only components with a text box whose _f278e_ flag is set and whose _f2a75_ is null
			// contribute keys.
			foreach (GalriVia.FTComponent c in template.Components)
				if (c.GraphProps.text_box != null && c.GraphProps.text_box._f278e_ && c._f2a75_ == null)
				{
					foreach (string key in c.GraphProps.text_box._f2783_)
						if (!_f1e84_(key) && !key.StartsWith("%"))
						{
							bool is_text_id = false;
							DataGridViewTextBoxCell Key = new DataGridViewTextBoxCell();
							string key2 = key;
							// A ~ key is shown resolved against the page id, in a light grey
							// style, and is later made read-only. The raw key stays in the Tag, so
							// _f1e83_ still finds the row.
							if (key.StartsWith("~"))
							{
								key2 = GalriVia.SharedResources._f25b8_(key, page_id);
								Key.Style = new DataGridViewCellStyle(Style);
								is_text_id = true;
							}
							Key.Tag = key;

							// The translation table is looked up with the resolved text, while the
							// template values below are looked up with the raw key.
							if (dict != null && dict._f1917_.ContainsKey(key2))
							{
								key2 = dict._f1917_[key2];
								Key.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
							}
							Key.Value = key2;

							DataGridViewTextBoxCell     Value     = new DataGridViewTextBoxCell();
							// Value and Tag both receive the template value, so the cell starts
							// equal to its Tag.
							if (values.ContainsKey(key)) {  Value.Tag = Value.Value = values[key]; }
							DataGridViewButtonCell      FindCell  = new DataGridViewButtonCell();
							GalriVia._c156_              HaveCell  = new GalriVia._c156_();
							DataGridViewTextBoxCell     Comment   = new DataGridViewTextBoxCell();

							DataGridViewRow Row = new DataGridViewRow();
							Row.Cells.AddRange(new DataGridViewCell[] {Key, Value, FindCell, HaveCell, Comment});
							_f1ee6_.Rows.Add(Row);

							if (is_text_id) Key.ReadOnly = true;
						}
						else if (values.ContainsKey(key))
						{
							DataGridViewRow row = _f1e85_(key);
							// A value that is already present is kept; only a null or empty value
							// is overwritten, in both text and Tag. Example: a row A with an empty
							// value gets 1, while a row A holding 5 stays 5.
							if (row != null && (row.Cells[1].Value == null || row.Cells[1].Value.ToString() == ""))
							   row.Cells[1].Value = row.Cells[1].Tag = values[key];
						}
				}
		}

		/// <summary>
		/// Previews the path for the current state of checkbox _f1f0b_. The object's _f203d_ flag
		/// is set to the checkbox state only while the path is computed and is then restored, so
		/// the preview leaves the circuit or node unchanged. Validity is read after the restore,
		/// with the original flag.
		/// </summary>
		private void _f1e87_(object sender, EventArgs e)
		{
			string path = "";
			bool valid = true;

			if (circ != null)
			{
				bool saved = circ._f203d_;
				circ._f203d_ = _f1f0b_.Checked;

				path = circ._f2139_(prj);

				circ._f203d_ = saved;
				valid = circ._f213a_(prj);
			}
			else if (node != null)
			{
				bool saved = node._f203d_;
				node._f203d_ = _f1f0b_.Checked;

				path = node._f3280_;

				node._f203d_ = saved;
				valid = node._f3281_;
			}

			// With neither a circuit nor a node, an empty path is shown as valid. The control can
			// be edited only while the checkbox is cleared.
			_f1f0c_._f3ad2_(path, valid);
			_f1f0c_.Enabled = !_f1f0b_.Checked;
		}

		/// <summary>
		/// Collects attribute names from the root down to tree_node, ancestors first and without
		/// duplicates. Example: a root with A and B and a child with B and C give A, B, C. The
		/// recursion depth equals the node's depth.
		/// </summary>
		ArrayList _f1e88_(GalriVia.FTTreeNode tree_node)
		{
			ArrayList names;
			if (tree_node.Parent != null)
				 names = _f1e88_(tree_node.Parent);
			else names = new ArrayList();

			if (tree_node._f2ae9_ != null && tree_node._f2ae9_.Count > 0)
				foreach (GalriVia.FTComponent.ComponentAttribute attr in tree_node._f2ae9_)
					if (!names.Contains(attr.name))
						 names.Add(attr.name);

			return names;
		}

		/// <summary>
		/// Fills the grid with the non-inherited attributes of circuit, when one is given, or of
		/// tree_node, then recurses: from a circuit to tree_node, and from a node to its parent.
		/// The walk stops at the root, or when tree_node is null in circuit mode. added_attribs is
		/// shared across the calls, so each name gets one row and the first level that defines it
		/// wins: the circuit, then the node, then the ancestors, nearest first.
		/// </summary>
		void _f1e89_(GalriVia.FTCircuit circuit, GalriVia.FTTreeNode tree_node, ArrayList target_attribs, ArrayList added_attribs)
		{
			List<GalriVia.FTComponent.ComponentAttribute> Attribs = (circuit != null) ? circuit._f2ae9_ : tree_node._f2ae9_;

			if (Attribs != null)
			{
				GalriVia.SharedResources._c11f_ dict = null;
				string page_id = (circuit != null) ? circuit._f2141_(prj) : tree_node._f3286_();

				if (_f1ee6_.Tag != null && _f1ee6_.Tag is GalriVia.SharedResources._c11f_)
					dict = (GalriVia.SharedResources._c11f_) _f1ee6_.Tag;

				System.Windows.Forms.DataGridViewCellStyle Style = new DataGridViewCellStyle();
				Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

				DataGridViewRow Selected = null;

				foreach (GalriVia.FTComponent.ComponentAttribute attrib in Attribs)
					if (!attrib.inherited)
					{
						string h_value = (circ == null) ? this.node.GetAttributeValue(attrib.name) : circ.GetAttributeValue(attrib.name);

						// Kann der Wert verändert werden?
						bool CanChange = circuit != null || (circ == null && (object) this.node == (object) tree_node);

						if (!added_attribs.Contains(attrib.name))
						{
							bool is_text_id = false;

							added_attribs.Add(attrib.name);

							// Erste Spalte
							DataGridViewTextBoxCell Key = new DataGridViewTextBoxCell();
							// ~ names are resolved against the page id and shown in grey; the raw
							// name is kept in the Tag.
							string key_text = attrib.name;
							if (key_text.StartsWith("~"))
							{
								key_text = GalriVia.SharedResources._f25b8_(key_text, page_id);
								Key.Style = new DataGridViewCellStyle(Style);
								is_text_id = true;
							}
							Key.Tag = attrib.name;

							if (dict != null && dict._f1917_.ContainsKey(key_text))
							{
								key_text = dict._f1917_[key_text];
								Key.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
							}
							Key.Value = key_text;

							// Zweite Spalte
							DataGridViewTextBoxCell Value = new DataGridViewTextBoxCell();
							// The raw value is kept in the Tag; only the displayed text is swapped
							// through the translation table.
							string value_text = attrib.value.ToString();
							Value.Tag = value_text;
							if (dict != null && dict._f1917_.ContainsKey(value_text))
							{
								value_text = dict._f1917_[value_text];
								Value.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
							}
							Value.Value = value_text;

							// Dritte Spalte
							DataGridViewButtonCell FindCell  = new DataGridViewButtonCell();

							// Vierte Spalte
							GalriVia._c156_                HaveCell  = new GalriVia._c156_();

							// Fünfte Spalte
							DataGridViewTextBoxCell Comment   = new DataGridViewTextBoxCell();
							Comment.Value = attrib.comment;
							Comment.ToolTipText = attrib.comment;

							DataGridViewRow Row = new DataGridViewRow();
							Row.Cells.AddRange(new DataGridViewCell[] {Key, Value, FindCell, HaveCell, Comment});
							// The row's Tag keeps the attribute object itself.
							Row.Tag = attrib;

							if (_f1e7e_ != null && attrib.name == _f1e7e_)
								Selected = Row;

							if (!CanChange)
							{
								HaveCell.Value = true;
								Key.ReadOnly   = true;
								Value.ReadOnly = true;
								Comment.ReadOnly = true;
								Key.Style      = GalriVia._c156_._f2c13_;
								Value.Style    = GalriVia._c156_._f2c13_;
								Comment.Style  = GalriVia._c156_._f2c13_;
							}

							// Names in target_attribs get the find button text and an enabled
							// state cell in the normal style. The key, value and comment cells
							// keep any locked style set above.
							if (target_attribs != null && target_attribs.Contains(attrib.name))
							{
								FindCell.Value    = " " + GalriVia.SharedResources.TransProg("~ButtonFindTarget") + " ";
								HaveCell.Enabled   = true;
								HaveCell.Style     = GalriVia._c156_._f2c14_;

								if (tree_node == null)
									 FindCell.Tag  = null;
								else
								{
									// Below the root, the button targets the node that _f3290_
									// returns for this name, falling back to tree_node when that
									// is null. At the root, it targets tree_node.
									FindCell.Tag  = (tree_node.Parent != null) ? tree_node._f3290_(attrib.name) : tree_node;
									if (FindCell.Tag == null) FindCell.Tag = tree_node;
								}
							}

							_f1ee6_.Rows.Add(Row);
							if (is_text_id)
								 Key.ReadOnly = true;

							// Once the preselected attribute has been added, its value cell is
							// made current.
							if (Selected != null)
								_f1ee6_.CurrentCell = Selected.Cells[1];
						}
					}
			}

			if (circuit != null)
			{
				if(tree_node == null) {
				   return;
				}
				_f1e89_(null, tree_node, target_attribs, added_attribs);
 			}
			else if (tree_node.Parent != null)
				 _f1e89_(null, tree_node.Parent, target_attribs, added_attribs);
		}

		/// <summary>
		/// Paints the page preview: a white rectangle with a black frame, inset 1 pixel, with one
		/// side shortened by a quarter of the other side and then shifted by half the width-height
		/// difference, depending on circ._f1ba5_._f2619_. Example: a 100 by 80 client area gives 98
		/// by 78. With the flag set, the height becomes 78 - 24 = 54 and y moves by (98 - 54) / 2 =
		/// 22. Without it, the width becomes 98 - 19 = 79 and x moves by (78 - 79) / 2 = 0.
		/// </summary>
		private void _f1e8b_(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Rectangle rect = _f1ef1_.ClientRectangle;
			rect.Inflate(-1, -1);

			if (circ._f1ba5_._f2619_)
			{
				rect.Height -= rect.Width  / 4;
				rect.Offset(0, (rect.Width - rect.Height) / 2);
			}
			else
			{
				rect.Width  -= rect.Height / 4;
				rect.Offset((rect.Height - rect.Width) / 2, 0);
			}

			g.FillRectangle(Brushes.White, rect);
			g.DrawRectangle(Pens.Black, rect);
		}

		/// <summary>
		/// Invalidates the preview panel so that its Paint handler redraws it.
		/// </summary>
		private void _f1e8c_()
		{
			_f1ef1_.Invalidate();
		}
    }
}
