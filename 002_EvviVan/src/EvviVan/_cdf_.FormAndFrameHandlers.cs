/*
 * Event handlers and helpers for the _cdf_ properties form, which edits either a circuit (`circ`)
 * or a tree node (`node`), with `prj` as context. The drawing-frame path in `_f1d28_` drives most
 * of it. PreviewDrawingFrame renders that file, or a dummy built from `circ`, into `_f1d25_`.
 * `_f1d17_` opens an editor and may first write an embedded frame to a temporary file held in
 * `_f1e7b_`, which `_f1eb0_` deletes. Several inherit checkboxes work the same way: they blank a
 * field on `circ` or `node`, read the value that results, then restore the field, so showing a
 * preview never changes the edited object. Other handlers keep control enablement, text colours
 * and the attribute grid `_f1ee6_` consistent.
 */
using GalriVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace EvviVan
{
    public partial class _cdf_ : Form
    {
        /// <summary>
        /// Form set-up handler. It wires the grid events, passes tab pages to `_f60_` when anything
        /// is locked or a feature check fails, widens four controls, and calls `_f72_` last, after
        /// all wiring is in place.
        /// </summary>
        private void _f1e9b_(object sender, EventArgs e)
        {
            // Cells of `_f1ef2_` with a null value display this translated caption, padded with
            // one space on each side.
            _f1ef2_.DefaultCellStyle.NullValue = " " + SharedResources.TransProg("~ButtonDelete") + " ";
            _f1ee6_.CellValueChanged += new DataGridViewCellEventHandler(this._f1e3a_);
            _f1ee6_.CurrentCellDirtyStateChanged += new EventHandler(this._f102a_);
            _f1ee6_.CellClick += new DataGridViewCellEventHandler(this._faea_);
            // Tabs `_f1eed_` and `_f1ef3_` go to `_f60_` if any of three lock flags is set. `circ`
            // and `node` may be null, so each is tested before it is dereferenced.
            if (SharedResources._f201b_ || (circ != null && circ._f201b_) || (node != null && node.IsLocked))
            {
                _f60_(_f1eed_);
                _f60_(_f1ef3_);
            }
            // `_f1ef8_` and `_f1eed_` are also passed to `_f60_` when `SharedResources._f2517_`
            // reports false for the matching `_f2511_` value. `_f1eed_` can therefore reach
            // `_f60_` through both tests.
            if (!SharedResources._f2517_(SharedResources._f2511_.BasicUnitLength))
                _f60_(_f1ef8_);
            if (!SharedResources._f2517_(SharedResources._f2511_.Encryption))
                _f60_(_f1eed_);
            // The `|=` adds right anchoring while keeping the existing anchors, so these controls
            // stretch as the form widens.
            _f1966_.Anchor |= AnchorStyles.Right;
            _f195f_.Anchor |= AnchorStyles.Right;
            _f1b68_.Anchor |= AnchorStyles.Right;
            _fab1_.Anchor |= AnchorStyles.Right;
            this.toolStripButtonShowTranslationTable.Visible = false;
            _f72_();
        }

        private void _f1e9c_(object sender, EventArgs e) => PreviewDrawingFrame();

        /// <summary>
        /// Renders the current drawing frame into `_f1d25_`. It first tries the file named in
        /// `_f1d28_`, or the temporary copy `_f1e7b_` when the box is empty, and overlays clones of
        /// the circuit's components. If that attempt throws, it renders the dummy frame holding
        /// only the cloned components. Otherwise the image is cleared. Along the way it sets the
        /// path colour and the enabled state of `_f1d2f_` and `_f1f1b_`.
        /// </summary>
        private void PreviewDrawingFrame()
        {
            try
            {
                string file_name = _f1d28_.Text;
                // Only a non-empty path naming no existing file is painted red. An empty box keeps
                // the normal colour. `File.Exists` returns false instead of throwing for malformed
                // paths.
                if (file_name != null && file_name.Length > 0 && !File.Exists(file_name))
                    _f1d28_.ForeColor = Color.Red;
                else
                    _f1d28_.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                try
                {
                    // `_f1d2f_` is enabled when the file exists, or when `_f1e7a_` is clear and
                    // the circuit carries non-null embedded data in `_f2125_._f25f2_`. Any
                    // exception, such as `circ._f2125_` being null, leaves it disabled.
                    _f1d2f_.Enabled = File.Exists(file_name) || (!_f1e7a_ && circ != null && circ._f2125_._f25f2_ != null);
                }
                catch
                {
                    _f1d2f_.Enabled = false;
                }
                try
                {
                    // `_f1f1b_` depends on the raw box text, not on `file_name`, so the temporary
                    // file `_f1e7b_` substituted below does not enable it.
                    _f1f1b_.Enabled = File.Exists(_f1d28_.Text);
                }
                catch
                {
                    _f1f1b_.Enabled = false;
                }

                // create a dummy drawing frame
                if (string.IsNullOrEmpty(file_name) && !string.IsNullOrEmpty(_f1e7b_))
                    file_name = _f1e7b_;
                // Components starts as null, so without a circuit both the overlay step and the
                // dummy fallback below are skipped.
                FTCircuit dummy_frame_template = new FTCircuit(_f809_);
                dummy_frame_template.Components = null;
                if (circ != null)
                {
                    dummy_frame_template.Components = circ.Clone(true, true, true);
                    // `_f2178_(0)` runs on the dummy when the file exists, when `_f1e7a_` is set,
                    // or when both the path and the embedded frame data are empty.
                    if (File.Exists(file_name) || _f1e7a_ || (file_name.Length < 1 && string.IsNullOrEmpty(circ._f2125_._f25f2_)))
                        dummy_frame_template._f2178_(0);
                }

                try
                {
                    // preview real drawing frame
                    if (file_name != null && file_name.Length > 0)
                    {
                        // Loading goes through `xml._f384a_` first. If that yields null, an
                        // FTCircuit is constructed directly from the file name.
                        FTCircuit drawing_frame = xml._f384a_(file_name, null);
                        if (drawing_frame == null)
                            drawing_frame = new FTCircuit(file_name, _f809_);
                        if (drawing_frame != null)
                        {
                            // Each frame component is shifted so the frame's real extent starts at
                            // the origin, and moved to layer 0. Example: with extent Left=20 and
                            // Top=10, a component at (50,30) moves to (30,20).
                            GalriVia.RectangleD real_extent = drawing_frame.GetRealExtent();
                            foreach (FTComponent comp in drawing_frame.Components)
                            {
                                comp.GraphProps.origin.X -= real_extent.Left;
                                comp.GraphProps.origin.Y -= real_extent.Top;
                                comp.GraphProps.layer = 0;
                            }
                            // The cloned circuit components are appended to the frame's own list
                            // so both end up in one bitmap.
                            if (dummy_frame_template != null && dummy_frame_template.Components != null)
                                drawing_frame.Components.AddRange(dummy_frame_template.Components);
                            // The Graphics from CreateGraphics is only a device reference for
                            // GetBitmap. The using block disposes it right away. The bitmap is
                            // sized to the picture control's client area.
                            using (Graphics g = _f1d25_.CreateGraphics())
                            {
                                try
                                {
                                    _f1d25_.Image = drawing_frame.GetBitmap(g, _f1d25_.ClientRectangle.Width, _f1d25_.ClientRectangle.Height, 0);
                                }
                                catch
                                {
                                    _f1d25_.Image = null;
                                }
                            }
                        }
                        // This return is reached whenever a path was given and nothing threw. An
                        // exception anywhere in the block skips it and falls through to the dummy
                        // preview.
                        return;
                    }
                }
                catch { }

                // if failed to preview real one, preview dummy one
                if (dummy_frame_template != null && dummy_frame_template.Components != null)
                {
                    // Fallback used when there is no file name or the real frame failed to load.
                    // It renders only the cloned circuit components.
                    using (Graphics g = _f1d25_.CreateGraphics())
                    {
                        try
                        {
                            _f1d25_.Image = dummy_frame_template.GetBitmap(g, _f1d25_.ClientRectangle.Width, _f1d25_.ClientRectangle.Height, 0);
                        }
                        catch
                        {
                            _f1d25_.Image = null;
                        }
                    }
                    return;
                }
            }
            catch { }
            // Reached only when there was nothing to draw or an exception escaped the outer try.
            _f1d25_.Image = null;
        }

        private void _f1d0e_(object sender, EventArgs e)
        {
            // Browse handler for the drawing-frame file. The dialog previews files through
            // `xml._f2cd8_` and accepts `.circ` and `.ct` files.
            _c163_ dialog = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(xml._f2cd8_), false, SharedResources.TransProg("~TitleOpenDrawingFrame"));
            dialog._f3124_ = GalriVia.Controls._f3130_.Bottom;
            dialog._f3123_.AddExtension = true;
            dialog._f3123_.Filter = SharedResources.TransProg("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
            DialogResult dr = dialog.ShowDialog(this);
            // FileName is read before Dispose so the chosen path is still available after the
            // dialog is released.
            string new_file = dialog._f3123_.FileName;
            dialog.Dispose();
            // Cancelling leaves both the path box and `_f1e86_` untouched.
            if (dr == DialogResult.OK)
            {
                this._f1d28_.Text = new_file;
                _f1e86_(new_file);
            }
        }

        /// <summary>
        /// Removes grid rows that carry no data, then passes the current path to `_f1e86_`. A row
        /// is dropped only when it is not the new-row placeholder, column 3 is null or false, and
        /// columns 1 and 4 are both null or empty.
        /// </summary>
        private void _f1e9e_(object sender, EventArgs e)
        {
            try
            {
                // Rows are collected first and removed afterwards, because removing from Rows
                // while enumerating it would throw.
                List<DataGridViewRow> deleted = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in _f1ee6_.Rows)
                    if (!row.IsNewRow)
                        if ((row.Cells[3].Value == null || !(bool)row.Cells[3].Value))
                        {
                            string s1 = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
                            string s2 = (row.Cells[4].Value == null) ? "" : row.Cells[4].Value.ToString();
                            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2))
                                deleted.Add(row);
                        }
                foreach (DataGridViewRow row in deleted)
                    _f1ee6_.Rows.Remove(row);
            }
            catch { }
            // This runs even if the cleanup threw, since the catch above swallows the error.
            _f1e86_(_f1d28_.Text);
        }

        private void _f1d1b_(object sender, EventArgs e)
        {
            this._f1d28_.Text = "";
            // With the box empty and `_f1e7a_` set, the preview falls back to the dummy (or
            // `_f1e7b_`), calls `_f2178_(0)` on it, and leaves `_f1d2f_` disabled.
            _f1e7a_ = _f1e79_ = true;
            PreviewDrawingFrame();
        }

        private void _f1ea0_(object sender, EventArgs e)
        {
            // While `_f1ee9_` is checked, the path box and four related controls are read-only.
            // The path then comes from the node that `_f13c6_` returns.
            _f1d28_.Enabled = !_f1ee9_.Checked;
            _f1eea_.Enabled = _f1d27_.Enabled = _f1ee8_.Enabled = _f1d2a_.Enabled = !_f1ee9_.Checked;
            if (_f1ee9_.Checked)
            {
                // For a circuit the lookup starts at `this.node`; for a node-only dialog it starts
                // at the parent. An existing path is overwritten only when the returned node has a
                // non-null file name.
                FTTreeNode node1 = _f13c6_(circ != null ? this.node : node.Parent);
                if (node1 != null && node1._f2125_.file_name != null)
                    this._f1d28_.Text = node1._f2125_.file_name;
            }
        }

        private void _f1ea1_(object sender, EventArgs e)
        {
            // Shows the designation format that would apply with the inherit flag set to the
            // checkbox state. The flag is swapped in, the format is read, and the original flag is
            // put back, so the edited object ends unchanged.
            DesignationFormat df = new DesignationFormat();
            if (circ != null)
            {
                // Save and restore around `_f213d_`, whose result depends on `_f203c_.inherit`.
                bool inherit = circ._f203c_.inherit;
                circ._f203c_.inherit = _f1f00_.Checked;
                df = circ._f213d_(prj);
                circ._f203c_.inherit = inherit;
            }
            else if (node != null)
            {
                bool inherit = node._f203c_.inherit;
                node._f203c_.inherit = _f1f00_.Checked;
                df = node._f3282_;
                node._f203c_.inherit = inherit;
            }
            // With neither circ nor node, a default DesignationFormat is shown. The editor is
            // locked while inheriting.
            this._f1959_._f3ad6_(df);
            _f1959_.Enabled = !_f1f00_.Checked;
        }

        private void _f1ea2_(object sender, EventArgs e)
        {
            try
            {
                // This local `prj` hides the form's field. The first null test therefore always
                // loads from the main `frames.prj`.
                FTProject prj = null;
                string frm_dir = System.IO.Path.Combine(SharedResources._f257c_, "frm");
                if (prj == null)
                    prj = xml._f3879_(System.IO.Path.Combine(frm_dir, "frames.prj"), null);
                if (prj == null)
                    prj = xml._f3879_(System.IO.Path.Combine(frm_dir, _f3c_._f11e2_._f1110_ + "\\frames.prj"), null);
                if (prj != null && prj._f32a9_ != null)
                {
                    prj._f32a9_.text = SharedResources.TransProg("~LabelDrawingFrames");

                    // `prj2` is the second project passed to the chooser. Its root file name is
                    // kept beforehand, for the failure message below.
                    FTProject prj2 = _f3c_._f16d5_("frm");
                    string original_file_name2 = (prj2 != null && prj2._f32a9_ != null) ? prj2._f32a9_.file_name : null;

                    // create the form and show it:
                    _cc4_ form = new _cc4_(prj, prj2, this._f1d28_.Text, _f809_, _f3c_, circ, node);
                    DialogResult dr = form.ShowDialog(this);

                    // Only an OK result that also carries a file name changes anything.
                    if (dr == DialogResult.OK && form.filename != null)
                    {
                        _f1e79_ = true;
                        // If the chosen name equals the current text, assigning it changes nothing
                        // visible, so the preview is redrawn directly first.
                        if (prj2 != null && prj2._f2174_ && _f1d28_.Text == form.filename)
                            PreviewDrawingFrame();
                        _f1d28_.Text = form.filename;
                        // When `prj2` reports `_f2174_`, it is written back through `xml._f38b0_`.
                        // A false return shows an error naming the original file.
                        if (prj2 != null && prj2._f2174_ && !xml._f38b0_(prj2.file_name, prj2, false, null))
                            MessageBox.Show(original_file_name2 + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"),
                                "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _f1e86_(form.filename);
                        // The chooser can ask for the selected frame to be edited at once, which
                        // hands over to `_f1d17_` with the same arguments.
                        if (form._f1d08_)
                            _f1d17_(sender, e);
                    }
                }
            }
            catch { }
        }

        private void _f1ea3_(object sender, EventArgs e)
        {
            // `_f2619_` is stored as the inverse of `_ff7d_.Checked`. Without a circuit nothing is
            // stored, but `_f1e8c_` still runs.
            if (circ != null)
                if (_ff7d_.Checked)
                    circ._f1ba5_._f2619_ = false;
                else
                    circ._f1ba5_._f2619_ = true;
            _f1e8c_();
        }

        /// <summary>
        /// Keeps option enablement consistent. `_f1ef0_` enables only `_ff7b_`; `_f1eef_` enables
        /// `_ff77_`, `_ff78_` and `_fbdb_`.
        /// </summary>
        private void _f1ea4_(object sender, EventArgs e)
        {
            if (_f1ef0_.Checked)
            {
                _ff7b_.Enabled = true;
                _ff77_.Enabled = false;
                _ff78_.Enabled = false;
                _fbdb_.Enabled = false;
                // Picking `_f1ef0_` with nothing chosen in `_ff7b_` preselects index 1, the second
                // entry.
                if (_ff7b_.SelectedIndex < 0)
                    _ff7b_.SelectedIndex = 1;
            }
            else if (_f1eef_.Checked)
            {
                _ff7b_.Enabled = false;
                _ff77_.Enabled = true;
                _ff78_.Enabled = true;
                _fbdb_.Enabled = true;
            }
            // This block runs after the radio logic, so a checked `_f1ef7_` overrides it and
            // disables every option control, including the radios themselves.
            if (_f1ef7_.Checked)
            {
                _ff77_.Enabled = false;
                _ff78_.Enabled = false;
                _fbdb_.Enabled = false;
                _ff7b_.Enabled = false;
                _f1ef0_.Enabled = false;
                _f1eef_.Enabled = false;
                _ff7e_.Enabled = false;
                _ff7d_.Enabled = false;
            }
            else
            {
                _f1ef0_.Enabled = true;
                _f1eef_.Enabled = true;
                _ff7e_.Enabled = true;
                _ff7d_.Enabled = true;
            }
        }

        /// <summary>
        /// Validating handler: setting Cancel keeps focus in the box until the value is valid.
        /// </summary>
        private void _f1ea5_(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            TextBox tb = (TextBox)sender;
            try
            {
                var val = double.Parse(tb.Text);
                // The accepted range is open at both ends, 0 < value < 10000. Examples: "0" and
                // "10000" are rejected, "9999.5" passes, and "abc" makes Parse throw and is
                // rejected. Parse uses the current culture's number format.
                if (val <= 0 || val >= 10000)
                    e.Cancel = true;
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same range check as the validator, run as the text changes. It only colours the text red
        /// and never blocks input.
        /// </summary>
        private void _f1ea6_(object sender, EventArgs e)
        {
            bool invalid = false;
            TextBox tb = (TextBox)sender;
            try
            {
                var val = double.Parse(tb.Text);
                if (val <= 0 || val >= 10000)
                    invalid = true;
            }
            catch
            {
                invalid = true;
            }
            if (invalid)
                tb.ForeColor = Color.Red;
            else
                tb.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
        }

        private void _f9b8_(object sender, EventArgs e)
        {
            // "ENUS" and two empty strings are the values shown when the form has neither a
            // circuit nor a node.
            string nominal_ident = "ENUS";
            string nominal_language = "";
            string nominal_language_name = "";
            if (circ != null)
            {
                string tmp1 = circ._f1112_;
                string tmp2 = circ._f1113_;
                string tmp3 = circ._f1114_;
                // When `_fab0_` is checked, the three own values are nulled just long enough for
                // the getters to return what would be inherited. They are restored right after.
                if (this._fab0_.Checked)
                {
                    circ._f1112_ = null;
                    circ._f1113_ = null;
                    circ._f1114_ = null;
                }
                // All three values are read while the fields are blanked, before the restore on
                // the following lines.
                nominal_ident = circ._f2141_(prj);
                nominal_language = circ._f2140_(prj);
                nominal_language_name = circ._f213f_(prj);
                circ._f1112_ = tmp1;
                circ._f1113_ = tmp2;
                circ._f1114_ = tmp3;
            }
            else if (node != null)
            {
                string tmp1 = node._f1112_;
                string tmp2 = node._f1113_;
                string tmp3 = node._f1114_;
                if (this._fab0_.Checked)
                {
                    node._f1112_ = null;
                    node._f1113_ = null;
                    node._f1114_ = null;
                }
                nominal_ident = node._f3286_();
                nominal_language = node._f3285_();
                nominal_language_name = node._f3284_();
                node._f1112_ = tmp1;
                node._f1113_ = tmp2;
                node._f1114_ = tmp3;
            }

            bool found = false;
            // Each combo selects its first item whose `ident` matches. No match clears the
            // selection with index -1 instead of keeping a stale one.
            foreach (_cec_._sd_ item in this._f1b68_.Items)
                if (item.ident == nominal_ident)
                {
                    _f1b68_.SelectedItem = item;
                    found = true;
                    break;
                }
            if (!found)
                _f1b68_.SelectedIndex = -1;
            found = false;
            foreach (_cec_._sd_ item in this._fab1_.Items)
                if (item._f1fdb_ == nominal_language)
                {
                    _fab1_.SelectedItem = item;
                    found = true;
                    break;
                }
            if (!found)
                _fab1_.SelectedIndex = -1;
            // Language names are matched case-insensitively through ToUpper. A null name never
            // matches, so the combo is cleared.
            found = false;
            foreach (string name in _f195f_.Items)
                if (nominal_language_name != null && name.ToUpper() == nominal_language_name.ToUpper())
                {
                    _f195f_.SelectedItem = name;
                    found = true;
                    break;
                }
            if (!found)
                _f195f_.SelectedIndex = -1;
            _f1b68_.Enabled = !_fab0_.Checked;
            // `_fab1_` also stays disabled while it has no items, even when not inheriting.
            _fab1_.Enabled = !_fab0_.Checked && _fab1_.Items.Count > 0;
            _f195f_.Enabled = !_fab0_.Checked;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Maps the selected tab to a help topic. A tab not listed here opens no help.
            if (_f1eeb_.SelectedTab == _f1eee_)
                SharedResources.OpenHelp(this, "dlg-drawing-size");
            else if (_f1eeb_.SelectedTab == _f1eec_)
                SharedResources.OpenHelp(this, "dlg-node-attributes");
            else if (_f1eeb_.SelectedTab == _f1ef8_)
                SharedResources.OpenHelp(this, "dlg-node-basic-unit-length");
            else if (_f1eeb_.SelectedTab == _f1940_)
                SharedResources.OpenHelp(this, "dlg-node-options-language");
            else if (_f1eeb_.SelectedTab == _f1eed_)
                SharedResources.OpenHelp(this, "dlg-node-encryption");
            else if (_f1eeb_.SelectedTab == _f1958_)
                SharedResources.OpenHelp(this, "dlg-node-page-designation");
            else if (_f1eeb_.SelectedTab == _f1967_)
                SharedResources.OpenHelp(this, "dialog-options-tab-page-references");
            else if (_f1eeb_.SelectedTab == _f1ef3_)
                SharedResources.OpenHelp(this, "dialog-node-props-project-archiving");
            else if (_f1eeb_.SelectedTab == _f1f0f_)
                SharedResources.OpenHelp(this, "dialog-page-dividers");
            else if (_f1eeb_.SelectedTab == _f1f16_)
                SharedResources.OpenHelp(this, "dialog-frame");
            else if (_f1eeb_.SelectedTab == _f1982_)
                SharedResources.OpenHelp(this, "dialog-options-tab-page-simulation");
            else if (_f1eeb_.SelectedTab == _f1991_)
                SharedResources.OpenHelp(this, "dialog-options-tab-page-fluid");
            else if (_f1eeb_.SelectedTab == _f198c_)
                SharedResources.OpenHelp(this, "dialog-options-tab-page-grafcet");
        }

        private void _f28_(object sender, CancelEventArgs e)
        {
            // Cancel suppresses the event's default handling. The same tab-based lookup as the
            // help button runs instead.
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            // Lets the user choose a new target file for the circuit. It reads `circ.file_name`,
            // so it needs a circuit.
            _c1eb_ fil = new _c1eb_(_f809_);
            _c163_ dialog = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(fil._f2cd8_), true);
            dialog._f3134_.FileName = circ.file_name;
            dialog._f3124_ = GalriVia.Controls._f3130_.Bottom;
            dialog._f3134_.AddExtension = true;
            // AddExtension with DefaultExt "circ" appends `.circ` to names typed without an
            // extension.
            dialog._f3134_.DefaultExt = "circ";
            dialog._f3134_.Filter = SharedResources.TransProg("~FileTypeCircuitFiles") + " (.circ)|*.circ|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
            DialogResult dr = dialog.ShowDialog(this);
            // The name is taken before Dispose. It is written to `_f1cb4_` only on OK, which in
            // turn triggers the colour and description update in `_f1eae_` if that handler is
            // wired to the box.
            string new_file = dialog._f3134_.FileName;
            dialog.Dispose();
            if (dr == DialogResult.OK)
                this._f1cb4_.Text = new_file;
        }

        /// <summary>
        /// On the attributes tab with exactly one row selected, highlights the layer-0 components
        /// whose enabled text box has a first entry equal to the row's key from `_f1e83_`.
        /// </summary>
        private void _f1eac_(object sender, EventArgs e)
        {
            try
            {
                if (_f1eeb_.SelectedTab == _f1eec_) // attributes
                {
                    if (this._f1ee6_.SelectedRows != null && this._f1ee6_.SelectedRows.Count == 1)
                    {
                        DataGridViewRow row = this._f1ee6_.SelectedRows[0];
                        string s1 = _f1e83_(row);
                        if (circ != null)
                            foreach (FTComponent res in circ.Components)
                            {
                                // Every component passes through `_f267f_` first. Only the matches
                                // then get AnimatedHighlighted.
                                res.GraphProps._f267f_();
                                if (res.GraphProps.layer == 0 && res.GraphProps.text_box != null && res.GraphProps.text_box._f278e_
                                    && res.GraphProps.text_box._f2783_ != null && res.GraphProps.text_box._f2783_.Length > 0
                                    && res.GraphProps.text_box._f2783_[0] == s1)
                                    res.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                            }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Marks the circuit as changed. It then disposes the tab pages kept in `_f5f_` that are no
        /// longer inside the tab control, since disposing the form disposes only pages still hosted
        /// there.
        /// </summary>
        private void _f1ead_(object sender, FormClosedEventArgs e)
        {
            if (circ != null)
                circ.SetChangedFlag();
            // Pages still in the tab control are taken out of `_f5f_` so they are not disposed
            // twice.
            foreach (TabPage tp in this._f1eeb_.TabPages)
                if (_f5f_.Contains(tp))
                    _f5f_.Remove(tp);
            foreach (TabPage tp in _f5f_)
                tp.Dispose();
        }

        /// <summary>
        /// Colours the new file name red when its folder does not exist or the name part holds
        /// invalid characters. Path methods that throw on malformed input are caught.
        /// </summary>
        private void _f1eae_(object sender, EventArgs e)
        {
            try
            {
                string fname = _f1cb4_.Text;
                if (fname != null && fname.Length > 0
                    && (!Directory.Exists(Path.GetDirectoryName(fname)) || Path.GetFileName(fname).IndexOfAny(Path.GetInvalidFileNameChars()) >= 0))
                    _f1cb4_.ForeColor = Color.Red;
                else
                    _f1cb4_.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                // The description box follows the file name only while the description still
                // equals the old file name. Example: file `pump.circ` with description "pump"
                // becomes "valve" after typing `valve.circ`. A custom description is left alone.
                if (circ != null && circ.description == Path.GetFileNameWithoutExtension(circ.file_name))
                    this._fa7_.Text = Path.GetFileNameWithoutExtension(fname);
            }
            catch { }
        }

        /// <summary>
        /// Runs `_f267f_` on every circuit component, then repaints all views of the circuit.
        /// </summary>
        private void _f1eaf_(object sender, EventArgs e)
        {
            try
            {
                if (circ != null)
                {
                    foreach (FTComponent res in circ.Components)
                    {
                        res.GraphProps._f267f_();
                        // Components on layer 0 whose text box has `_f278e_` set receive `_f267f_`
                        // a second time.
                        if (res.GraphProps.layer == 0 && res.GraphProps.text_box != null && res.GraphProps.text_box._f278e_)
                            res.GraphProps._f267f_();
                    }
                    _f3c_.InvalidateAllViews(circ, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the temporary frame file, if any. Delete errors are ignored, but the field is
        /// always cleared, so later code sees no temporary copy.
        /// </summary>
        private void _f1eb0_()
        {
            try
            {
                if (!string.IsNullOrEmpty(_f1e7b_) && File.Exists(_f1e7b_))
                    File.Delete(_f1e7b_);
            }
            catch { }
            _f1e7b_ = null;
        }

        /// <summary>
        /// Opens the drawing frame for editing. If the circuit has an embedded frame and no usable
        /// file, the embedded frame is first written to a temporary file.
        /// </summary>
        private void _f1d17_(object sender, EventArgs e)
        {
            try
            {
                // The original text is kept so a cancelled edit of a temporary copy can restore
                // the path.
                string drawing_frame_file = _f1d28_.Text;
                string old_drawing_frame_file = drawing_frame_file;
                bool file_exists = File.Exists(drawing_frame_file);
                bool frame_embedded = circ != null && !string.IsNullOrEmpty(circ._f2125_._f25f2_);
                bool forced_edit = false;
                bool copy_default_frame = false;
                // Without the DrawingFrameEditor feature, these steps are skipped. The method goes
                // straight to the confirm-and-close path at the end.
                if (SharedResources._f2517_(SharedResources._f2511_.DrawingFrameEditor))
                {
                    // With both an external file and an embedded frame, the user chooses which one
                    // to edit. Declining the dialog aborts.
                    if (file_exists && frame_embedded)
                    {
                        string title = "~OptionEditExternalDrawingFrameTemplate";
                        string default_folder = Path.Combine(SharedResources._f257c_, "frm");
                        // A case-insensitive prefix test on the install `frm` folder. For frames
                        // from there, the dialog offers to edit a copy, and the editor later gets
                        // `!copy_default_frame` = false.
                        if (drawing_frame_file.ToLower().StartsWith(default_folder.ToLower()))
                        {
                            title = "~OptionCreateCopyAndEditDrawingFrame";
                            copy_default_frame = true;
                        }
                        _c4b_ option_dialog = new _c4b_("FluidSIM", title);
                        if (option_dialog.ShowDialog() != DialogResult.OK)
                            return;
                        // `_fc98_` switches to the embedded frame by clearing the path. The
                        // temporary-file branch below then takes over.
                        if (option_dialog._fc98_)
                            drawing_frame_file = _f1d28_.Text = "";
                    }
                    // The path names a file that is missing. With an embedded frame, the user may
                    // edit that instead; answering No aborts. Without one, nothing happens further
                    // down, because the file test fails.
                    if (!string.IsNullOrEmpty(drawing_frame_file) && !file_exists)
                    {
                        if (frame_embedded)
                            if (MessageBox.Show(SharedResources.TransProg("~QuestionDrawingFrameNotFoundEditEmbeddedInstead"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                return;
                            else
                                drawing_frame_file = _f1d28_.Text = ""; // switch to edit the inserted drawing frame
                    }
                    // A temporary copy is written only if none exists yet. A previous `_f1e7b_` is
                    // reused across calls.
                    if (!File.Exists(drawing_frame_file) && frame_embedded)
                    {
                        if (string.IsNullOrEmpty(_f1e7b_) || !File.Exists(_f1e7b_))
                        {
                            _c1eb_ fio = new _c1eb_(circ._f809_);
                            // GetTempFileName creates an empty file, which `_f389a_` then fills
                            // with a circuit carrying the cloned components and the embedded frame
                            // data.
                            string tmp_file_name = Path.GetTempFileName();
                            FTCircuit embedded_frame = new FTCircuit(circ._f809_, circ.Clone(true, true, true));
                            embedded_frame._f2125_._f25f2_ = circ._f2125_._f25f2_;
                            fio._f3729_ = true;
                            fio._f389a_(tmp_file_name, embedded_frame, null, true, false);
                            // Any older temporary file is deleted before the new path is stored,
                            // so at most one is tracked.
                            _f1eb0_();
                            _f1e7b_ = tmp_file_name;
                        }
                        drawing_frame_file = _f1e7b_;
                        // `forced_edit` skips the confirmation, because the user has already
                        // chosen the embedded frame.
                        forced_edit = true;
                    }
                }
                if (File.Exists(drawing_frame_file))
                    if (forced_edit || MessageBox.Show(SharedResources.TransProg("~QuestionConfirmEditDrawingFrame"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Frames the editor cannot handle, or the absence of the feature, fall
                        // through to closing this form with OK. `_f1d08_` records that an edit was
                        // requested.
                        if (SharedResources._f2517_(SharedResources._f2511_.DrawingFrameEditor) && ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor.IsEditable(drawing_frame_file))
                        {
                            FTProject prj = null;
                            string frm_dir = System.IO.Path.Combine(SharedResources._f257c_, "frm");
                            // Same `frames.prj` lookup as in `_f1ea2_`, first the main folder and
                            // then the subfolder.
                            if (prj == null)
                                prj = xml._f3879_(System.IO.Path.Combine(frm_dir, "frames.prj"), null);
                            if (prj == null)
                                prj = xml._f3879_(System.IO.Path.Combine(frm_dir, _f3c_._f11e2_._f1110_ + "\\frames.prj"), null);
                            ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor editor = _cc4_._f1d18_(_f3c_._f11e2_, prj, null, false);
                            editor.LoadDrawingFrame(drawing_frame_file, !copy_default_frame);
                            DialogResult dr = editor.ShowDialog(this);
                            // The path text is captured after the editor closes. The preview below
                            // is redrawn while the box still holds that text.
                            string drawing_frame_file_lower_case = this._f1d28_.Text.ToLower();
                            if (dr == DialogResult.OK)
                            {
                                try
                                {
                                    if (this._f1d28_.Text.ToLower() == drawing_frame_file_lower_case)
                                        PreviewDrawingFrame();
                                }
                                catch { }
                                drawing_frame_file = editor.FileName;
                                // When a temporary copy was edited, its path is not written into
                                // the box, so the box keeps showing the user's own path or stays
                                // empty.
                                if (_f1e7b_ == null)
                                    _f1d28_.Text = drawing_frame_file;
                                _f1e86_(drawing_frame_file);
                                _f1d08_ = false;
                                _f1e79_ = true;
                                _f1e80_ = true;
                            }
                            else if (_f1e7b_ != null) // dialog canceled, restore original file name
                            {
                                // A cancelled edit of a temporary copy puts back the path that may
                                // have been cleared above, then deletes the copy.
                                _f1d28_.Text = old_drawing_frame_file;
                                _f1eb0_();
                            }
                            return;
                        }
                        this.DialogResult = DialogResult.OK;
                        _f27_(sender, e);
                        _f1d08_ = true;
                        this.Close();
                    }
            }
            catch { }
        }

        private void _f1eb6_(object sender, EventArgs e)
        {
            // Both controls follow the checkbox state.
            this._f1efa_.Enabled = _f1efc_.Checked;
            this._f1ef9_.Enabled = _f1efc_.Checked;
        }

        /// <summary>
        /// Same blank-read-restore pattern as the language handler, for `_f668_`. The text box
        /// shows the inherited value while `_f1f05_` is checked, and null appears as an empty
        /// string.
        /// </summary>
        private void _f1eb7_(object sender, EventArgs e)
        {
            string nom = "";
            if (circ != null)
            {
                string tmp_1 = circ._f668_;
                if (_f1f05_.Checked)
                    circ._f668_ = null;
                nom = circ._f2143_(prj);
                circ._f668_ = tmp_1;
            }
            else if (node != null)
            {
                string tmp_1 = node._f668_;
                if (_f1f05_.Checked)
                    node._f668_ = null;
                nom = node._f328b_();
                node._f668_ = tmp_1;
            }
            _f1f06_.Text = (nom == null) ? "" : nom;
            _f1f06_.Enabled = !_f1f05_.Checked;
        }

        /// <summary>
        /// Same pattern for `_f66a_`, shown in `_f1f04_` and locked while `_f1f03_` is checked.
        /// </summary>
        private void _f1eb9_(object sender, EventArgs e)
        {
            string nom = "";
            if (circ != null)
            {
                string tmp_1 = circ._f66a_;
                if (_f1f03_.Checked)
                    circ._f66a_ = null;
                nom = circ._f2144_(prj);
                circ._f66a_ = tmp_1;
            }
            else if (node != null)
            {
                string tmp_1 = node._f66a_;
                if (_f1f03_.Checked)
                    node._f66a_ = null;
                nom = node._f328c_();
                node._f66a_ = tmp_1;
            }
            _f1f04_.Text = (nom == null) ? "" : nom;
            _f1f04_.Enabled = !_f1f03_.Checked;
        }

        /// <summary>
        /// Same pattern for `_f669_`, shown in `_f1f02_` and locked while `_f1f01_` is checked.
        /// </summary>
        private void _f1eba_(object sender, EventArgs e)
        {
            string nom = "";
            if (circ != null)
            {
                string tmp_1 = circ._f669_;
                if (_f1f01_.Checked)
                    circ._f669_ = null;
                nom = circ._f2145_(prj);
                circ._f669_ = tmp_1;
            }
            else if (node != null)
            {
                string tmp_1 = node._f669_;
                if (_f1f01_.Checked)
                    node._f669_ = null;
                nom = node._f328d_();
                node._f669_ = tmp_1;
            }
            _f1f02_.Text = (nom == null) ? "" : nom;
            _f1f02_.Enabled = !_f1f01_.Checked;
        }

        /// <summary>
        /// Pushes the three current texts into `_f1959_`, with null for the second and fourth
        /// positions.
        /// </summary>
        private void _f1ebb_(object sender, EventArgs e) => _f1959_._f3ad0_(_f1f06_.Text, _f1f04_.Text, null, _f1f02_.Text, null);

        /// <summary>
        /// Archive option at the project root only, meaning no circuit and a node without a parent.
        /// If `prj._f32b2_()` reports true, checking the box is undone with a warning, and the
        /// enablement at the end is skipped.
        /// </summary>
        private void _f1ebc_(object sender, EventArgs e)
        {
            if (circ == null && node.Parent == null && _f1946_.Checked && prj._f32b2_())
            {
                _f1946_.Checked = false;
                MessageBox.Show(SharedResources.TransProg("~MessageWarningUnableToArchiveProject"),
                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (circ == null && node.Parent == null)
            {
                // Unchecking archiving while `_f1f09_` is checked asks a question. Yes also
                // unchecks `_f1f09_`; No re-checks archiving.
                if (!_f1946_.Checked && _f1f09_.Checked)
                    if (MessageBox.Show(SharedResources.TransProg("~QuestionSaveProjectUnencrypted"), "FluidSIM",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        _f1f09_.Checked = false;
                    else
                        _f1946_.Checked = true;

                // Archiving without `_f1f09_`: if `_f1e81_` is set and any circuit in the project
                // has a password, advice is shown and the encryption tab `_f1eed_` is opened.
                if (_f1946_.Checked && !_f1f09_.Checked)
                {
                    bool encrypt_recommended = false;
                    foreach (FTCircuit circuit in prj._f32a9_)
                        if (circuit.password != null)
                        {
                            encrypt_recommended = true;
                            break;
                        }
                    if (encrypt_recommended && _f1e81_)
                    {
                        MessageBox.Show(SharedResources.TransProg("~MessageAdviceSaveProjectEncrypted"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _f1eeb_.SelectedTab = _f1eed_;
                    }
                }
            }
            // `_f1b69_` and `_f1d00_` are enabled in opposite states, following the archive
            // checkbox.
            _f1b69_.Enabled = _f1946_.Checked;
            _f1d00_.Enabled = !_f1946_.Checked;
        }

        private void _f1ebe_(object sender, EventArgs e)
        {
            // The counterpart of `_f1ebc_`. Checking `_f1f09_` at the root while archiving is off
            // asks a question when `_f1e81_` is set. Yes turns archiving on; No unchecks `_f1f09_`
            // again.
            if (circ == null && node.Parent == null && _f1f09_.Checked && !_f1946_.Checked && _f1e81_)
                if (MessageBox.Show(SharedResources.TransProg("~QuestionSaveProjectAsSingleFile"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    _f1946_.Checked = true;
                else
                    _f1f09_.Checked = false;

            _fcf1_.Enabled = _f1f09_.Checked;
        }

        private void _f1921_(object sender, EventArgs e)
        {
            // first save the previous selection
            string prev_language_ident_selection = _fab1_.Text;
            // The items are cleared first, so a failed or null lookup leaves `_fab1_` empty, and
            // it is disabled below.
            _fab1_.Items.Clear();
            string selected_language_name = _f195f_.Text;
            try
            {
                // Identifiers come from `SharedResources._f25ac_` for the chosen language name and
                // `_f80d_`.
                _cec_._sd_[] language_identifiers = SharedResources._f25ac_(selected_language_name, _f80d_);
                if (language_identifiers != null)
                {
                    foreach (var d in language_identifiers)
                    {
                        _fab1_.Items.Add(d);
                        // The old selection is restored by comparing display strings. If nothing
                        // matches, the first item is selected.
                        if (prev_language_ident_selection == d.ToString())
                            _fab1_.SelectedItem = d;
                    }
                    if (_fab1_.SelectedIndex < 0)
                        _fab1_.SelectedIndex = 0;
                }
            }
            catch { }
            _fab1_.Enabled = !_fab0_.Checked && _fab1_.Items.Count > 0;
        }

        private void _f1ebf_(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Before a cell is edited, a string stored in its Tag replaces the shown value.
                // Editing therefore starts from the stored text, not from the substitution made by
                // `_f9aa_`.
                if (_f1ee6_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null
                 && _f1ee6_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is String)
                    _f1ee6_.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (string)_f1ee6_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
                // The toolbar button is enabled only while the grid has a Tag, which `_f9aa_`
                // expects to be a `_c11f_` cache.
                this.toolStripButtonShowTranslationTable.Enabled = !(_f1ee6_.Tag == null);
            }
            catch { }
        }

        /// <summary>
        /// Keeps a cell's own value in Tag. It then replaces the shown Value with the entry from
        /// the grid's `_c11f_` cache when `_f1917_` has that key, and marks the cell with the Info
        /// back colour. Example: Value "A1" mapping to "B2" gives Tag "A1", Value "B2" and the Info
        /// colour.
        /// </summary>
        void _f9aa_(DataGridViewCell cell)
        {
            try
            {
                DataGridViewRow row = cell.OwningRow;
                bool found = false;
                // The first call stores the value in Tag. Later calls with a string Tag overwrite
                // it with the current Value before the lookup.
                if (cell.Tag == null)
                    cell.Tag = cell.Value;
                if (cell.Tag != null && cell.Tag is string)
                {
                    cell.Tag = cell.Value;
                    if (_f1ee6_.Tag != null && _f1ee6_.Tag is SharedResources._c11f_)
                    {
                        SharedResources._c11f_ tdcache = (SharedResources._c11f_)_f1ee6_.Tag;
                        if (tdcache != null)
                        {
                            var key = (string)(cell.Value);
                            if (tdcache._f1917_.ContainsKey(key))
                            {
                                found = true;
                                cell.Value = tdcache._f1917_[key];
                            }
                        }
                    }
                }
                // The style is copied into a new instance so the colour change affects only this
                // cell, not a style it shared.
                cell.Style = new DataGridViewCellStyle(cell.Style);
                if (found)
                    cell.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
                else
                    cell.Style.BackColor = this._f1ee6_.DefaultCellStyle.BackColor;
            }
            catch { }
        }
    }
}
