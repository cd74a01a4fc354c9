/*
 * Fills the tabs of this form from the selected circuit (circ) or project node (node), and copies
 * edited values back into the settings objects. _f72_ does the setup in one pass. It drops the
 * tabs of disabled features and decides whether values may be inherited. It then follows either
 * the circuit path or the node path, sets up the source-file fields, sizes the grid and selects
 * the requested tab. _f1913_ to _f1916_ push hyperlink, grafcet, physical-position and medium
 * settings into their sub-panels, and _f1e91_ to _f1e94_ read the same panels back. The fields
 * circ, node, prj, tab and _f80d_ are shared by all these steps.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;

using GalriVia;

namespace EvviVan
{
	public partial class _cdf_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Either circ or node must be set before this call, because local is only assigned inside
		/// those two branches and is read unconditionally after them. Layout is suspended for the
		/// whole fill and resumed at the end.
		/// </summary>
		public void _f72_()		// initialize the dialog
		{
			this.SuspendLayout();
			// The grid rows are cleared here so that _f1e89_ can refill them near the end of this
			// method.
			_f1ee6_.Rows.Clear();
			ArrayList files = null;
			int nr_of_rows = 0;
			_c122_ local = null;

			// The tab pages of each optional feature whose check fails are passed to _f60_. The
			// advanced physical properties feature owns two pages.
			if (!(SharedResources._f2517_(SharedResources._f2511_.CustomLanguages)))
				_f60_(_f1940_);
			if (!(SharedResources._f2517_(SharedResources._f2511_._c137_)))
				_f60_(_f1958_);
			if (!(SharedResources._f2517_(SharedResources._f2511_.CrossReferences)))
				_f60_(_f1967_);
			if (!(SharedResources._f2517_(SharedResources._f2511_.AdvancedPhysicalProperties)))
			{
				_f60_(_f1f13_);
				_f60_(_f1991_);
			}

			// Inheritance is turned off in two cases. The first is a top-level project node (no
			// circ and no parent). The second is a circuit that the project's _f32a9_ does not
			// report through _f20b8_, which includes the cases where prj or _f32a9_ is null.
			// Example: circ is set and prj is null, so enable_inherit becomes false.
			bool enable_inherit = true;
			if (circ == null && node.Parent == null)
				enable_inherit = false;

			if (circ != null && (prj == null || prj._f32a9_ == null ||
				!(prj._f32a9_._f20b8_(circ))))
				enable_inherit = false;
				
			// UI for Cross references
			if (SharedResources._f2517_(SharedResources._f2511_.CrossReferences))
			{
				// The cross-reference control takes the circuit's two values when a circuit is
				// selected, and the node's values otherwise.
				if (circ != null)
					_f1f0c_._f3ad2_(circ._f110e_, circ._f110f_);
				else
					_f1f0c_._f3ad2_(node._f110e_, node._f110f_);
			}

			if (SharedResources._f2517_(SharedResources._f2511_.CustomLanguages))
				_f877_();

			if (circ != null)	// the user selected a circuit
			{
				if (prj != null && prj._f32a9_ != null && prj._f14ef_ == true &&
					prj._f32a9_._f20b8_(circ))
				{
					_f1cb4_.ReadOnly = true;
					_f9fd_.Enabled = false;
				}

				// The circuit path always removes the _f1ef3_ page. The node path keeps that page
				// only for prj._f32a9_ itself.
				_f60_(_f1ef3_);

				// HyperLink properties
				_f1913_(circ._f202e_, true);
				_f198e_._f1db4_.Click += new System.EventHandler(_f1926_);
				// GridGrafcet properties
				_f1914_(circ._f202f_, true);
				_f198d_._feba_.Click += new System.EventHandler(_f1925_);
				if (SharedResources._f2517_(SharedResources._f2511_.AdvancedPhysicalProperties))
				{
				        // PhysicalPosition properties
				        _f1915_(circ._f2030_, true);
				        _f1990_._fcf4_.Click += new EventHandler(_f1ed0_);
				        // PhysicalPropertity properties
				        _f1916_(circ._f2031_, true);
				        _f1992_._fe3a_.Click += new System.EventHandler(_f1928_);
				}
				// update UI fields
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
				{
					// For a circuit reported by _f32a9_, these three hyperlink inputs are
					// disabled. _f1e91_ skips disabled inputs, so their values are not written
					// back.
					_f198e_._f1db0_.Enabled = false;
					_f198e_._f1db1_.Enabled = false;
					_f198e_._f1dae_.Enabled = false;
				}

				_fa7_.Text = circ.description;
				_f1ee3_();
				_f1f0d_.Text = circ._f211d_;
				if (prj == null || prj._f32a9_ == null || prj._f14ef_ == false ||
					!(prj._f32a9_._f20b8_(circ)))
					_f1cb4_.Text = circ.file_name;

				// Example: circ._f2ae9_ holds 3 entries and _f1e88_(node) returns 2 files, so
				// nr_of_rows is 5.
				nr_of_rows = circ._f2ae9_ != null ? circ._f2ae9_.Count : 0;
				if (node != null)
				{
					files = _f1e88_(node);
					nr_of_rows += files.Count;
				}

				local = circ._f2125_;

				// Update library data
				if (_f80d_ != null)
				{
					// Each library in _f80d_ is copied into a new _sd_. Its display text joins the
					// description and the translation with " - " unless the two are equal: "A" and
					// "B" give "A - B", while "A" and "A" give "A". The entry whose ident matches
					// the circuit's ident is selected; if none matches, nothing is selected.
					string circuit_library_ident = circ._f2141_(prj);
					foreach (_cec_._sd_ lib in _f80d_)
					{
						_cec_._sd_ acd = new _cec_._sd_();
						acd.ident = lib.ident;
						acd._f1fdb_ = lib._f1fdb_;
						string description = SharedResources.TransProg(lib._f1fdb_);
						string translation = SharedResources._f25b8_(lib._f1fdb_, lib.ident);
						if (description == translation)
							acd._f1fdc_ = description;
						else
							acd._f1fdc_ = description + " - " + translation;
						_f1b68_.Items.Add(acd);
						if (circuit_library_ident == acd.ident)
							_f1b68_.SelectedItem = acd;
					}
				}
				// With no _f1112_, the _fab0_ box is checked and the library list is disabled.
				if (circ._f1112_ == null)
				{
					_fab0_.Checked = true;
					_f1b68_.Enabled = false;
				}

				// Update the presentation settings
				_ff78_.Text = String.Format("{0:G}", System.Math.Round(circ._f1ba5_._f140f_, 2));
				_ff77_.Text = String.Format("{0:G}", System.Math.Round(circ._f1ba5_._f2618_, 2));

				// Set the unit
				if (circ._f1ba5_.unit == FTUnitLength.Unit_mm)
					_fbdb_.SelectedIndex = 0;
				else if (circ._f1ba5_.unit == FTUnitLength.Unit_cm)
					_fbdb_.SelectedIndex = 1;
				else if (circ._f1ba5_.unit == FTUnitLength.Unit_in)
					_fbdb_.SelectedIndex = 2;

				// Set the paper format
				if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 148) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 210))
					_ff7b_.SelectedIndex = 0;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 210) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 297))
					_ff7b_.SelectedIndex = 1;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 297) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 420))
					_ff7b_.SelectedIndex = 2;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 420) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 594))
					_ff7b_.SelectedIndex = 3;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 594) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 841))
					_ff7b_.SelectedIndex = 4;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261c_, 841) && FTCompare._f2c54_(circ._f1ba5_._f261e_, 1189))
					_ff7b_.SelectedIndex = 5;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 8.5) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 11))
					_ff7b_.SelectedIndex = 6;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 8.5) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 14))
					_ff7b_.SelectedIndex = 7;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 11) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 17))
					_ff7b_.SelectedIndex = 8;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 17) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 22))
					_ff7b_.SelectedIndex = 9;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 22) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 34))
					_ff7b_.SelectedIndex = 10;
				else if (FTCompare._f2c54_(circ._f1ba5_._f261d_, 34) && FTCompare._f2c54_(circ._f1ba5_._f261f_, 44))
					_ff7b_.SelectedIndex = 11;

				// A matched format checks _f1ef0_ and clears _f1eef_; otherwise the reverse. A
				// match at index 6 or above also moves the unit list to index 2, the inch entry.
				if (_ff7b_.SelectedIndex >= 0)
				{
					_f1ef0_.Checked = true;
					_f1eef_.Checked = false;
					if (_ff7b_.SelectedIndex >= 6)
						_fbdb_.SelectedIndex = 2;
				}
				else
				{
					_f1ef0_.Checked = false;
					_f1eef_.Checked = true;
				}

				if (circ._f1ba5_._f261a_)	// Show the presentation settings
					_f1ef7_.Checked = true;

				// Set the layout
				_ff7e_.Checked = circ._f1ba5_._f2619_;
				_ff7d_.Checked = !circ._f1ba5_._f2619_;

				_f1e8c_();

				if (circ._f2131_ == FTUnitLength.Unit_mm)
					_f1ef9_.SelectedIndex = 0;
				else if (circ._f2131_ == FTUnitLength.Unit_cm)
					_f1ef9_.SelectedIndex = 1;
				else if (circ._f2131_ == FTUnitLength.Unit_in)
					_f1ef9_.SelectedIndex = 2;

				// Set the radio button to show
				_f1efb_.Text = String.Format("M = {0} mm",1.5);
				_f1efd_.Text = String.Format("M = {0} mm",2);
				_f1efe_.Text = String.Format("M = {0} mm",2.5);

				// Worked values: a factor of 1.0 gives 1.5 mm, 4/3 gives 2 mm and 5/3 gives 2.5
				// mm. Any other factor checks the custom button _f1efc_, and only that case keeps
				// the value box and unit list enabled.
				if (FTCompare._f2c54_(circ._f1ddc_, 1.0))
					_f1efb_.Checked = true;
				else if (FTCompare._f2c54_(circ._f1ddc_, 4.0 / 3.0))
					_f1efd_.Checked = true;
				else if (FTCompare._f2c54_(circ._f1ddc_, 1.6666666666666665))
					_f1efe_.Checked = true;
				else
					_f1efc_.Checked = true;

				// Set user module
				if (!_f1efc_.Checked)
					_f1efa_.Enabled = _f1ef9_.Enabled = false;

				// The box shows _f1ddc_ * 1.5 converted into the _f2131_ unit. For example, a
				// factor of 4/3 shows 2 when the unit is mm.
				_f1efa_.Text = String.Format("{0}", FTConvert._f3001_(circ._f1ddc_ * 1.5, circ._f2131_));

				// _f1f1a_ is disabled only when the flag is off and inheritance is impossible.
				// When _f2132_ is set, the box is checked and stays enabled.
				if (!(circ._f2132_) && enable_inherit == false)
					_f1f1a_.Enabled = false;
				else if (circ._f2132_)
					_f1f1a_.Checked = true;

				// The _f1959_ control is loaded from _f203c_ and can be edited only while that
				// object's inherit flag is off.
				_f1959_._f3ad6_(circ._f203c_);
				_f1f00_.Checked = circ._f203c_.inherit;
				_f1959_.Enabled = !(circ._f203c_.inherit);

				// For each of the three strings, a non-null value fills its text box. A null value
				// checks the paired inherit box instead, but only when inheritance is possible.
				// Each inherit box is enabled exactly when enable_inherit is true.
				if (circ._f668_ != null)
					_f1f06_.Text = circ._f668_;
				else if (enable_inherit == true)
					_f1f05_.Checked = true;
				_f1f05_.Enabled = enable_inherit;
				if (circ._f66a_ != null)
					_f1f04_.Text = circ._f66a_;
				else if (enable_inherit == true)
					_f1f03_.Checked = true;
				_f1f03_.Enabled = enable_inherit;
				if (circ._f669_ != null)
					_f1f02_.Text = circ._f669_;
				else if (enable_inherit == true)
					_f1f01_.Checked = true;
				_f1f01_.Enabled = enable_inherit;
				// A checked _f1f0b_ disables the cross-reference control _f1f0c_.
				_f1f0b_.Checked = circ._f203d_;
				_f1f0c_.Enabled = !(circ._f203d_);

				// Get encryption state
				if (SharedResources._f2517_(SharedResources._f2511_.Encryption))
				{
					// When the circuit is not reported by a project with _f14ef_ set, the password
					// box shows the circuit's password and is enabled only if that password is
					// non-empty. Otherwise the note text is set and both encryption controls are
					// disabled.
					if (prj == null || prj._f32a9_ == null || prj._f14ef_ == false ||	!(prj._f32a9_._f20b8_(circ)))
					{
						_f1f0a_.Visible = false;
						if (circ.password != null && circ.password.Length > 0)
						{
							_fcf1_.Text = circ.password;
							_f1f09_.Checked = true;
							_fcf1_.Enabled = true;
						}
						else
						{
							_f1f09_.Checked = false;
							_fcf1_.Enabled = false;
						}
					}
					else
					{
						_f1d00_.Text = SharedResources.TransProg("~NoteEncryptCircuit");
						_f1f09_.Checked = false;
						_f1f09_.Enabled = false;
						_fcf1_.Enabled = false;
					}
				}

				// Init page division data management
				if (SharedResources._f2517_(SharedResources._f2511_.PageDivider))
				{
					// _f1ec1_ and _f1ec2_ record which of two division modes is active; both are
					// false for any other mode.
					_f1ec1_ = circ._f2126_._f25e4_ == PageDivisionData._f25e3_._ea9_;
					_f1ec2_ = circ._f2126_._f25e4_ == PageDivisionData._f25e3_._eaa_;
					_f1af1_ = circ._f2126_._f25e0_.Length;
					_f1af2_ = PageDivisionData._f1af8_(circ._f2126_._f25e0_);
					_f5ff_ = circ._f2126_._f25ea_;
					// One end of the division array is kept, chosen by the flag. Example: with
					// {"a","b","c"}, a true _f5ff_ keeps "c" and a false one keeps "a". An empty
					// array gives "".
					if (_f1af1_ > 0)
					{
						if (_f5ff_)
							_f1af3_ = circ._f2126_._f25e0_[_f1af1_ - 1];
						else
							_f1af3_ = circ._f2126_._f25e0_[0];
					}
					else
						_f1af3_ = "";

					_f1af4_ = circ._f2126_._f25e2_.Length;
					_f1af5_ = PageDivisionData._f1af8_(circ._f2126_._f25e2_);
					_f5fc_ = circ._f2126_._f25e9_;
					if (_f1af4_ > 0)
					{
						if (_f5fc_)
							_f1af6_ = circ._f2126_._f25e2_[_f1af4_ - 1];
						else
							_f1af6_ = circ._f2126_._f25e2_[0];
					}
					else
						_f1af6_ = "";
					_f1ec3_ = circ._f2126_._f1ec3_;

					//init UI
					_f1ec4_();

				}
				else
					_f60_(_f1f0f_);

				// Without a project, _f1116_ decides visibility: when it is true every
				// inherit-style box is shown, and when it is false each box is shown only if it is
				// checked.
				if (prj == null)
				{
					if (_f3c_._f11e2_._f1116_)
					{
						_f1f00_.Visible = true;
						_f1f0b_.Visible = true;
						_fab0_.Visible = true;
						_f1f14_.Visible = true;
						_f1f15_.Visible = true;
						_f1f12_.Visible = true;
						_f1f11_.Visible = true;
					}
					else
					{
						_f1f00_.Visible = _f1f00_.Checked;
						_f1f0b_.Visible = _f1f0b_.Checked;
						_fab0_.Visible = _fab0_.Checked;
						_f1f14_.Visible = _f1f14_.Checked;
						_f1f15_.Visible = _f1f15_.Checked;
						_f1f12_.Visible = _f1f12_.Checked;
						_f1f11_.Visible = _f1f11_.Checked;
					}
				}
			}
				// Circuit is not selected
			else if (node != null)	// project node selected
			{
				_f60_(_f1f0f_);

				_f1cb4_.ReadOnly = true;	// The file name of the project node is not used
				_f9fd_.Enabled = false;

				// An empty node text is replaced in the node itself by the project file name
				// without its extension, so "plant.prj" becomes "plant".
				if (node.text == null || node.text.Length < 1)
					node.text = System.IO.Path.GetFileNameWithoutExtension(prj.file_name);
				_fa7_.Text = node.text;
				_f1ee3_();
				// _f1f0d_ is hidden, so _fa7_ is widened to reach _f1f0d_'s right edge.
				_f1f0d_.Visible = _f1f0e_.Visible = false;
				_fa7_.Width = _f1f0d_.Right - _fa7_.Left;
				_f1cb4_.Text = prj.file_name;

				// Here the extra file rows come from the node's parent, not from the node.
				nr_of_rows = node._f2ae9_ != null ? node._f2ae9_.Count : 0;
				if (node.Parent != null)
				{
					files = _f1e88_(node.Parent);
					nr_of_rows += files.Count;
				}

				local = node._f2125_;

				// Nested nodes lose the _f1eed_ page. Every node loses _f1eee_.
				if (node.Parent != null)
					_f60_(_f1eed_);
				_f60_(_f1eee_);	// Remove 'rBasic' tab

				// HyperLink properties
				_f1913_(node._f202e_, true);
				_f198e_._f1db4_.Click += new System.EventHandler(_f1926_);
				// GridGrafcet properties
				_f1914_(node._f202f_, true);
				_f198d_._feba_.Click += new System.EventHandler(_f1925_);
				// PhysicalPosition properties
				_f1915_(node._f2030_, true);
				_f1990_._fcf4_.Click += new System.EventHandler(_f1ed0_);
				// PhysicalPropertity properties
				_f1916_(node._f2031_, true);
				_f1992_._fe3a_.Click += new System.EventHandler(_f1928_);
				// update UI fields

				if (node.Parent != null)
				{
					// For a nested node, the three hyperlink inputs are disabled so that _f1e91_
					// does not overwrite them.
					_f198e_._f1db0_.Enabled = false;
					_f198e_._f1db1_.Enabled = false;
					_f198e_._f1dae_.Enabled = false;
				}					

				// On a top-level node, when _f1116_ is false, each inherit box stays visible only
				// if it is checked.
				if (!_f3c_._f11e2_._f1116_ && !_f1f11_.Checked && node.Parent == null)
					_f1f11_.Visible = false;
				if (!_f3c_._f11e2_._f1116_ && !_f1f12_.Checked && node.Parent == null)
					_f1f12_.Visible = false;
				if (!_f3c_._f11e2_._f1116_ && !_f1f14_.Checked && node.Parent == null)
					_f1f14_.Visible = false;
				if (!_f3c_._f11e2_._f1116_ && !_f1f15_.Checked && node.Parent == null)
					_f1f15_.Visible = false;

				// Unlike the circuit path, node entries show only the translation text.
				if (_f80d_ != null)
				{
					string circuit_library_ident = node._f3286_();
					foreach (_cec_._sd_ lib in _f80d_)
					{
						_cec_._sd_ acd = new _cec_._sd_();
						acd.ident = lib.ident;
						acd._f1fdb_ = lib._f1fdb_;
						acd._f1fdc_ = SharedResources._f25b8_(lib._f1fdb_, lib.ident);
						_f1b68_.Items.Add(acd);
						if (circuit_library_ident == acd.ident)
							_f1b68_.SelectedItem = acd;
					}
				}
				if (node._f1112_ == null)
				{
					_fab0_.Checked = true;
					_f1b68_.Enabled = false;
				}
				if (!_f3c_._f11e2_._f1116_ && node._f1112_ != null && node.Parent == null)
					_fab0_.Visible = false;

				// Only for the project's own _f32a9_ node does _f1946_ mirror prj._f14ef_ and
				// enable _f1b69_. Any other node has the _f1ef3_ page removed.
				if ((prj != null) && (node == prj._f32a9_))
				{
					_f1946_.Checked = prj._f14ef_;
					_f1b69_.Enabled = _f1946_.Checked;
				}
				else
					_f60_(_f1ef3_);

				// The module controls use the same 1.5 multiplier and preset matching as in the
				// circuit path, but only under this feature.
				if (SharedResources._f2517_(SharedResources._f2511_.BasicUnitLength))
				{
					if (node._f2131_ == GalriVia.FTUnitLength.Unit_mm)
						_f1ef9_.SelectedIndex = 0;
					else if (node._f2131_ == GalriVia.FTUnitLength.Unit_cm)
						_f1ef9_.SelectedIndex = 1;
					else if (node._f2131_ == FTUnitLength.Unit_in)
						_f1ef9_.SelectedIndex = 2;

					// Set the radio button to show
					_f1efb_.Text = String.Format("M = {0} mm",1.5);
					_f1efd_.Text = String.Format("M = {0} mm",2);
					_f1efe_.Text = String.Format("M = {0} mm",2.5);

					if (FTCompare._f2c54_(node._f1ddc_, 1.0))
						_f1efb_.Checked = true;
					else if (FTCompare._f2c54_(node._f1ddc_, 4.0 / 3.0))
						_f1efd_.Checked = true;
					else if (FTCompare._f2c54_(node._f1ddc_, 1.6666666666666665))
						_f1efe_.Checked = true;
					else
						_f1efc_.Checked = true;
					
					// Set user module
					if (!_f1efc_.Checked)
						_f1efa_.Enabled = _f1ef9_.Enabled = false;

					_f1efa_.Text = String.Format("{0}", FTConvert._f3001_(node._f1ddc_ * 1.5, node._f2131_));
					_f1eff_.Visible = false;

					// At the top level, _f1f1a_ is disabled when the flag is off. A set flag
					// checks the box.
					if (!(node._f2132_) && node.Parent == null)
						_f1f1a_.Enabled = false;
					else if (node._f2132_)
						_f1f1a_.Checked = true;

				}
				_f1959_._f3ad6_(node._f203c_);
				// _f1f00_ is hidden on a top-level node whose _f203c_ does not inherit, unless
				// _f1116_ is set.
				if (!_f3c_._f11e2_._f1116_ && !node._f203c_.inherit && node.Parent == null)
					_f1f00_.Visible = false;
				_f1f00_.Checked = node._f203c_.inherit;
				_f1959_.Enabled = !(node._f203c_.inherit);

				if (node._f668_ != null)
					_f1f06_.Text = node._f668_;
				else if (enable_inherit == true)
					_f1f05_.Checked = true;
				_f1f05_.Enabled = enable_inherit;
				if (node._f66a_ != null)
					_f1f04_.Text = node._f66a_;
				else if (enable_inherit == true)
					_f1f03_.Checked = true;
				_f1f03_.Enabled = enable_inherit;
				if (node._f669_ != null)
					_f1f02_.Text = node._f669_;
				else if (enable_inherit == true)
					_f1f01_.Checked = true;
				_f1f01_.Enabled = enable_inherit;
				if (!_f3c_._f11e2_._f1116_ && !node._f203d_ && node.Parent == null)
					_f1f0b_.Visible = false;
				_f1f0b_.Checked = node._f203d_;
				_f1f0c_.Enabled = !(node._f203d_);

				if (SharedResources._f2517_(SharedResources._f2511_.Encryption))
				{
					// Get encryption state
					_f1d00_.Text = SharedResources.TransProg("~NoteEncryptProject");
					// A non-empty password fills and enables the password box. Otherwise the
					// checkbox is cleared and the box is disabled.
					if (node.password != null && node.password.Length > 0)
					{
						_fcf1_.Text = node.password;
						_f1f09_.Checked = true;
						_fcf1_.Enabled = true;
					}
					else
					{
						_f1f09_.Checked = false;
						_fcf1_.Enabled = false;
					}	
				}
			}
			// Set default value
			if (!enable_inherit)	// All data are set with their project value (no possibilities to inherit)
			{
				// The chained assignment stores false in both the local flag and the checkbox. The
				// box is then disabled and hidden, because Visible copies Enabled.
				local._f25f3_ = _f1ee9_.Checked = false;	// Must be set before to set _f1ee9_.Enabled
				_f1ee9_.Enabled = false;
				_f1ee9_.Visible = _f1ee9_.Enabled; // hide or show
			}
			// If the local flag is set and inheritance is possible, the box is checked and _f1d28_
			// is left untouched. Otherwise _f1d28_ shows local.file_name, or _f83c_ is called when
			// that name is null or empty.
			if (local._f25f3_ == true && enable_inherit != false)
				_f1ee9_.Checked = true;
			else
			{
				// Init the field 'Use source file'
				if (!enable_inherit)
					_f1ee9_.Enabled = false;
				if (local.file_name != null && local.file_name.Length > 0)
					_f1d28_.Text = local.file_name;
				else
					_f83c_();
			}

			// Have to be done after the initialisation of the source file text !!
			try
			{
				// Any exception, for example when circ._f2125_ is null, leaves the control
				// disabled.
				_f1d2f_.Enabled = File.Exists(_f1d28_.Text) || circ != null && circ._f2125_._f25f2_ != null;
			} catch
			{
				_f1d2f_.Enabled = false;
			}
			// Init UI
			try
			{
				_f1f1b_.Enabled = File.Exists(_f1d28_.Text);
			} catch
			{
				_f1f1b_.Enabled = false;
			}

			// Add files to the list
			_f1e89_(circ, node, files, new ArrayList());

			// set correct location of ok button and cancel button
			int top_button = this.Height - ButtonOK.Location.Y;
			ButtonOK.Location = new System.Drawing.Point(ButtonOK.Location.X, this.Height - top_button);
			ButtonCancel.Location = new System.Drawing.Point(ButtonCancel.Location.X, this.Height - top_button);

			// set correct size of the control
			_f1ee6_.Height = _f1eec_.Height - _f1ee6_.Margin.Bottom -
				toolStrip1.Height - toolStrip1.Margin.Bottom - _f1ee6_.Margin.Bottom;

			// _f1e81_ becomes true only after every control has been filled.
			_f1e81_ = true;
			this.ResumeLayout(false);
			// A tab value with no match changes nothing. Any exception from the selection is
			// swallowed, so the form keeps its current tab.
			try
			{
				// Show the requested dialog tab
				if (tab == _f82d_._e78_)
					_f1eeb_.SelectedTab = _f1eee_;
				else if (tab == _f82d_._e79_)
					_f1eeb_.SelectedTab = _f1940_;
				else if (tab == _f82d_._e7a_)
					_f1eeb_.SelectedTab = _f1958_;
				else if (tab == _f82d_._e7b_)
					_f1eeb_.SelectedTab = _f1f0f_;
				else if (tab == _f82d_._e75_)
					_f1eeb_.SelectedTab = _f1eec_;
				else if (tab == _f82d_._e7c_)
					_f1eeb_.SelectedTab = _f1ef3_;
				else if (tab == _f82d_.TabBasicUnitLength)
					_f1eeb_.SelectedTab = _f1ef8_;
				else if (tab == _f82d_.TabEncryption)
					_f1eeb_.SelectedTab = _f1eed_;
				else if (tab == _f82d_._e7d_)
					_f1eeb_.SelectedTab = _f1967_;
			} catch
			{
			}
			this.PerformLayout();
		}

		/// <summary>
		/// Loads the hyperlink settings into the _f198e_ panel. An exception partway through leaves
		/// the remaining controls at their previous values.
		/// </summary>
		private void _f1913_(_c1d4_._c1d5_ hyperlink, bool inherit_if_default)
		{
			try
			{
				// Without the debug feature, _f1db1_ is disabled and _f3348_ is set to true on the
				// passed object itself, so the box shows as checked.
				if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu))
					_f198e_._f1db0_.Enabled = _f198e_._f1dc2_.Enabled = true;
				else
				{
					_f198e_._f1db1_.Enabled = false;	// show_animation always false
					hyperlink._f3348_ = true;
				}
				// Scale is rounded to 7 decimals and formatted with _f3a_. The time-scale box
				// shows the reciprocal, so an _f3346_ of 0.25 shows "4".
				_f198e_._f1db0_.Text = String.Format(_f3a_, "{0:G7}", System.Math.Round(hyperlink._f3345_, 7));	// scale
				_f198e_._f1dae_.Text = String.Format(_f3a_, "{0:G7}", System.Math.Round(1.0 / hyperlink._f3346_, 7));	// time_scale
				_f198e_._f1daf_.Checked = hyperlink._f3347_;	// calc_state
				_f198e_._f1db1_.Checked = hyperlink._f3348_;	// show_animation
				// Every caller in this code passes true for the flag, so the box follows
				// hyperlink.inherit.
				_f1f11_.Checked = inherit_if_default && hyperlink.inherit;

				_f198e_._f1db5_.color = hyperlink._f3349_;	// color
				_f198e_._f1db7_.color = hyperlink._f334a_;	// numb_color
				_f198e_._f1db6_.color = hyperlink._f334b_;	// back_color
				_f198e_._f1dbc_.color = hyperlink._f334c_;	// local_status_color
				_f198e_._f1dbb_.color = hyperlink._f334d_;	// local_status_numb_color
				_f198e_._f1dba_.color = hyperlink._f334e_;	// local_status_back_color
				_f198e_._f1dbe_.color = hyperlink._f334f_;	// switch_color
				_f198e_._f1dbd_.color = hyperlink._f3350_;	// switch_back_color
				_f198e_._f1dc0_.color = hyperlink._f3352_;	// polarization_color
				_f198e_._f1dbf_.color = hyperlink._f3353_;	// polarization_back_color
				_f198e_._f1db8_.Checked = hyperlink._f3351_;	// pol_flow
				// The two radio buttons for _f3351_ are always set to opposite states.
				_f198e_._f1db9_.Checked = !(hyperlink._f3351_);
				_f198e_._f1dc1_.Checked = hyperlink._f3354_;
			} catch
			{
			}
		}

		/// <summary>
		/// Exactly one of the three mode radio buttons is checked when _f3356_ holds one of the
		/// three modes. Exceptions are swallowed.
		/// </summary>
		private void _f1914_(_c1d4_._c1d6_ go, bool inherit_if_default)
		{
			try
			{
				_f1f12_.Checked = inherit_if_default && go.inherit;

				_f198d_._feb1_.Checked = go._f3356_ == _c1d4_._c1d6_.GrafcetMode.Edit;
				_f198d_._feaf_.Checked = go._f3356_ == _c1d4_._c1d6_.GrafcetMode.View;
				_f198d_._feb0_.Checked = go._f3356_ == _c1d4_._c1d6_.GrafcetMode.Control;

				_f198d_._feb2_.Checked = go._f3357_;
				_f198d_._feb6_.Checked = go._f3358_;
				_f198d_._feb5_.Checked = go._f3359_;

				_f198d_._feb4_.color = go._f335a_;	// 'local_stepnr_color'
				_f198d_._feb3_.color = go._f335b_;	// 'local_transfull_color'
				_f198d_._feb9_.color = go._f335c_;	// 'local_action_color'
				_f198d_._feb8_.color = go._f335d_;	// 'local_transempty_color'
				_f198d_._feb7_.color = go._f335e_;	// 'local_text_color'
			} catch
			{
			}
		}
		
		/// <summary>
		/// Each control receives the result of Clone() cast to FTParameterReal. An exception skips
		/// the remaining assignments.
		/// </summary>
		private void _f1915_(_c1d4_._c1d7_ po, bool inherit_if_default)
		{
			try
			{

				_f1f14_.Checked = inherit_if_default && po.inherit;
				//linear factor
				_f1990_._fcf5_.Parameter = (_c166_._c167_.FTParameterReal) po._f335f_.Clone();
				//gravity constant
				_f1990_._fcf6_.Parameter = (_c166_._c167_.FTParameterReal) po._f3360_.Clone();
			} catch
			{
			}			
		}

		/// <summary>
		/// The same Clone() pattern is applied to the seven medium parameters.
		/// </summary>
		private void _f1916_(_c1d4_._c1d8_ medium, bool inherit_if_default)
		{
			try
			{
				//init UI
				_f1f15_.Checked = inherit_if_default && medium.inherit;
				_f1992_._fe3b_.Parameter = (_c166_._c167_.FTParameterReal) medium.init_temp.Clone();
				_f1992_._fe3c_.Parameter = (_c166_._c167_.FTParameterReal) medium.density40.Clone();
				_f1992_._fe3d_.Parameter = (_c166_._c167_.FTParameterReal) medium.density100.Clone();
				_f1992_._fe3e_.Parameter = (_c166_._c167_.FTParameterReal) medium.kin_visco40.Clone();
				_f1992_._fe3f_.Parameter = (_c166_._c167_.FTParameterReal) medium.kin_visco100.Clone();
				_f1992_._fe41_.Parameter = (_c166_._c167_.FTParameterReal) medium.bulk_mod_sim.Clone();
				_f1992_._fe40_.Parameter = (_c166_._c167_.FTParameterReal) medium.spec_heat.Clone();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the _f198e_ panel back into hyperlink. Only enabled inputs are read, and a parse
		/// failure keeps the old value.
		/// </summary>
		private void _f1e91_(_c1d4_._c1d5_ hyperlink)
		{
			try
			{
				if (_f198e_._f1db0_.Enabled)
				{
					try
					{
						// Commas are turned into dots before parsing with _f3a_. With that, "2,5"
						// and "2.5" parse to the same value.
						hyperlink._f3345_ = double.Parse(_f198e_._f1db0_.Text.Replace( ',','.' ), _f3a_);
					} catch
					{
					}
				}
				if (_f198e_._f1dae_.Enabled)
				{
					try
					{
						// user enter time_scale that is factor*real_time
						hyperlink._f3346_ = 1/double.Parse(_f198e_._f1dae_.Text.Replace( ',','.' ), _f3a_);
					} catch
					{
					}
				}
				// The inherit flag is written even when the panel inputs are disabled.
				hyperlink.inherit = _f1f11_.Checked;
				if (_f198e_._f1daf_.Enabled)
					hyperlink._f3347_ = _f198e_._f1daf_.Checked;
				if (_f198e_._f1db1_.Enabled)
					hyperlink._f3348_ = _f198e_._f1db1_.Checked;

				hyperlink._f3349_ = _f198e_._f1db5_.color;	// color
				hyperlink._f334a_ = _f198e_._f1db7_.color;	// numb_color
				hyperlink._f334b_ = _f198e_._f1db6_.color;	// back_color
				hyperlink._f334c_ = _f198e_._f1dbc_.color;	// local_status_color
				hyperlink._f334d_ = _f198e_._f1dbb_.color;	// local_status_numb_color
				hyperlink._f334e_ = _f198e_._f1dba_.color;	// local_status_back_color
				hyperlink._f334f_ = _f198e_._f1dbe_.color;	// switch_color
				hyperlink._f3350_ = _f198e_._f1dbd_.color;	// switch_back_color
				hyperlink._f3352_ = _f198e_._f1dc0_.color;	// polarization_color
				hyperlink._f3353_ = _f198e_._f1dbf_.color;	// polarization_back_color
				hyperlink._f3351_ = _f198e_._f1db8_.Checked;	// pol_flow
				hyperlink._f3351_ = !(_f198e_._f1db9_.Checked);
				hyperlink._f3354_ = _f198e_._f1dc1_.Checked;
			} catch
			{
			}
		}

		/// <summary>
		/// Writes the grafcet panel back. The inherit flag is always stored, and the other values
		/// only while the panel is enabled.
		/// </summary>
		private void _f1e92_(_c1d4_._c1d6_ grafcet)
		{
			try
			{
				grafcet.inherit = _f1f12_.Checked;

				if (_f198d_.Enabled)
				{
					// The checks run in order, so the last checked button wins. If none is
					// checked, the mode is left unchanged.
					if (_f198d_._feb1_.Checked)
						grafcet._f3356_ = _c1d4_._c1d6_.GrafcetMode.Edit;
					if (_f198d_._feaf_.Checked)
						grafcet._f3356_ = _c1d4_._c1d6_.GrafcetMode.View;
					if (_f198d_._feb0_.Checked)
						grafcet._f3356_ = _c1d4_._c1d6_.GrafcetMode.Control;

					grafcet._f3357_ = _f198d_._feb2_.Checked;
					grafcet._f3358_ = _f198d_._feb6_.Checked;
					grafcet._f3359_ = _f198d_._feb5_.Checked;

					grafcet._f335a_ = _f198d_._feb4_.color;	// 'local_stepnr_color'
					grafcet._f335b_ = _f198d_._feb3_.color;	// 'local_transfull_color'
					grafcet._f335c_ = _f198d_._feb9_.color;	// 'local_action_color'
					grafcet._f335d_ = _f198d_._feb8_.color;	// 'local_transempty_color'
					grafcet._f335e_ = _f198d_._feb7_.color;	// 'local_text_color'
				}
			} catch
			{
			}
		}
		
		/// <summary>
		/// Each parameter is stored only if IsValueInRange(1e-8) returns true; otherwise eo keeps
		/// its old value. The control's own Parameter object is assigned, not a clone.
		/// </summary>
		private void _f1e93_(_c1d4_._c1d7_ eo)
		{
			try
			{
				eo.inherit = _f1f14_.Checked;
				if (_f1990_.Enabled == true)
				{
					if (_f1990_._fcf5_.Parameter.IsValueInRange(1e-8))
						eo._f335f_ = _f1990_._fcf5_.Parameter;
					if (_f1990_._fcf6_.Parameter.IsValueInRange(1e-8))
						eo._f3360_ = _f1990_._fcf6_.Parameter;
				}
			} catch 
			{
			}			
		}
		
		/// <summary>
		/// Applies the same range gate to the seven medium parameters, storing the control objects
		/// themselves. The inherit flag is written before the enabled check.
		/// </summary>
		private void _f1e94_(_c1d4_._c1d8_ medium)
		{
			try
			{
				medium.inherit = _f1f15_.Checked;
				if (_f1992_.Enabled == true)
				{
					if (_f1992_._fe3b_.Parameter.IsValueInRange(1e-8))
						medium.init_temp = _f1992_._fe3b_.Parameter;
					if (_f1992_._fe3c_.Parameter.IsValueInRange(1e-8))
						medium.density40 = _f1992_._fe3c_.Parameter;
					if (_f1992_._fe3d_.Parameter.IsValueInRange(1e-8))
						medium.density100 = _f1992_._fe3d_.Parameter;
					if (_f1992_._fe3e_.Parameter.IsValueInRange(1e-8))
						medium.kin_visco40 = _f1992_._fe3e_.Parameter;
					if (_f1992_._fe3f_.Parameter.IsValueInRange(1e-8))
						medium.kin_visco100 = _f1992_._fe3f_.Parameter;
					if (_f1992_._fe40_.Parameter.IsValueInRange(1e-8))
						medium.spec_heat = _f1992_._fe40_.Parameter;
					if (_f1992_._fe41_.Parameter.IsValueInRange(1e-8))
						medium.bulk_mod_sim = _f1992_._fe41_.Parameter;
				}
			}
			catch 
			{
			}
		}

	}
}	// end namespace EvviVan
