/*
 * Event handlers of the _cdf_ form that keep its controls in step with each other and with stored
 * settings. The grid _f1ee6_ carries in its Tag either a table (_c11f_) or an association
 * (_c120_), chosen by _f9ba_ and _f9b4_. _f9b4_ opens a search dialog over that source and writes
 * the pick into the cell being edited, while _f1ec6_ resets editable cells to the string kept in
 * their Tag. Two groups of page-division fields are loaded by _f1aff_ and pushed into controls by
 * _f1ec4_. Most other handlers enable controls from a check box, copy defaults from _f3c_._f11e2_,
 * or swap _fa7_'s text for a mapped value and back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvviVan
{
	public partial class _cdf_ : System.Windows.Forms.Form
	{
		private void _f1ec0_(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				// A header cell reports -1 for its row or column, so only body cells reach _f9aa_;
				// the button is disabled on every event either way, and exceptions are ignored.
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
					_f9aa_(_f1ee6_.Rows[e.RowIndex].Cells[e.ColumnIndex]);

				toolStripButtonShowTranslationTable.Enabled = false;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the stored fields into the controls without changing the fields. _f1f17_ is
		/// checked only when neither _f1ec1_ nor _f1ec2_ is set.
		/// </summary>
		private void _f1ec4_()
		{
			_f1f19_.Checked = _f1ec1_;
			_f1f18_.Checked = _f1ec2_;
			_f1f17_.Checked = !_f1ec1_ && !_f1ec2_;

			_f1b02_.Value = _f1af1_;
			// Each mode maps to combo index 0, 1 or 2; any other mode leaves the current index
			// unchanged.
			if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea6_) _f1b05_.SelectedIndex = 0;
			else if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea7_) _f1b05_.SelectedIndex = 1;
			else if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea8_) _f1b05_.SelectedIndex = 2;
			_f1b07_.Text = _f1af3_;
			_f1b0a_.Checked = _f5ff_;

			_f1b01_.Value = _f1af4_;
			if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea6_) _f1b06_.SelectedIndex = 0;
			else if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea7_) _f1b06_.SelectedIndex = 1;
			else if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea8_) _f1b06_.SelectedIndex = 2;
			_f1b08_.Text = _f1af6_;
			_f1b09_.Checked = _f5fc_;

			_f1f2c_.Checked = _f1ec3_;

			// Either of the first two options disables the four dependent controls; _f1ec5_
			// applies the same rule when the option changes.
			if (_f1f19_.Checked || _f1f18_.Checked)
				_f1b04_.Enabled = _f1b03_.Enabled = _f1f10_.Enabled = _f1f2c_.Enabled = false;
			else
				_f1b04_.Enabled = _f1b03_.Enabled = _f1f10_.Enabled = _f1f2c_.Enabled = true;
		}

		/// <summary>
		/// Reacts to a new numbering style in _f1b05_: index 0 allows up to 99, indexes 1 and 2 up
		/// to 26, and the start text is reset to "1", "A" or "a". When the chosen style equals the
		/// stored mode _f1af2_, the early return keeps the current start text; e.g. with _f1af2_ at
		/// _ea6_, picking index 1 sets Maximum 26 and text "A".
		/// </summary>
		private void _f1afd_(object sender, System.EventArgs e)
		{
			if (_f1b05_.SelectedIndex == 0)
			{
				_f1b02_.Maximum = 99;
				if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea6_) return;
				_f1b07_.Text = "1";
			}
			else if (_f1b05_.SelectedIndex == 1)
			{
				_f1b02_.Maximum = 26;
				if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea7_) return;
				_f1b07_.Text = "A";
			}
			else
			{
				_f1b02_.Maximum = 26;
				if (_f1af2_ == GalriVia.PageDivisionData.DividerCountMode._ea8_) return;
				_f1b07_.Text = "a";
			}
		}

		/// <summary>
		/// Same rule as _f1afd_ for the second group: _f1b06_ sets _f1b01_.Maximum and
		/// _f1b08_.Text, compared against _f1af5_.
		/// </summary>
		private void _f1afe_(object sender, System.EventArgs e)
		{
			if (_f1b06_.SelectedIndex == 0)
			{
				_f1b01_.Maximum = 99;
				if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea6_) return;
				_f1b08_.Text = "1";
			}
			else if (_f1b06_.SelectedIndex == 1)
			{
				_f1b01_.Maximum = 26;
				if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea7_) return;
				_f1b08_.Text = "A";
			}
			else
			{
				_f1b01_.Maximum = 26;
				if (_f1af5_ == GalriVia.PageDivisionData.DividerCountMode._ea8_) return;
				_f1b08_.Text = "a";
			}
		}

		/// <summary>
		/// Re-evaluates the enable rule from _f1ec4_ on each change, so the dependent controls
		/// follow the current check state rather than the stored fields.
		/// </summary>
		private void _f1ec5_(object sender, System.EventArgs e)
		{
			if (_f1f19_.Checked || _f1f18_.Checked)
				_f1b04_.Enabled = _f1b03_.Enabled = _f1f10_.Enabled = _f1f2c_.Enabled = false;
			else
				_f1b04_.Enabled = _f1b03_.Enabled = _f1f10_.Enabled = _f1f2c_.Enabled = true;
		}

		/// <summary>
		/// Reloads both page-division groups from a scratch FTCircuit built with a null argument
		/// and filled through _f25e6_ from three values of circ._f1ba5_, then refreshes the
		/// controls. circ must be non-null, and element 0 of _f25e0_ and _f25e2_ is read outside
		/// any try, so each array needs at least one entry.
		/// </summary>
		private void _f1aff_(object sender, System.EventArgs e)
		{
			_f1af7_ = true;

			GalriVia.FTCircuit oth = new GalriVia.FTCircuit((GalriVia._c166_)null);
			oth._f2126_._f25e6_(circ._f1ba5_._ff66_, circ._f1ba5_._ff67_, circ._f1ba5_._f2619_);
			// Count, mode and start come from one array: e.g. an array of 5 entries gives _f1af1_
			// 5, its mode from _f1af8_, and its first entry as _f1af3_.
			_f1af1_ = oth._f2126_._f25e0_.Length;
			_f1af2_ = GalriVia.PageDivisionData._f1af8_(oth._f2126_._f25e0_);
			_f1af3_ = oth._f2126_._f25e0_[0];
			_f5ff_ = oth._f2126_._f25ea_;
			_f1af4_ = oth._f2126_._f25e2_.Length;
			_f1af5_ = GalriVia.PageDivisionData._f1af8_(oth._f2126_._f25e2_);
			_f1af6_ = oth._f2126_._f25e2_[0];
			_f5fc_ = oth._f2126_._f25e9_;
			_f1ec3_ = oth._f2126_._f1ec3_;

			// _f1ec4_ reads only the fields, so every field must be assigned before this call.
			_f1ec4_();
		}

		/// <summary>
		/// Opens the search dialog for the current cell. A table found for circ (or node when circ
		/// is null) wins; otherwise an association already held in Tag is used; with neither, no
		/// dialog opens.
		/// </summary>
		private void _f9b4_(object sender, System.EventArgs e)
		{
			try
			{
				GalriVia.SharedResources._c11f_ table = null;
				GalriVia.SharedResources._c120_ asso = null;

				if (_f1ee6_.Tag is GalriVia.SharedResources._c11f_) table = (GalriVia.SharedResources._c11f_)_f1ee6_.Tag;
				else if (_f1ee6_.Tag is GalriVia.SharedResources._c120_) asso = (GalriVia.SharedResources._c120_)_f1ee6_.Tag;

				if (circ != null) table = GalriVia.SharedResources._f25ae_(circ, prj);
				else table = GalriVia.SharedResources._f25ae_(node, prj);
				// Storing the result also clears a table from Tag when the lookup returns null,
				// while an association read from Tag is kept.
				_f1ee6_.Tag = (table != null) ? (object)table : asso;

				if (table != null)
				{
					string comp_symbol = (circ != null) ? circ._f2140_(prj) : node._f3285_();
					// The else pairs with the inner if: when _fab1_ has text, a selected _sd_ item
					// supplies its _f1fdb_ and otherwise the typed text is used; a null text keeps
					// the symbol from circ or node.
					if (_fab1_.Text != null) if (_fab1_.SelectedItem != null && _fab1_.SelectedItem is GalriVia._cec_._sd_) comp_symbol = ((GalriVia._cec_._sd_)_fab1_.SelectedItem)._f1fdb_;
						else comp_symbol = _fab1_.Text;

					FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(table, comp_symbol, _f82a_);

					if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// EditingControl exists only while a cell is in edit mode, so a pick made
						// with no cell being edited is dropped; an empty pick never overwrites the
						// cell.
						if (!string.IsNullOrEmpty(frm.str) && _f1ee6_.EditingControl != null)
						{
							_f1ee6_.EditingControl.Text = frm.str;
						}
					}
				}
				else if (asso != null)
				{
					FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(asso, _f82a_);

					if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						if (!string.IsNullOrEmpty(frm.str) && _f1ee6_.EditingControl != null)
						{
							try{
								_f1ee6_.EditingControl.Text = frm.str;
							}catch{

							}
						}
					}
					// When the dialog's _f4502_ is set, the changed flag on _f3c_ is raised
					// whether or not the dialog returned OK.
					if (frm._f4502_) _f3c_.SetChangedFlag();

				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Restores every editable cell whose Tag holds a string: the string becomes the Value and
		/// _f9aa_ processes the cell again. Read-only cells and cells with other or no Tag are
		/// skipped; an exception stops the loop at that cell without undoing earlier ones.
		/// </summary>
		private void _f1ec6_(System.Windows.Forms.DataGridView grid)
		{
			try
			{
				foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
					foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
						if (!cell.ReadOnly)
							if (cell.Tag != null)
							{
								if (cell.Tag is string)
								{
									cell.Value = (string)cell.Tag;
									_f9aa_(cell);
								}
							}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Picks the grid's lookup source: a table keyed by _f195f_ text, symbol and file name,
		/// else an association keyed by _f195f_ text and file name. When neither is found Tag keeps
		/// its previous value; any exception clears Tag.
		/// </summary>
		private void _f9ba_(object sender, System.EventArgs e)
		{
			try
			{
				string g = _f195f_.Text;
				string t = _fab1_.Text;
				// A selected _sd_ item supplies its _f1fdb_ in place of the displayed text.
				if (_fab1_.SelectedItem != null && _fab1_.SelectedItem is GalriVia._cec_._sd_) t = ((GalriVia._cec_._sd_)_fab1_.SelectedItem)._f1fdb_;

				// The circuit's file name is used when it is set, otherwise the node's if there is
				// one. A project with that member overrides both.
				string cf = (circ != null && !string.IsNullOrEmpty(circ.file_name)) ? circ.file_name : (node != null ? node.file_name : circ?.file_name);
				if (prj != null && prj._f32a9_ != null) cf = prj.file_name;

				GalriVia.SharedResources._c11f_ table = GalriVia.SharedResources._f25ae_(g, t, cf);
				if (table != null) _f1ee6_.Tag = table;
				else
				{
					GalriVia.SharedResources._c120_ asso = GalriVia.SharedResources._f25af_(g, cf);
					if (asso != null) _f1ee6_.Tag = asso;
				}

				// Cells are reset after the source changes, whether or not a new source was found.
				_f1ec6_(_f1ee6_);
			}
			catch (Exception)
			{
				_f1ee6_.Tag = null;
			}
		}

		private void _f1ec9_(object sender, System.EventArgs e)
		{
			try
			{
				// Only when _fab1_ is both disabled and empty is the lookup source dropped and the
				// cells returned to their Tag strings.
				if (!_fab1_.Enabled && string.IsNullOrEmpty(_fab1_.Text))
				{
					_f1ee6_.Tag = null;
					_f1ec6_(_f1ee6_);
				}
			}
			catch (Exception)
			{
				_f1ee6_.Tag = null;
			}
		}

		private void _f1eca_(object sender, System.EventArgs e)
		{
			try
			{
				bool enb = true;
				// Checking _f1f1a_ disables all seven controls; unchecking enables them again.
				if (_f1f1a_.Checked) enb = false;
				_f1efb_.Enabled = enb;
				_f1efd_.Enabled = enb;
				_f1efe_.Enabled = enb;
				_f1efc_.Enabled = enb;
				_faa0_.Enabled = enb;
				_f1ef9_.Enabled = enb;
				_f1efa_.Enabled = enb;
			}
			catch (Exception)
			{
			}
		}

		private void _f1ecc_(object sender, System.EventArgs e)
		{
			// A checked _f1f11_ disables _f198e_ and returns early, so its three inner controls
			// keep whatever state they had.
			if (_f1f11_.Checked)
			{
				_f198e_.Enabled = false;
				return;
			}

			_f198e_.Enabled = true;

			// && binds tighter than ||, so this reads (circ, prj and _f32a9_ set and _f20b8_(circ)
			// true) or (node set with a Parent); the null checks short-circuit before each member
			// access.
			if (circ != null && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ)
				|| node != null && node.Parent != null)
			{
				_f198e_._f1db3_.Enabled = false;
				_f198e_._f1db2_.Enabled = false;
				_f198e_._f1daf_.Enabled = false;
			}
			else
			{
				_f198e_._f1db3_.Enabled = true;
				_f198e_._f1db2_.Enabled = true;
				_f198e_._f1daf_.Enabled = true;
			}
		}

		/// <summary>
		/// Checking _f1f12_ disables _f198d_; the next two handlers apply the same inverse rule to
		/// _f1990_ and _f1992_.
		/// </summary>
		private void _f1ecd_(object sender, System.EventArgs e)
		{
			if (_f1f12_.Checked)
				_f198d_.Enabled = false;
			else
				_f198d_.Enabled = true;
		}

		private void _f1ece_(object sender, System.EventArgs e)
		{
			if (_f1f14_.Checked)
				_f1990_.Enabled = false;
			else
				_f1990_.Enabled = true;
		}

		private void _f1ecf_(object sender, System.EventArgs e)
		{
			if (_f1f15_.Checked)
				_f1992_.Enabled = false;
			else
				_f1992_.Enabled = true;
		}

		/// <summary>
		/// This handler and the next three pass newly built objects to _f1913_ through _f1916_; the
		/// flag is false only when node is set and has no Parent. The handlers from _f1ed4_ on pass
		/// the objects kept in _f3c_._f11e2_, always with false.
		/// </summary>
		private void _f1926_(object sender, System.EventArgs e)
		{
			_f1913_(new GalriVia._c1d4_._c1d5_(), node == null || node.Parent != null);
		}

		private void _f1925_(object sender, System.EventArgs e)
		{
			_f1914_(new GalriVia._c1d4_._c1d6_(), node == null || node.Parent != null);
		}

		private void _f1ed0_(object sender, System.EventArgs e)
		{
			_f1915_(new GalriVia._c1d4_._c1d7_(), node == null || node.Parent != null);
		}

		private void _f1928_(object sender, System.EventArgs e)
		{
			_f1916_(new GalriVia._c1d4_._c1d8_(), node == null || node.Parent != null);
		}

		private void _f1ed1_(object sender, System.EventArgs e)
		{
			_f1e79_ = true;
		}

		private void _f1ed2_(object sender, System.EventArgs e)
		{
			try
			{
				// _f1f00_ is unchecked before a format built from seven _f3c_._f11e2_ values in
				// fixed constructor order is applied to _f1959_.
				_f1f00_.Checked = false;
				GalriVia.DesignationFormat dndf = new GalriVia.DesignationFormat(
					_f3c_._f11e2_._f1106_,
					_f3c_._f11e2_._f1107_,
					_f3c_._f11e2_._f1108_,
					_f3c_._f11e2_._f11b1_,
					_f3c_._f11e2_._f11b2_,
					_f3c_._f11e2_._f11b3_,
					_f3c_._f11e2_._f11b4_
				);
				_f1959_._f3ad6_(dndf);
			}
			catch (Exception)
			{
			}
		}

		private void _f1ed3_(object sender, System.EventArgs e)
		{
			// A disabled _f1946_ keeps its current check state.
			if (_f1946_.Enabled)
				_f1946_.Checked = _f3c_._f11e2_._f1158_;
		}

		private void _f1ed4_(object sender, System.EventArgs e)
		{
			_f1913_(_f3c_._f11e2_._f119b_, false);
		}

		private void _f1ed5_(object sender, System.EventArgs e)
		{
			_f1914_(_f3c_._f11e2_._f119c_, false);
		}

		/// <summary>
		/// Selects in three lists the entries named by _f3c_._f11e2_; each list has its own try, so
		/// a failure in one still lets the others run. A match unchecks _fab0_; no match, or an
		/// exception such as an item that is not _sd_, clears the selection with index -1.
		/// </summary>
		private void _f1ed6_(object sender, System.EventArgs e)
		{
			try
			{
				bool fg = false;
				foreach (GalriVia._cec_._sd_ f in _f1b68_.Items)
					if (f.ident == _f3c_._f11e2_._f1112_)
					{
						_fab0_.Checked = false;
						_f1b68_.SelectedItem = f;
						fg = true;
						break;
					}
				if (!fg) _f1b68_.SelectedIndex = -1;
			}
			catch (Exception)
			{
				_f1b68_.SelectedIndex = -1;
			}

			try
			{
				bool fg = false;
				// The match ignores case by comparing upper-cased strings; a null or empty setting
				// selects nothing.
				if (!string.IsNullOrEmpty(_f3c_._f11e2_._f1114_))
				{
					foreach (string f in _f195f_.Items)
						if (f.ToUpper() == _f3c_._f11e2_._f1114_.ToUpper())
						{
							_fab0_.Checked = false;
							_f195f_.SelectedItem = f;
							fg = true;
							break;
						}
				}
				if (!fg) _f195f_.SelectedIndex = -1;
			}
			catch (Exception)
			{
				_f195f_.SelectedIndex = -1;
			}

			try
			{
				bool fg = false;
				foreach (GalriVia._cec_._sd_ f in _fab1_.Items)
					if (f._f1fdb_ == _f3c_._f11e2_._f1113_)
					{
						_fab0_.Checked = false;
						_fab1_.SelectedItem = f;
						fg = true;
						break;
					}
				if (!fg) _fab1_.SelectedIndex = -1;
			}
			catch (Exception)
			{
				_fab1_.SelectedIndex = -1;
			}
		}

		private void _f1ed7_(object sender, System.EventArgs e)
		{
			try
			{
				_f1f0b_.Checked = false;
				_f1f0c_._f3ad2_(_f3c_._f11e2_._f110e_, _f3c_._f11e2_._f110f_);
			}
			catch (Exception)
			{
			}
		}

		private void _f1ed8_(object sender, System.EventArgs e)
		{
			_f1916_(_f3c_._f11e2_._f119e_, false);
		}

		private void _f1ed9_(object sender, System.EventArgs e)
		{
			_f1915_(_f3c_._f11e2_._f119d_, false);
		}

		/// <summary>
		/// The first two requests are wrapped so a failure is ignored; the six after them let
		/// exceptions reach the caller.
		/// </summary>
		private void _f1eda_(object sender, System.EventArgs e)
		{
			try
			{
				_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e66_);
			}
			catch (Exception)
			{
			}
		}

		private void _f1edb_(object sender, System.EventArgs e)
		{
			try
			{
				_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e71_);
			}
			catch (Exception)
			{
			}
		}

		private void _f1edc_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e64_);
		}

		private void _f1edd_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e6a_);
		}

		private void _f1ede_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e6b_);
		}

		private void _f1edf_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e62_);
		}

		private void _f1ee0_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e6d_);
		}

		private void _f1ee1_(object sender, System.EventArgs e)
		{
			_f3c_._f14ba_(_f3c_, _ca1_._f190e_._e6e_);
		}

		private void _f1ee2_(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When the table for circ (or node) has _fa7_'s text as a key in _f1917_, the mapped value
		/// is shown: the original goes to Tag, the old back color to _f1e7f_, and the Info color is
		/// applied. E.g. text "X" with an entry "X" to "Y" shows "Y" and keeps "X" in Tag.
		/// </summary>
		private void _f1ee3_()
		{
			try
			{
				GalriVia.SharedResources._c11f_ table = null;
				if (circ != null) table = GalriVia.SharedResources._f25ae_(circ, prj);
				else table = GalriVia.SharedResources._f25ae_(node, prj);

				if (table != null)
				{
					if (table._f1917_.ContainsKey(_fa7_.Text))
					{
						_fa7_.Tag = _fa7_.Text;
						_fa7_.Text = table._f1917_[_fa7_.Text];
						_f1e7f_ = _fa7_.BackColor;
						_fa7_.BackColor = Color.FromKnownColor(KnownColor.Info);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Undoes _f1ee3_ by taking the text back from Tag and restoring the saved color; if Tag
		/// holds no string, nothing changes.
		/// </summary>
		private void _f1ee4_(object sender, System.EventArgs e)
		{
			try
			{
				if (_fa7_.Tag != null)
					if (_fa7_.Tag is string)
					{
						_fa7_.Text = (string)_fa7_.Tag;
						_fa7_.BackColor = _f1e7f_;
					}
			}
			catch (Exception)
			{
			}
		}

		private void _f1ee5_(object sender, System.EventArgs e)
		{
			_f1ee3_();
		}

		private void _f1e63_(object sender, EventArgs e)
		{
			// Tag follows Text only while _fa7_ has focus, so text set by code while it lacks
			// focus leaves the saved original in Tag for _f1ee4_.
			if (_fa7_.Focused) _fa7_.Tag = _fa7_.Text;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit Dispose (disposing true);
			// the base form then releases its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
