/*
 * Holds the command handlers of the main window _c86_: page setup, zoom reset, rotation,
 * tool-window toggling, save-as, renumbering of project circuits, and inserting components from
 * the symbol database or from an object selection dialog. Most handlers act on the active circuit
 * window _f1202_ and its circuit _f288_. Edits open with _f21d5_ and close with _f220a_ and an
 * action label, then set the changed flag and repaint. Database lookups read per-language entry
 * lists from _f10e5_ once _f1434_ accepts the language. Exceptions are caught and dropped in most
 * handlers, so a failure makes a command do nothing or return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using GalriVia;
using ManageDataBase;

namespace EvviVan {
    public partial class _c86_ : Form {
        #region Implementation

        // print document
        private void _f1490_(object sender, System.EventArgs e) {
            // Margins are copied only after the dialog closes with OK. They come from the
            // document's DefaultPageSettings and go into four fields of _f11e2_.
            try {
                // With no installed printer the handler returns without showing any dialog.
                if (PrinterSettings.InstalledPrinters.Count < 1) return;
                if (_f1202_ != null) {
                    // With EnableMetric the dialog shows margins in millimetres and converts them
                    // to and from the hundredths of an inch kept in the page settings. The values
                    // copied below are therefore in hundredths of an inch.
                    _f1716_.EnableMetric = true;
                    _f1716_.Document = _f1714_;
                    if (_f1716_.ShowDialog() == DialogResult.OK) {
                        _f11e2_._f11d1_ = _f1714_.DefaultPageSettings.Margins.Left;
                        _f11e2_._f11d2_ = _f1714_.DefaultPageSettings.Margins.Top;
                        _f11e2_._f11d3_ = _f1714_.DefaultPageSettings.Margins.Right;
                        _f11e2_._f11d4_ = _f1714_.DefaultPageSettings.Margins.Bottom;
                    }
                }
            } catch {}
        }

        // no zoom (100 %)
        public void _f1491_(object sender, System.EventArgs e) {
            // The local copy makes the null check and the call use the same window object.
            _c17_ circuit_wnd = _f1202_;
            if (circuit_wnd != null) {
                try { // prevent closing on null pointer exceptions
                    double zoom = 1;
                    // On a display scaled above 1.05 the zoom equals the DPI scale, so a scale of
                    // 1.5 gives zoom 1.5. Scales up to 1.05 keep the factor at 1.
                    if (SharedResources.dpi_scale > 1.05) zoom = SharedResources.dpi_scale; // Diagrammgröße anpassen
                    circuit_wnd._f315_(zoom, new PointD(0, 0));
                } catch { }
            }
        }

        // properties of the selection
        public void _f1492_(object sender, System.EventArgs e) {
            _c17_ circuit_wnd = _f1202_;
            if (circuit_wnd != null) {
                try { // prevent closing on null pointer exceptions
                    circuit_wnd._f54e_(false);
                } catch { }
            }
        }

        // rotate objects
        private void _f562_(double angle) {
            // Rotates the selection by angle degrees. _f545_ runs first, then _f21d5_ opens the
            // step. If the window's _f562_ reports success, the step is closed with _f220a_ and
            // ~ActionRotateObjects, the circuit is flagged changed and all views repaint.
            // Otherwise, and also after an exception, _f220c_ is called instead, so an opened step
            // never stays pending.
            if (_f1202_ != null) {
                _f1202_._f545_();
                _f1202_._f288_._f21d5_();
                try {
                    if (_f1202_._f562_(angle)) {
                        _f1202_._f288_._f220a_("~ActionRotateObjects", true);
                        _f1202_._f288_.SetChangedFlag();
                        _f1202_.InvalidateAllViews(false);
                    } else _f1202_._f288_._f220c_();
                    // _f121a_ runs whether or not anything was rotated.
                    _f121a_();
                } catch { _f1202_._f288_._f220c_(); }
            }
        }
        /// <summary>
        /// The three rotation commands differ only in the angle passed: 90, 180 or 270.
        /// </summary>
        public void _f1493_(object sender, System.EventArgs e) {
            _f562_(90);
        }
        public void _f1494_(object sender, System.EventArgs e) {
            _f562_(180);
        }
        public void _f1495_(object sender, System.EventArgs e) {
            _f562_(270);
        }
        // toogle tool windows
        private void _f1496_(object sender, System.EventArgs e) {
            _f1497_();
        }
        public void _f1497_() {
            // When _f806_ sits in a Panel, its Tag holds the toggling ToolStripButton; a missing
            // or disabled button leaves everything unchanged. A visible window collapses its panel
            // through _f139e_ with 0 and unchecks the button. A hidden window hides every other
            // form in the panel, shows itself, and sizes the panel with _f1273_ or _f1274_,
            // depending on whether _f7f1_ or _f172e_ holds it. Outside a panel, _f1728_ decides
            // instead: checked hides the window, unchecked shows it.
            if (_f806_.Parent is Panel) {
                Panel parent = (Panel)_f806_.Parent;
                ToolStripButton btn = (ToolStripButton)_f806_.Tag;
                if (parent != null && btn != null && btn.Enabled) if (_f806_.Visible) {
                    _f139e_(0, parent);
                    btn.Checked = false;
                } else {
                    foreach (Form frm in parent.Controls) if (frm != _f806_) frm.Hide();
                    _f806_.Show();
                    if (parent == _f7f1_) {
                        _f139e_(_f1273_, parent);
                        // Among the three tab buttons of this panel, only the one equal to the
                        // stored button stays checked.
                        ObjectBrowserTab1.Checked = btn==ObjectBrowserTab1;
                        CompLibTab1.Checked = btn == CompLibTab1;
                        ProjectFilesTab1.Checked = btn == ProjectFilesTab1;
                    }
                    if (parent == _f172e_) {
                        _f139e_(_f1274_, parent);
                        ObjectBrowserTab2.Checked = btn == ObjectBrowserTab2;
                        CompLibTab2.Checked = btn == CompLibTab2;
                        ProjectFilesTab2.Checked = btn == ProjectFilesTab2;
                    } 
                }
            }
            else if (_f1728_.Checked) _f806_.Hide(); else _f806_.Show();
            _f121a_();
        }

        // close window
        private void _f1498_(object sender, System.EventArgs e) {
            Close();
        }

        // save as …
        public bool _f1499_(FTCircuit circ, string new_fname) {
            // Returns true once the save is confirmed: either by a non-null new_fname, which skips
            // the _cb9_ dialog, or by OK in that dialog. A null circuit, a null result from
            // _f13d1_, Cancel or any exception return false.
            try {
                if (circ != null) {
                    if (circ._f211a_) // Not the current version
                        if ((circ = _f13d1_(circ)) == null) return false;
                    _cb9_ sw = new _cb9_(_f809_); // SaveWin
                    FTProject prj = _f7d6_(circ);
                    // For a project with _f14ef_ whose tree contains the circuit, the new name
                    // goes straight onto the circuit and the dialog gets no file name. Otherwise
                    // the dialog starts with new_fname or the current name.
                    if (prj != null && prj._f32a9_ != null && prj._f14ef_ && prj._f32a9_._f20b8_(circ)) { // save all files of a project
                        if (!string.IsNullOrEmpty(new_fname)) circ.file_name = new_fname;
                        sw.file_name = null;
                    } else sw.file_name = new_fname != null ? new_fname : circ.file_name;
                    sw.description = circ.description;
                    // Any non-null new_fname, even an empty one, bypasses the dialog.
                    if (new_fname != null || sw.ShowDialog() == DialogResult.OK) {
                        // _f2174_ is raised only when the description text actually changes.
                        if (circ.description != sw.description) circ._f2174_ = true;
                        circ.description = sw.description;
                        // A rename needs a non-empty chosen name that differs from the current one
                        // ignoring case. For example, Plan1 and PLAN1 count as the same name and
                        // nothing is renamed.
                        if (sw.file_name != null && sw.file_name.Length > 0 && string.Compare(circ.file_name, sw.file_name, true) != 00) { // change file name
                            string old_fname = circ.file_name; // old filename
                            circ.file_name = sw.file_name;
                            // _f13bc_ gets the circuit with the new name already set. On false the
                            // old name is restored and no file is deleted.
                            if (_f13bc_(circ))
                            {
                                // Deletion requires the names to still differ, so the file just
                                // written is not removed as the old one.
                                if (string.Compare(circ.file_name, old_fname, true) != 0) {
                                    File.Delete(old_fname);
                                    this._f16a9_(old_fname);
                                }
                                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
                                {
                                    // For a circuit in the project tree, _f10ea_ receives the
                                    // renamed circuit, the project is marked via _f2174_, and its
                                    // tree window and views are refreshed.
                                    prj._f10ea_(circ, circ.file_name, null, _f809_); // update copy of circ in project dir
                                    new _c1eb_(this._f809_);
                                    prj._f2174_ = true;
                                    prj_wnd._f13ec_(prj);
                                    _f141e_();
                                }
                            }
                            else circ.file_name = old_fname;
                        }
                        else if (prj != null && prj._f14ef_&& !string.IsNullOrEmpty(circ.description))
                        {
                            // Without a rename, a circuit in a project with _f14ef_ and a
                            // description gets a name built from _f211d_ and the description. For
                            // example, S07 and Pump give S07_Pump, which FTCircuit._f2047_ turns
                            // into the file name. A failure there keeps the old name.
                            try
                            {
                                string str = circ._f211d_ + "_" + circ.description;
                                if(!string.IsNullOrEmpty(str)) circ.file_name = FTCircuit._f2047_(str);
                            } catch { }
                        }// update new items in projecttree
                        // These refreshes run after every confirmed save, whether or not the file
                        // was renamed.
                        prj_wnd._f13ec_(prj);
                        _f121a_();
                        _f141e_();
                        return true;
                    }
                }
            } catch {} return false;
        }

        /// <summary>
        /// Renumbers circuits in the order _f32a9_ enumerates them, skipping those with _f2020_ and
        /// starting at circ itself. Each numbered circuit gets _f211d_ = prefix + number
        /// left-padded with zeros to digits + postfix, and the number then increases by one. With
        /// same_parent, only circuits whose _f326e_ equals that of circ are numbered. Example:
        /// prefix S, postfix -A, start 7, digits 3 give S007-A, then S008-A. A longer number such
        /// as 1234 with digits 3 is kept whole. If circ is not found, nothing changes and true is
        /// still returned.
        /// </summary>
        public bool _f149b_(FTProject prj, FTCircuit circ, string prefix, string postfix, int start_number, int digits, bool same_parent)
        {
            try
            {
                // Only the renaming runs under the _f13ed_ lock; the tree refresh and the _f138e_
                // calls below run outside it.
                lock (_f13ed_)
                {
                    bool start = false;
                    foreach (FTCircuit c in prj._f32a9_) if (!c._f2020_) {
                            if (c == circ) start = true;
                            if (start) if (!same_parent || prj._f326e_(circ)==prj._f326e_(c) ) {
                                    string nstr = start_number.ToString();
                                while (nstr.Length < digits) nstr = "0" + nstr;
                                c._f211d_=prefix + nstr + postfix;
                                start_number++;
                            }
                        }
                }
                prj_wnd._f13ec_(prj);
                // _f138e_ runs for every circuit of the tree, including skipped and unchanged
                // ones.
                foreach (FTCircuit c in prj._f32a9_) _f138e_(c);
                this._f121a_();
                this._f141e_();
                return true;
            }
            catch { }
            return false;
        }

        #region Datenbank


        // shows the wait box while reading or writing da files (gekapselt wg Mono-Erweiterung)
        private bool _f149c_(ref _c1e5_ wait_box)
        {
            // Holds the _f10df_ lock for as long as the modal wait box _c1e5_ is open. The
            // Monitor.Enter overload with a taken flag lets finally release only a lock that was
            // acquired. Because wait_box is passed by ref, the caller's variable holds the box
            // during ShowDialog and is null again afterwards. Returns true only when the box
            // closes with OK.
            bool taken = false;
            try
            {
                Monitor.Enter(_f10df_, ref taken);
                // Update paints pending invalid areas of the form before the modal box takes over.
                this.Update();
                wait_box = new _c1e5_(SharedResources.TransProg("~TitlePleaseWait"));
                DialogResult r=wait_box.ShowDialog(this);
                wait_box = null;
                if (r == DialogResult.OK) return true;
            }
            finally { if (taken) Monitor.Exit(_f10df_); }
            return false;
        }

        // gibt den Eintrag aus der mehrsprachigen Symboldatenbank zur PartNo zurück
        private _c1eb_._c1f1_ _f149d_(string partno)
        {
            // Linear search in the entry list for language _f11e2_._f1112_; the first entry with
            // an equal partno wins. A language rejected by _f1434_, no match or an exception all
            // give null.
            try
            {
                string lang = _f11e2_._f1112_;
                if (!this._f1434_(lang)) return null;
                List<_c1eb_._c1f1_> list = (List<_c1eb_._c1f1_>)this._f10e5_[lang];
                foreach (_c1eb_._c1f1_ entry in list)
                    if (entry.partno == partno) return entry;
            }
            catch { }
            return null;
        }
        // gibt den Eintrag aus der mehrsprachigen Symboldatenbank zum Type zurück
        public _c1eb_._c1f1_ _f149e_(string type)
        {
            try
            {
                // An empty type returns null without touching the list. Otherwise the first entry
                // with an equal type is returned, as _f149d_ does for partno.
                if (string.IsNullOrEmpty(type)) return null;
                string lang = _f11e2_._f1112_;
                if (!this._f1434_(lang)) return null;
                List<_c1eb_._c1f1_> list = (List<_c1eb_._c1f1_>)this._f10e5_[lang];
                foreach (_c1eb_._c1f1_ entry in list)
                    if (entry.type == type) return entry;
            }
            catch { }
            return null;
        }
        public string _f149f_(string type)
        {
            try
            {
                if (string.IsNullOrEmpty(type)) return null; // avoid long runtimes
                // Returns the sym field of the entry found for type, or null. sym may list several
                // names separated by semicolons, which _f14a1_ splits.
                _c1eb_._c1f1_ entry = this._f149e_(type);
                if (entry != null && entry.type == type) return entry.sym;
            }
            catch { }
            return null;
        }
        private void _f14a0_(string sym_name)
        {
            try
            {
                if (this._f1202_ != null)
                {
                    // The language comes from the active circuit and its project via _f2141_, not
                    // from _f11e2_._f1112_ as in the lookups above.
                    string lang = this._f1202_._f288_._f2141_(this._f7d6_(this._f1202_._f288_));
                    if (!this._f1434_(lang)) return;
                    this.Update();
                    // The list for _c74_ starts with one unnamed element carrying this language's
                    // loaded entries, followed by one named element without entries per name in
                    // _f11eb_._f11e7_. GetDKIDBLists builds the same shape.
                    List<_c1eb_._c1f0_> db_lists = new List<_c1eb_._c1f0_>(_f11eb_._f11e7_.Count + 1);
                         // Symboldatenbank aufbereiten:
                    db_lists.Add(new _c1eb_._c1f0_(null, (List<_c1eb_._c1f1_>)this._f10e5_[lang]));
                    foreach (string db_name in this._f11eb_._f11e7_)
                        db_lists.Add(new _c1eb_._c1f0_(db_name, null));
                    _c74_ comp_win = new _c74_(db_lists.ToArray(), 0, sym_name, -1, null, null, this._f806_, lang, this, null, this._f1202_._f288_);
                    // Insertion happens only on OK with at least one result; _f14a1_ places the
                    // chosen entries using the same language.
                    if (comp_win.ShowDialog() == DialogResult.OK && comp_win.res_list.Count > 0) {
                        _f14a1_(lang,comp_win.res_list);
                    }
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Places the database entries of res_list into the active circuit. For each entry, each
        /// semicolon-separated sym name runs through a sequence of lookups. Every lookup that
        /// returns a group has that group moved into a grid cell near the mouse, selected, and
        /// given the entry's data, plus optional description and part-number texts. All groups are
        /// collected in inserted and added at the end under the ~ActionInsertObjects label.
        /// </summary>
        private void _f14a1_(string lang, List<_c1eb_._c1f1_> res_list)
        {
            _f1202_._f288_._f21d5_();
            _f1202_._f3fb_();
            // The mouse position goes from screen pixels to DrawPanel client pixels and is divided
            // by _f28d_(). For example, client x 300 with _f28d_() = 2 gives x0 = 150, the anchor
            // for all grid offsets.
            Point pp = Cursor.Position;
            pp = this._f1202_.DrawPanel.PointToClient(pp);
            double x0 = pp.X / _f1202_._f28d_();
            double y0 = pp.Y / _f1202_._f28d_();
            FTProject prj = this._f7d6_(_f1202_._f288_);
            // Grid state for the whole call: each group starts at g_col_off and g_row_off, both 20
            // at first, and g_row_height keeps the tallest group of the current row.
            double g_col_off = 20;
            double g_row_off = 20;
            double g_row_height = 10;
            FTCircuit._cee_<FTComponent> inserted = new FTCircuit._cee_<FTComponent>();
            FTComponent bom_comp = null;
            FTComponent id_text = null;
            FTCircuit bom_circ = null;
            // i_list runs from -1 to list_count - 1. With 2, only the type lookup (-1), the plain
            // designation lookup (0) and the fallback on pass 1 run. If sym/sym5.lib exists under
            // SharedResources._f257c_, list_count is 7: the M and S variants of passes 2 to 5 also
            // run, and the fallback moves to pass 6.
            int list_count = 2;

            if (File.Exists(Path.Combine(SharedResources._f257c_, Path.Combine("sym", "sym5.lib")))) list_count = 7;

            foreach (_c1eb_._c1f1_ entry in res_list) {
                // An entry without sym uses a one-element array holding null, so the loop still
                // runs once with def = null. Otherwise sym is split at semicolons without empty
                // parts, so A;;B gives A and B.
                string[] no_defs = new string[1];

                string[] defs = no_defs;
                if (!string.IsNullOrEmpty(entry.sym))
                    defs = entry.sym.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                string ident_info = "";

                foreach (string def in defs)
                {
                    bool has_sym = false; // irgendwas gefunden?
                    // if is "only designation" or no sym ident to find, state/set manual unique false
                    bool use_desig = !_f11e2_._f11ac_ && (this._f806_._f750_(def) != null || _f149f_(entry._f942_) != null);
                    // kind starts as _f11e2_._f11aa_ and takes the attribute constant of the
                    // lookup that last succeeded. It is passed on to the description texts.
                    string kind = _f11e2_._f11aa_;
                    for (int i_list = -1; i_list < list_count; i_list++)
                    {
                        FTCircuit._cee_<FTComponent> comp_copy = null;
                        // Pass -1 applies only when _f11ac_ is set and the entry has a type but
                        // neither _f942_ nor _f943_. The group is then built from the type, and
                        // kind becomes _f2f76_.
                        if (i_list == -1)
                            if (_f11e2_._f11ac_ && string.IsNullOrEmpty(entry._f942_) && string.IsNullOrEmpty(entry._f943_) && !string.IsNullOrEmpty(entry.type))
                                if ((comp_copy = this._f806_.AssembleIdentCode(entry.type, false, this._f1202_._f288_._f1ddc_, null, out ident_info, true)) != null)
                                { has_sym = true; kind = FTConst._f2f76_; }
                        // use_desig and pass -1 exclude each other through _f11ac_, so with
                        // use_desig only the fallback can place something. Passes 0, 2 and 4 use
                        // _f942_ with no suffix, M or S; passes 3 and 5 use _f943_ with M or S.
                        // Every pass that returns a group inserts it, so one def can produce
                        // several groups.
                        if (!use_desig) {
                            if (i_list == 0) if (entry._f942_ != null)
                                    if ((comp_copy = this._f806_.AssembleIdentCode(entry._f942_, false, this._f1202_._f288_._f1ddc_, null, out ident_info, true)) != null)
                                    { has_sym = true; kind = FTConst._f2f7f_; }
                            if (i_list == 2) if (entry._f942_ != null)
                                    if ((comp_copy = this._f806_.AssembleIdentCode(entry._f942_, false, this._f1202_._f288_._f1ddc_, "M", out ident_info, true)) != null)
                                    { has_sym = true; kind = FTConst._f2f7e_; }
                            if (i_list == 3) if (entry._f943_ != null)
                                    if ((comp_copy = this._f806_.AssembleIdentCode(entry._f943_, false, this._f1202_._f288_._f1ddc_, "M", out ident_info, true)) != null)
                                    { has_sym = true; kind = FTConst._f2f7f_; }
                            if (i_list == 4) if (entry._f942_ != null)
                                    if ((comp_copy = this._f806_.AssembleIdentCode(entry._f942_, false, this._f1202_._f288_._f1ddc_, "S", out ident_info, true)) != null)
                                    { has_sym = true; kind = FTConst._f2f7e_; }
                            if (i_list == 5) if (entry._f943_ != null)
                                    if ((comp_copy = this._f806_.AssembleIdentCode(entry._f943_, false, this._f1202_._f288_._f1ddc_, "S", out ident_info, true)) != null)
                                    { has_sym = true; kind = FTConst._f2f7f_; }
                        }
                        // The fallback runs on the last pass only if no earlier pass found
                        // anything. A library circuit from _f750_ that has components is cloned;
                        // otherwise a new 150 x 10 text component is built.
                        if (i_list + 1 == list_count && !has_sym)
                        {
                            string sym_name = def;
                            // With an empty def and use_desig set, the sym stored for designation
                            // _f942_ names the library circuit.
                            if (string.IsNullOrEmpty(sym_name)) { if (use_desig) sym_name = _f149f_(entry._f942_); }
                            FTCircuit aCirc = _f806_._f750_(sym_name);
                            if (aCirc != null && aCirc.Components.Count > 0)
                            {
                                comp_copy = aCirc.Clone(true, true, true);
                            }
                            else
                            {
                                FTComponent comp = new FTComponent(FTObject.ObjectType.Text, _f1202_._f288_._f3e2_(_f1202_._f2a7_)); // comment is layout dependent
                                FTComponent.ComponentGraphics._f273a_ textBoxAlign = FTComponent.ComponentGraphics._f273a_.Center;
                                FTComponent.ComponentGraphics._f273b_ lineAlign = FTComponent.ComponentGraphics._f273b_.Top;
                                comp.GraphProps.extent.Width = 150;
                                comp.GraphProps.extent.Height = 10;
                                // An entry with only a designation becomes a multi-line text: line
                                // breaks are normalised, tabs become spaces, outer CR/LF is
                                // trimmed, and the text is split at CR or LF. Clearing _f942_
                                // afterwards keeps the attribute step below from storing the same
                                // text again.
                                if (!string.IsNullOrEmpty(entry._f942_) && entry.partno == null && def == null && entry.type == null && entry.partno == null)
                                {
                                    comp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
                                        entry._f942_.Replace(Environment.NewLine, "\n").Replace("\t", " ").Trim("\r\n".ToCharArray()).Split("\r\n".ToCharArray()), "Arial",
                                        _f11e2_._f118f_, FontStyle.Regular, 0, Color.Black, textBoxAlign, lineAlign, FTComponent.ComponentGraphics.FTTextBox.TextType.Normal);
                                    // The rendered text bounds replace the 150 x 10 default, so
                                    // the grid cell fits the text.
                                    RectangleD bounds = comp.GraphProps.text_box._f279a_(comp.GraphProps.origin);
                                    comp.GraphProps.origin.Y = bounds.Y; // fix it on the upper edge
                                    comp.GraphProps.extent.Height = bounds.Height;
                                    comp.GraphProps.extent.Width = bounds.Width;
                                    entry._f942_ = null;
                                }
                                else // add name and partno to object comment
                                {
                                   // Otherwise the text is one reference line of the form
                                   // designation.attribute, built by _f14ac_.
                                   string[] sm = _f14ac_(entry, comp);
                                    comp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
                                        sm, "Arial",
                                        _f11e2_._f118f_, FontStyle.Regular, 0, Color.Black, textBoxAlign, lineAlign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                                }
                                // The single component is wrapped in a list created with the
                                // circuit's _f1ddc_, so it goes through the same placement as
                                // library groups.
                                comp_copy = new FTCircuit._cee_<FTComponent>(1, _f1202_._f288_._f1ddc_);
                                comp_copy.Add(comp);
                            }
                        }
                        if (comp_copy != null)
                        {
                            FTCircuit._f2146_(comp_copy, _f1202_._f288_._f1ddc_);
                            double g_col_width = 10.0;
                            bool any_comp_found = false;
                            FTCircuit._cee_<FTComponent> text_comps = new FTCircuit._cee_<FTComponent>();
                            // The smallest origin X and Y across the group give its top-left
                            // corner. Starting from the first component's origin instead of 0
                            // keeps this correct for any coordinate range.
                            double min_x = 0;
                            double min_y = 0;
                            if (comp_copy != null && comp_copy.Count > 0)
                            {
                                min_x = comp_copy[0].GraphProps.origin.X;
                                min_y = comp_copy[0].GraphProps.origin.Y;
                            }
                            foreach (FTComponent cmp in comp_copy)
                            {
                                if (cmp.GraphProps.origin.X < min_x) min_x = cmp.GraphProps.origin.X;
                                if (cmp.GraphProps.origin.Y < min_y) min_y = cmp.GraphProps.origin.Y;
                            }
                            int comp_count = _f14e5_(comp_copy);
                            foreach (FTComponent cmp in comp_copy)
                            {
                                // Every component moves by the same offset, so the group's corner
                                // lands at (x0 + g_col_off, y0 + g_row_off). For example, min_x
                                // 40, x0 200 and g_col_off 20 move a component at 40 to 220. Cell
                                // width and row height grow to the largest extents in the group.
                                cmp.GraphProps.origin.Offset(g_col_off + x0 - min_x, g_row_off + y0 - min_y);
                                if (cmp.GraphProps.extent.Width > g_col_width) g_col_width = cmp.GraphProps.extent.Width;
                                if (cmp.GraphProps.extent.Height > g_row_height) g_row_height = cmp.GraphProps.extent.Height;
                                cmp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                                // Unless the circuit has _f2098_ set, all new components go onto
                                // its layer _f2097_.
                                if (!_f1202_._f288_._f2098_) cmp.GraphProps.layer = _f1202_._f288_._f2097_;

                                // Only the first component without _f2a75_ and without _f2a57_
                                // receives the entry's data; the rest of the group is only placed
                                // and selected.
                                if (cmp._f2a75_ == null && !cmp._f2a57_ && !any_comp_found)
                                {
                                    any_comp_found = true;
                                    if (string.IsNullOrEmpty(cmp.DKI.sym_name))
                                        cmp.DKI.sym_name = def;
                                    // An entry lacking def, type and partno stores only its _f942_
                                    // and _f943_ as attributes, with labels translated for lang.
                                    // Any other entry is applied as a whole by _f2665_.
                                    if (def == null && entry.type == null && entry.partno == null) {
                                        if (entry._f942_ != null && entry._f942_.Length > 0)
                                            cmp.DKI.SetAttribute(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, lang), entry._f942_ , "");
                                        if (entry._f943_ != null && entry._f943_.Length > 0)
                                            cmp.DKI.SetAttribute(FTConst._f2f7f_, SharedResources._f25b8_(FTConst._f2f7f_, lang), entry._f943_, "");
                                    }
                                    else cmp._f2665_(entry, lang, _f11e2_._f1115_);
                                    // add description
                                    if ((_f11e2_._f11a9_ || comp_count > 1) && cmp.GraphProps.text_box == null)
                                    {
                                        // A description is added when _f11a9_ is set or _f14e5_
                                        // counted more than one component, and only for a
                                        // component without its own text box. _f14e7_ appends it
                                        // to text_comps and may widen the cell and row through its
                                        // ref arguments. Components outside this branch that have
                                        // a symbol go to _f14e4_ instead.
                                        this._f14e7_(ref g_col_width, ref g_row_height, text_comps, cmp, _f11e2_._f118f_, _f1202_._f288_._f2098_ ? cmp.GraphProps.layer : _f1202_._f288_._f2097_, kind);
                                        // This continue moves on within the group; since
                                        // any_comp_found is set, no later component takes data
                                        // anyway.
                                        if (_f11e2_._f10f7_ || !has_sym) continue; // no partno

                                        // add partno to parts list circuit / BOM
                                        if (SharedResources._f2517_(SharedResources._f2511_.ObjectBrowser))
                                        {
                                            // With the object browser feature enabled and a
                                            // project present, _f32c1_(true) supplies the
                                            // parts-list circuit, and a new text component is
                                            // prepared for it. That component is inserted there
                                            // after all entries.
                                            FTProject aPrj = this._f7d6_(_f1202_._f288_);
                                            if (aPrj != null) {
                                                bom_circ = aPrj._f32c1_(true);
                                                if (bom_circ != null) bom_comp = new FTComponent(FTObject.ObjectType.Text);
                                            }
                                        }
                                        // _f14e6_ builds the part-number text for cmp from the
                                        // project value of _f213d_ and bom_comp. A null result
                                        // skips it; otherwise the text is added to inserted and
                                        // grouped under cmp both as child and through GroupParent.
                                        id_text=_f14e6_(cmp, _f1202_._f288_._f213d_(prj), _f11e2_._f118f_, bom_comp);
                                        if (id_text == null) continue;
                                        inserted.Add(id_text);
                                        id_text.GroupParent = cmp;
                                        cmp._f2a35_.Add(id_text);
                                    }
                                    else if (has_sym) _f14e4_(prj, inserted, cmp);
                                }
                            }
                            // The group joins inserted after any part-number text added for it
                            // above.
                            inserted.AddRange(comp_copy);

                            if (text_comps.Count > 0)
                            {
                                // _f14aa_ may fold a lone description into the component and null
                                // bom_comp through its ref parameter, which skips the parts-list
                                // insertion at the end.
                                _f14aa_(ref g_row_height, inserted, ref bom_comp, id_text, kind, comp_copy, ref g_col_width, text_comps);
                                inserted.AddRange(text_comps);
                            }
                            // The next cell starts 20 units after the widest component; beyond 500
                            // the grid wraps to column 10 in a new row, below the tallest group
                            // plus 20. For example, widths of 150 place groups at 20, 190 and 360,
                            // and the next offset of 530 wraps.
                            g_col_off += g_col_width + 20; // new row component
                            if (g_col_off > 500) // too broad
                            {
                                g_col_off = 10;
                                g_row_off += g_row_height + 20;
                                g_row_height = 10;
                            }
                        }
                    }
                }
            }

            // insert new components into the parts list
            if (bom_comp != null && bom_circ != null) {
                // The parts-list text goes through _f21df_ with the same options as the main
                // insertion and is then added to that circuit, which is flagged changed and marked
                // via _f2174_.
                bom_circ._f21df_(new FTCircuit._cee_<FTComponent>() { bom_comp },
                    true, _f11e2_._f1109_, _f11e2_._f110a_, true, true, prj, _f11e2_._f118b_, _f11e2_._f118d_, _f11e2_._f1190_, true);
                bom_circ.Components.Add(bom_comp);
                bom_circ.SetChangedFlag();
                bom_circ._f2174_ = true;
            }

            // insert new components
            _f1202_._f288_._f21df_(inserted,
                        true, _f11e2_._f1109_, _f11e2_._f110a_, true, true, prj, _f11e2_._f118b_, _f11e2_._f118d_, _f11e2_._f1190_, true);
            // Components are appended only after _f21df_ has processed the new list, so that call
            // still sees the circuit without them.
            _f1202_._f288_.Components.AddRange(inserted);
            FTCircuit._f744_(_f1202_._f288_, prj, _f809_);
            _f1202_._f288_._f220a_("~ActionInsertObjects", true);
            _f1202_._f288_.SetChangedFlag();
            // _f48f_ receives the client point computed at the start.
            _f1202_._f48f_(pp);
            this.InvalidateAllViews(_f1202_._f288_, false);
        }

        // Group Text Texts
        private void _f14aa_(ref double g_row_height, FTCircuit._cee_<FTComponent> all_inserted_comps_and_texts, ref FTComponent global_object, FTComponent id_text,
            string kind, FTCircuit._cee_<FTComponent> comp_copy, ref double g_col_width, FTCircuit._cee_<FTComponent> text_comps)
        {
            // Merges a single description into its component. This applies only when the group has
            // exactly one Component-type item with a designation and no _f2a75_, and text_comps
            // holds exactly one text whose DKI has _f2aae_. In addition, that text must have
            // _f2645_, or an id_text must exist. The component then takes over the text's DKI and
            // _f64e_, and the text's _f2645_ and id_text leave the insert list.
            List<FTComponent> comps = new List<FTComponent>();
            foreach (FTComponent c in comp_copy) if (c._f26c6_ == FTObject.ObjectType.Component && c._f2a75_ == null && !string.IsNullOrEmpty(c.designation)) comps.Add(c);
            if (comps.Count == 1 && text_comps.Count == 1) {
                if (text_comps[0].DKI != null && text_comps[0].DKI._f2aae_ != null) if (text_comps[0]._f2645_ != null || id_text != null) {
                        comps[0].DKI = text_comps[0].DKI.Clone(true);
                        comps[0]._f64e_ = text_comps[0]._f64e_;

                        if (text_comps[0]._f2645_ != null)
                            all_inserted_comps_and_texts.Remove(text_comps[0]._f2645_);
                        if (id_text != null) {
                            all_inserted_comps_and_texts.Remove(id_text);
                            if (id_text.GroupParent != null) id_text.GroupParent._f2a35_.Remove(id_text); // remove id_text from all group comb
                            // If a parts-list object exists, its DKI replaces the one copied
                            // above. Nulling the caller's reference keeps _f14a1_ from inserting
                            // it into the parts-list circuit.
                            if (global_object != null) comps[0].DKI = global_object.DKI.Clone(true);
                            global_object = null; // not to enter in calling procedure
                            comps[0]._f2a86_._f802_ = 0;
                            comps[0]._f2a86_._f2a77_ = null; // remove table name
                        }
                        // The old text is dropped, and _f14e7_ adds a fresh one for the component,
                        // adjusting cell width and row height again.
                        text_comps.Remove(text_comps[0]);
                        _f14e7_(ref g_col_width, ref g_row_height, text_comps, comps[0], _f11e2_._f118f_, _f1202_._f288_._f2098_ ? comps[0].GraphProps.layer : _f1202_._f288_._f2097_, kind);
                    }
            }
        }

        /// <summary>
        /// Builds the one-line text designation.attribute for a fallback text component, with the
        /// attribute taken from _f11e2_._f11aa_. _f2f75_ reads the first element of _fbf9_, _f2f74_
        /// partno, _f2f73_ sym, _f2f7e_ _f942_ and _f2f7f_ _f943_; anything else counts as _f2f76_
        /// with the type. The value is never written and only picks the suffix. An empty value
        /// switches to _f2f76_, and an empty type switches to _f2f74_, overriding both. For
        /// example, _f2f74_ with an empty partno and a set type gives designation._f2f76_.
        /// </summary>
        private string[] _f14ac_(_c1eb_._c1f1_ dbs, FTComponent text_comp)
        {
            string value = null;
            string attrib = _f11e2_._f11aa_;
            if (attrib == FTConst._f2f75_)
            {
                if (dbs._fbf9_ != null && dbs._fbf9_.Count > 0)
                    if (!string.IsNullOrEmpty(dbs._fbf9_[0]._f37f3_)) value = dbs._fbf9_[0]._f37f3_;
            }
            else if (attrib == FTConst._f2f74_) value = dbs.partno;
            else if (attrib == FTConst._f2f73_) value = dbs.sym;
            else if (attrib == FTConst._f2f7e_) value = dbs._f942_;
            else if (attrib == FTConst._f2f7f_) value = dbs._f943_;
            else { attrib = FTConst._f2f76_; value = dbs.type; }
            string[] lines = new string[1];
            lines[0] = text_comp.designation + "." + attrib;
            if (string.IsNullOrEmpty(value)) lines[0] = text_comp.designation + "." + FTConst._f2f76_;
            if (string.IsNullOrEmpty(dbs.type)) lines[0] = text_comp.designation + "." + FTConst._f2f74_;
            return lines;
        }

        /// <summary>
        /// Returns the list shape that _f14a0_ passes to _c74_: one unnamed element with the loaded
        /// entries of lang, then one named element without entries per name in _f11eb_._f11e7_.
        /// Returns null when _f1434_ rejects lang.
        /// </summary>
        public List<_c1eb_._c1f0_> GetDKIDBLists(string lang)
        {
            if (!this._f1434_(lang)) return null;
            List<_c1eb_._c1f1_> list = (List<_c1eb_._c1f1_>)this._f10e5_[lang];

            List<_c1eb_._c1f0_> db_lists = new List<_c1eb_._c1f0_>(_f11eb_._f11e7_.Count + 1);
            db_lists.Add(new _c1eb_._c1f0_(null, list));
            foreach (string db_name in _f11eb_._f11e7_)
                db_lists.Add(new _c1eb_._c1f0_(db_name, null));
            return db_lists;
        }

        /// <summary>
        /// Returns the stored entry list of lang itself, or null when _f1434_ rejects lang.
        /// </summary>
        public List<_c1eb_._c1f1_> GetDKIDBList(string lang)
        {
            if (!_f1434_(lang)) return null;
            return (List<_c1eb_._c1f1_>)this._f10e5_[lang];
        }

        /// <summary>
        /// Gives each component without _f2a75_, _f2a57_ or _f2a4c_ an empty _f2f71_ attribute if
        /// it has none. If such a component has a non-empty language variant of _f2f71_ (named by
        /// _f25b8_) for any language in _f10e5_, the method returns at once, leaving it and all
        /// later components untouched.
        /// </summary>
        public void _f14ae_(FTCircuit._cee_<FTComponent> comps)
        {
            try
            {
                foreach (FTComponent comp in comps)
                    if (comp._f2a75_ == null && !comp._f2a57_ && !comp._f2a4c_)
                    {
                        if (_f10e5_ != null) foreach (string db_lang in _f10e5_.Keys)
                                if (!string.IsNullOrEmpty(comp.GetAttributeValue(SharedResources._f25b8_(FTConst._f2f71_, db_lang)))) return;
                        if (string.IsNullOrEmpty(comp.GetAttributeValue(FTConst._f2f71_))) comp.SetAttribute(FTConst._f2f71_, "", "");
                    }
            }
            catch { }
        }
        #endregion

        // insert symbol from sym db (CSV file)
        private void _f14af_(object sender, System.EventArgs e) {
            // Inserts the contents of a circuit picked in the _c287_ dialog into the active
            // circuit at the mouse position. The dialog lists the tree of each project from
            // _f806_._f71a_ that has one and lacks _f32a8_. When the event args are a _c86_._c87_,
            // their ToString value is passed as act_fname.
            try {
                if (_f1202_ != null && _f806_ != null && _f806_._f6cb_ != null) {
                    FTProject prj = _f7d6_(_f1202_._f288_);
                    FTProject[] projects = _f806_._f71a_();
                    if (projects == null || projects.Length < 1) return;
                    List<FTTreeNode> prj_nodes = new List<FTTreeNode>(projects.Length);
                    foreach (FTProject p in projects)
                        if (p._f32a9_ != null && !p._f32a8_) prj_nodes.Add(p._f32a9_);

                    string act_fname = null;
                    if (e is _c86_._c87_) act_fname = e.ToString();
                    bool chosen = false;

                    chosen = true;
                        _c287_ obj_sel_win = new _c287_(prj_nodes,
                        _f11e2_._f1163_,_f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_,
                        null, null, act_fname,
                        SharedResources._f25ae_(_f1202_._f288_, _f7d6_(_f1202_._f288_)), chosen);

                    if (obj_sel_win.ShowDialog() == DialogResult.OK && obj_sel_win.result != null) {
                        FTCircuit circ = obj_sel_win.result;
                        if (circ.Components.Count > 0) {
                            _c166_._c167_ rk;
                            // Each component with a _f2633_ that has no parameters takes them from
                            // the object _f2e07_ returns for it. A separate try per component
                            // keeps one failure from stopping the rest.
                            foreach (FTComponent comp in circ.Components) {
                                try {
                                    if (comp._f2633_ != null)
                                        if (comp._f2633_.Parameter == null || comp._f2633_.Parameter.Count < 1) {
                                            rk = this._f809_._f2e07_(comp);
                                            if (rk != null) comp._f2633_.Parameter = rk._f3936_();
                                        }
                                } catch {}
                            }
                            _f1202_._f288_._f21d5_();
                            _f1202_._f3fb_();
                            Point pp = Cursor.Position;
                            pp = this._f1202_.DrawPanel.PointToClient(pp);
                            double x0 = pp.X / _f1202_._f28d_();
                            double y0 = pp.Y / _f1202_._f28d_();
                            double g_col_off = 10;
                            double g_row_off = 10;
                            double g_col_width = 10;
                            double g_row_height = 10;
                            FTCircuit._cee_<FTComponent> comps_copy = circ.Clone(true, true, true);
                            FTCircuit._f2146_(comps_copy, _f1202_._f288_._f1ddc_);
                            double min_x = 0;
                            double min_y = 0;
                            if (comps_copy != null && comps_copy.Count > 0) {
                                min_x = comps_copy[0].GraphProps.origin.X;
                                min_y = comps_copy[0].GraphProps.origin.Y;
                            }
                            foreach (FTComponent cmp in comps_copy) {
                                if (cmp.GraphProps.origin.X < min_x) min_x = cmp.GraphProps.origin.X;
                                if (cmp.GraphProps.origin.Y < min_y) min_y = cmp.GraphProps.origin.Y;
                            }

                            foreach (FTComponent cmp in comps_copy) {
                                // Same offset rule as in _f14a1_, but the whole selection is one
                                // block whose top-left corner lands at (x0 + 10, y0 + 10), with no
                                // grid wrapping.
                                cmp.GraphProps.origin.Offset(g_col_off + x0 - min_x, g_row_off + y0 - min_y);
                                if (cmp.GraphProps.extent.Width > g_col_width) g_col_width = cmp.GraphProps.extent.Width;
                                if (cmp.GraphProps.extent.Height > g_row_height) g_row_height = cmp.GraphProps.extent.Height;
                                cmp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                                if (!_f1202_._f288_._f2098_) cmp.GraphProps.layer = _f1202_._f288_._f2097_;
                            }
                            // _f14ae_ adds missing _f2f71_ attributes before _f21df_ and the
                            // append, in the same insert order as _f14a1_.
                            _f14ae_(comps_copy);
                            _f1202_._f288_._f21df_(comps_copy, true, _f11e2_._f1109_, _f11e2_._f110a_, true, true, prj, _f11e2_._f118b_, _f11e2_._f118d_, _f11e2_._f1190_, true);
                            _f1202_._f288_.Components.AddRange(comps_copy);
                            FTProject copied_prj=null; // prj with it's parent structure where comps are from
                            // _f4f0_ reports through copied_prj the project the components came
                            // from, if any. In that case _f2209_ is called with it, and the
                            // current project is marked via _f2174_ and refreshed with _f13ec_.
                            _f1202_._f4f0_(comps_copy, ref copied_prj);
                            FTCircuit._f744_(_f1202_._f288_, prj, _f809_);
                            _f1202_._f288_._f220a_("~ActionInsertObjects", true);
                            if (copied_prj != null) {
                                if (copied_prj != null) _f1202_._f288_._f2209_(copied_prj, true);
                                if (prj != null) {
                                    prj._f2174_ = true;
                                    this._f13ec_(prj);
                                }}
                            _f1202_._f288_.SetChangedFlag();
                            _f1202_._f48f_(pp);
                            this.InvalidateAllViews(_f1202_._f288_, false);
                        }
                    }
                }}
            catch { }
        }

    }
}
