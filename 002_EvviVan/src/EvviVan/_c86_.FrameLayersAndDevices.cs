/*
 * Manages user frame and list libraries, the layer and device configuration combo boxes, and
 * several menu commands of this form. User frame and list projects are opened from disk, or
 * created and saved on first use. The frame import dialog gets both the shipped frame project and
 * the user one, and writes the user project back only when the dialog returns OK and the project's
 * _f2174_ flag is set. Device configurations are gathered by _f16e8_, and _f16e9_, _f16eb_ and
 * _f16ec_ all build on it. Most handlers catch every exception, assert in debug builds and fall
 * back to null, false or doing nothing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using GalriVia;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
		//*****************************************************************************************
		// frame and list layer management
		//*****************************************************************************************
		public FTProject _f16d5_(string project_type)
		{
			// Only "lst" selects the lists file, label and folder; any other value, including
			// null, gets the frames defaults.
			try {
				// project type is frm or lst
				string filename = "frames.prj";
				string type = "~LabelUserFrames";
				string filepath = _f11e2_._f114f_;

				if (project_type == "lst") {
					filename = "lists.prj";
					type = "~LabelUserLists";
					filepath = _f11e2_._f1150_;
				}

				// _f13d8_ is handed to the library as its AskForPasswordDelegate.
				_c1eb_ vlib = new _c1eb_(_f809_) {
					_f3727_ = new _c1eb_.AskForPasswordDelegate(_f13d8_)
				};

				FTProject prj = null;

				string file_name = System.IO.Path.Combine(filepath, filename);

				if (File.Exists(file_name) == true)
					prj = vlib._f3879_(file_name, null);
				else {
					// A missing file is created at once as an empty project whose root node
					// carries the translated label, so later calls find it on disk; if saving
					// fails the user is told and null is returned.
					prj = new FTProject(file_name);
					prj._f32a9_ = new FTTreeNode(null);
					prj._f32a9_.text = SharedResources.TransProg(type);

					if (!vlib._f38b0_(file_name, prj, false, null)) {
						System.Windows.Forms.MessageBox.Show(
							file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"),
							"FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						prj = null;
					}
				}

				// The root node's file_name is what _f16d7_ reads back to report a failed save.
				if (prj != null && prj._f32a9_ != null)
					prj._f32a9_.file_name = file_name;

				return prj;
			}
			catch {
				Debug.Assert(false);
			}
			return null;
		}

		private void _f16d7_(object sender, EventArgs e) 
		{
			try {
				_c1eb_ vlib = null;
				vlib = new _c1eb_(_f809_) {
					_f3727_ = new _c1eb_.AskForPasswordDelegate(_f13d8_)
				};

				FTProject frames_prj = null;
				// The shipped frame library is looked up first directly under frm, then under the
				// subfolder named by _f11e2_._f1110_; if neither loads, no dialog is shown.
				string localpath = Path.Combine(SharedResources._f257c_, "frm");

				if (frames_prj == null)
					frames_prj = vlib._f3879_(Path.Combine(localpath, "frames.prj"), null);
				if (frames_prj == null)
					frames_prj = vlib._f3879_(Path.Combine(localpath, _f11e2_._f1110_ + "\\frames.prj"), null);

				if (frames_prj != null && frames_prj._f32a9_ != null) {
					// The root is relabelled so the dialog shows it as drawing frames regardless
					// of the label stored in the file.
					frames_prj._f32a9_.text = SharedResources.TransProg("~LabelDrawingFrames");

					FTProject user_frames_prj = _f16d5_("frm");
					// Null when the user project could not be opened or created; the dialog still
					// opens with null for it.
					string filepath_user_frames = user_frames_prj != null && user_frames_prj._f32a9_ != null ? user_frames_prj._f32a9_.file_name : null;

					_cc4_ formframerimport = new _cc4_(frames_prj, user_frames_prj, null, _f809_, this, null, null);

					// if something new was added to user frame project, then save it here
					if (formframerimport.ShowDialog(this) == DialogResult.OK) {
						if (user_frames_prj != null && user_frames_prj._f2174_) {
							if (vlib._f38b0_(user_frames_prj.file_name, user_frames_prj, false, null) == false)
								System.Windows.Forms.MessageBox.Show(
									filepath_user_frames + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"),
									"FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
			}
			catch {
				Debug.Assert(false);
			}
		}

		//*****************************************************************************************
		// display user layers
		//*****************************************************************************************
		private void _f16d8_(object sender, EventArgs e) 
		{
			// layer has been changed in the combination box
			try {
				// Index 0 counts as no layer and so does -1 for no selection; positive indices are
				// used directly as layer numbers.
				int layer = _f17a9_.SelectedIndex;
				if (_f1202_ != null && _f1202_._f288_ != null) {
					if (layer > 0) {
						// check, if selected elements shall be changed to this new layer
						_f1202_._f288_._f216f_();

						FTCircuit._cee_<FTComponent> comps;
						List<FTLine> lines;

						// find elements that are selected and on a different layer
						int selectedLayer = _f1218_(out comps, out lines);
						if (comps.Count + lines.Count > 0 && selectedLayer != layer) {
							DialogResult result = System.Windows.Forms.MessageBox.Show(
								SharedResources.TransProg("~QuestionAssignPropertiesToSelectedObjects"),
								"FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

							// Yes moves every selected item, with _f21d5_ before and _f220a_ with
							// the edit-properties action name after, then marks the circuit
							// changed and calls _f121a_.
							if (result == DialogResult.Yes) {
								_f1202_._f288_._f21d5_();

								// change layer for components ...
								foreach (FTComponent c in comps)
									c.GraphProps.layer = layer;
								// ... and lines
								foreach (FTLine l in lines)
									l.GraphProps.layer = layer;

								_f1202_._f288_._f220a_("~ActionEditProperties", true);
								_f1202_._f288_.SetChangedFlag();
								_f121a_();
							}
							else if (result == DialogResult.No) {
								// No leaves the selection alone but makes the chosen layer the new
								// default; Yes and Cancel change the default only if _f1218_
								// already returned a negative value.
								selectedLayer = -1;
							}
						}
						_f1202_._f288_._f2171_();

						// set current default value to the new one
						if (selectedLayer < 0) {
							_f1202_._f288_._f2097_ = layer;
							_f1202_._f288_._f2098_ = false;
						}
					}
					// hide layer for components without a layer number (only for existing ones!)
					else if (_f1202_._f288_._f24d0_(1).Count < 1) {
						_f1202_._f288_._f2098_ = true;
					}

					// reset the value for the connectors if it is not visible
					if (_f1202_._f288_._f2097_ > 255)
						_f1202_._f288_._f2097_ = 1;
				}
				else
					_f17a9_.Enabled = false;
			}
			catch {
				Debug.Assert(false);
			}
		}


		private void _f16d9_(object sender, EventArgs e) 
		{
			// The four flags are cleared and the shared draw handler runs only when the
			// FluidDrawV6 feature check passes; otherwise the click does nothing.
			if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6)) {
				_f10e9_ = false;
				_f10e8_ = false;
				_f10eb_ = false;
				_f10ea_ = false;
				// sender must be a ToolStripMenuItem or the cast throws, and this handler has no
				// try block.
				miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
			}
		}

		/// <summary>
		/// Forwarders like this one pass a fixed menu item as sender, so the shared handler behaves
		/// as if that item had been clicked.
		/// </summary>
		private void _f16da_(object sender, EventArgs e) => _f16d9_(MenuItemDrawStaticTable, e);

		private void _f16db_(object sender, EventArgs e)
		{
			// Flips the setting, then calls _f11ff_ and _f121a_ in that order.
			_f11e2_._f112c_ = !_f11e2_._f112c_;
			_f11ff_();
			_f121a_();
		}

		/// <summary>
		/// _f16dc_, _f16de_, _f16e0_, _f16e2_, _f16e4_ and _f16e6_ have identical bodies: with no
		/// feature check they clear the four flags and pass the sender on.
		/// </summary>
		private void _f16dc_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		/// <summary>
		/// _f16dd_, _f16df_, _f16e1_, _f16e3_ and _f16e5_ all call _f16dc_, each with its own meter
		/// menu item.
		/// </summary>
		private void _f16dd_(object sender, EventArgs e) => _f16dc_(MenuItemInsertVirtualVoltageMeter, e);

		private void _f16de_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		private void _f16df_(object sender, EventArgs e) => _f16dc_(MenuItemInsertVirtualCurrentMeter, e);

		private void _f16e0_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		private void _f16e1_(object sender, EventArgs e) => _f16dc_(MenuItemInsertVirtualPressureMeter, e);

		private void _f16e2_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		private void _f16e3_(object sender, EventArgs e) => _f16dc_(MenuItemInsertVirtualFlowMeter, e);

		private void _f16e4_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		private void _f16e5_(object sender, EventArgs e) => _f16dc_(MenuItemInsertVirtualUniversalMeter, e);

		private void _f16e6_(object sender, EventArgs e) 
		{
			_f10e9_ = false;
			_f10e8_ = false;
			_f10eb_ = false;
			_f10ea_ = false;
			miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
		}

		/// <summary>
		/// Passes the repair mode menu item to _f16e6_.
		/// </summary>
		private void _f16e7_(object sender, EventArgs e) => _f16e6_(MenuItemActivateRepairMode, e);

		//************************************************************************************
		// methods for device configurations
		//************************************************************************************
		private FTProject _f16e8_(out _c15a_._c15b_ boardInfo) 
		{
			// get board information
			boardInfo = new _c15a_._c15b_();

			// boardInfo is always a new object, even when null is returned, so callers may read
			// it; nothing is gathered unless the Diagnosis feature check passes.
			if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) == true) {
				try {
					FTProject prj = _f10c0_;
					if (_f1202_ != null && _f1202_._f288_ != null) {
						// When the active circuit is not part of project _f10c0_, a temporary
						// project holding only that circuit is built, so configurations come from
						// it alone and it keeps its _f201a_ value.
						if (_f10c0_ == null || _f10c0_._f32a9_ == null || _f10c0_._f32a9_._f20b8_(_f1202_._f288_) == false) {
							prj = new FTProject(_f1202_._f288_.file_name);
							prj._f32a9_ = new FTTreeNode(null);
							prj._f32a9_._f32a2_(_f1202_._f288_);
							// get device connection
							prj._f201a_ = _f1202_._f288_._f201a_;
						}
					}
					if (prj != null) {
						Dictionary<string, _c15a_._c15b_._c15c_> dic = new Dictionary<string, _c15a_._c15b_._c15c_>();

						// A project with a null root throws here and the catch returns null.
						foreach (FTCircuit c in prj._f32a9_) {
							if (c._f2033_ != null && c._f2033_._f2c27_ != null) {
								// Read-only flag, password and _f2c26_ are overwritten by each
								// qualifying circuit, so the last one wins; _f17e1_ is overwritten
								// only by non-empty values.
								boardInfo.ReadOnly = c._f2033_.ReadOnly;
								boardInfo.Password = c._f2033_.Password;
								boardInfo._f2c26_ = c._f2033_._f2c26_;

								if (string.IsNullOrEmpty(c._f2033_._f17e1_) == false)
									boardInfo._f17e1_ = c._f2033_._f17e1_;

								// merge all layers
								foreach (_c15a_._c15b_._c15c_ bc in c._f2033_._f2c27_) {
									_c15a_._c15b_._c15c_ dbi;

									// Entries are merged by raw Title, so equal titles from
									// different circuits become one entry whose _f2c25_ list
									// collects all their items. Duplicates are kept. A title
									// found in one circuit only is that circuit's own entry, so
									// the failure configurations dialog edits the circuit; a
									// later occurrence is appended to a copy.
									if (dic.ContainsKey(bc.Title)) {
										// Example: circuit A lists title T with items [a], circuit
										// B lists T with [b]; A's entry is added as is, then on B
										// a clone replaces it in both boardInfo._f2c27_ and dic
										// and receives [a, b], while A's entry keeps [a].
										dbi = boardInfo._f2c27_[boardInfo._f2c27_.IndexOf(dic[bc.Title])] = dic[bc.Title] = dic[bc.Title].Clone();
										dbi._f2c25_.AddRange(bc._f2c25_);
									}
									else {
										dbi = bc;
										boardInfo._f2c27_.Add(dbi);
										dic[bc.Title] = dbi;
									}
								}
							}
						}
						return prj;
					}
				}
				catch {
					Debug.Assert(false);
				}
			}
			return null;
		}

		public _c15a_._c15b_._c15c_ _f16e9_(FTCircuit circ) 
		{
			try {
				_c15a_._c15b_ config;
				// The title is read from the given circuit when it is outside project _f10c0_,
				// otherwise from that project, the same places _f16eb_ writes it.
				FTProject prj = _f16e8_(out config);
				if (prj != null) {
					string title = null;

					if (circ != null && (_f10c0_ == null || _f10c0_._f32a9_ == null || _f10c0_._f32a9_._f20b8_(circ) == false))
						title = circ._f201a_;
					else if (_f10c0_ != null)
						title = _f10c0_._f201a_;

					if (title != null) {
						foreach (_c15a_._c15b_._c15c_ c in config._f2c27_) {
							// Titles match either raw or after translation, and the first match in
							// the merged list wins; null means no title, no project or no match.
							if (c.Title == title || SharedResources.TransProg(c.Title) == SharedResources.TransProg(title))
								return c;
						}
					}
				}
			}
			catch {
				Debug.Assert(false);
			}
			return null;
		}

		public _c15a_._c15b_._c15c_ _f16ea_(string title) 
		{
			try {
				if (string.IsNullOrEmpty(title) == false) {
					// Both sides go through TransProg before comparing; the first matching item is
					// selected and returned, and null or empty input returns null.
					title = SharedResources.TransProg(title);

					foreach (_c15a_._c15b_._c15c_ c in _f17ac_.Items) {
						if (SharedResources.TransProg(c.Title) == title) {
							_f17ac_.SelectedItem = c;
							return c;
						}
					}
				}
			}
			catch {
				Debug.Assert(false);
			}
			return null;
		}

		public bool _f16ea_(_c15a_._c15b_._c15c_ new_fc) 
		{
			try {
				if (new_fc != null) {
					foreach (_c15a_._c15b_._c15c_ bc in _f17ac_.Items) {
						// Equality is decided by FTCompare._f2fe8_, not by title; the first equal
						// item is selected.
						if (FTCompare._f2fe8_(bc, new_fc)) {
							_f17ac_.SelectedItem = bc;
							return true;
						}
					}
				}
			}
			catch {
				Debug.Assert(false);
			}
			return false;
		}

		private void _f16eb_(object sender, EventArgs e)
		{
			// device configuration has been changed in the combination box
			try {
				// Items that are not configuration objects are ignored.
				if (_f17ac_.SelectedItem is _c15a_._c15b_._c15c_) {
					_c15a_._c15b_._c15c_ re = (_c15a_._c15b_._c15c_)_f17ac_.SelectedItem;
					// The title goes to the active circuit when it is outside project _f10c0_,
					// otherwise to the project itself.
					if (_f1202_ != null && _f1202_._f288_ != null
						&& (_f10c0_ == null || _f10c0_._f32a9_ == null || _f10c0_._f32a9_._f20b8_(_f1202_._f288_) == false))
						_f1202_._f288_._f201a_ = re.Title;
					else if (_f10c0_ != null)
						_f10c0_._f201a_ = re.Title;
				}
			}
			catch {
				Debug.Assert(false);
			}
		}

		private void _f16ec_(object sender, EventArgs e) 
		{
			if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) == true) {
				try {
					_c15a_._c15b_ config;
					FTProject prj = _f16e8_(out config);

					// The dialog opens only for a project with at least one circuit.
					if (prj != null && prj._f32a9_ != null && prj._f32a9_.AllCircuits.Count > 0) {
						if (!string.IsNullOrEmpty(config.Password)) {
							EnterPasswordDlg pd = new EnterPasswordDlg("~TitleEnterPassword");
							// The password dialog is shown again after each wrong entry until it
							// matches or is closed without OK; the check after the loop turns a
							// cancel into a return.
							while (pd.ShowDialog(this) == DialogResult.OK) {
								if (pd.password == config.Password)
									break;
							}
							if (pd.password != config.Password)
								return;
						}

						_c97_ dlg = new _c97_(_f809_, prj, config);
						dlg.ShowDialog();
					}
				}
				catch {
					Debug.Assert(false);
				}
			}
		}

		private void _f16ed_(object sender, EventArgs e)
		{
			// change color of background color for simulation screen
			if (_f1202_ != null && _f1202_._f288_ != null) {
				// Toggles _f2026_ on the active circuit and repaints all its views; _f121a_ runs
				// even without an active circuit.
				FTCircuit circuit = _f1202_._f288_;
				circuit._f2026_ = !circuit._f2026_;
				_f1202_.InvalidateAllViews(false);
			}

			_f121a_();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
