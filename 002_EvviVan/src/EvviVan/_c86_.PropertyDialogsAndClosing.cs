/*
 * Handles the main window's property dialogs and its shutdown work. It opens the property dialog
 * for a project tree node or a circuit and applies the accepted results: language and catalog
 * changes, re-importing an external schematic file, drawing-frame and page-division handling, and
 * refreshing the tree and views. It also sets up, edits and exports parts-list settings. On form
 * closing it saves modified circuits, window layout and toolbar positions. Language lists live in
 * _f10e5_, keyed by language, and are filled by the background worker _f1244_. Code that indexes
 * _f10e5_ calls _f1434_ first, so the entry exists before it is read.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using GalriVia;
using static GalriVia.Controls;
using ManageDataBase;
using EvviVan;
using BitMiracle.LibTiff.Classic;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Management;

namespace EvviVan
{
    public partial class _c86_ : Form // MainWindow
    {
        // ------------------------------------ open props dialog (cable or db) ------------------------------------

        public void _f1433_(FTProject Project, FTTreeNode node, string selected_row, _cdf_._f82d_ selected_tab, Form ParentDlg)
        {
            // The catch-all swallows any exception from the dialog or from applying its results,
            // so changes made before the failure stay in place.
            try
            {
                if (Project == null) return;
                // Nothing opens when there is no project or when _f13e7_ refuses for this project.
                if (!_f13e7_(Project, null)) return;
                if (node != null)
                {
                    _c98_ param = null;
                    string lang = null;
                    {
                        // The locale resolved from the node and project supplies the language
                        // passed to _c98_; without a locale the language stays null.
                        SharedResources._c11f_ locale = SharedResources._f25ae_(node, Project);
                        lang = (locale != null) ? locale._f25a6_ : null;
                    }
                    // The circuit comes from the active child window and is null when no circuit
                    // window is active.
                    FTCircuit circuit = (_f1202_ != null) ? _f1202_._f288_ : null;
                    // The parameter bundle carries delegates for getting and setting the last path
                    // and for component library lookup. It is built the same way as in
                    // OpenCircuitProps, apart from the circuit argument.
                    param = new _c98_(_f809_, _f11eb_,
                        new _c98_.GetLastPathDelegate(_f130f_), new _c98_.SetLastPathDelegate(_f1310_),
                        new _c98_.AddCompLibDelegate(_f806_._f71c_), new _c98_.GetCompLibByFileNameDelegate(_f806_._f72e_), new _c98_.GetLibsDelegate(_f806_._f71a_),
                        this._f10c0_, true, this._f80d_, lang, "FluidSIM", this._f10ad_, circuit, _f11e2_._f1155_, _f806_._f6cb_,
                        _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);
                    // The dialog gets a null circuit and the node, so it edits node-level
                    // settings; selected_tab and selected_row choose what is shown first.
                    _cdf_ circ_props = new _cdf_(null, node, Project, _f809_, this, selected_tab, selected_row, _f80d_, _f11eb_._f11e8_.ToArray(), param);
                    // Every step below runs only on OK; Cancel leaves the node and project
                    // untouched.
                    if (circ_props.ShowDialog(ParentDlg) == DialogResult.OK)
                    {
                        prj_wnd._f13ec_(Project);
                        new GalriVia._c1eb_(_f809_);
                        Project._f2174_ = true;
                        Project._f32c5_(node, null, _f809_);
                        // String inequality compares values here, so the language is reassigned
                        // only when the dialog returned different text.
                        if (circ_props._f1b30_ != node._f1112_)
                        {
                            node._f1112_ = circ_props._f1b30_;
                            string dk_lang = node._f1112_;
                            // A null node language means the global setting applies, so the global
                            // value is used to pick the list to load.
                            if (dk_lang == null) dk_lang = _f11e2_._f1112_;
                            // The list is applied only when _f1434_ reports that it is now in
                            // _f10e5_; if the user cancels the wait, the node keeps the new value
                            // but its data is not reloaded.
                            if(_f1434_(dk_lang)) // Load DK DB if necessary
                                Project._f32c8_(node, (List<GalriVia._c1eb_._c1f1_>)_f10e5_[dk_lang], dk_lang);
                        }
                        // A change to either value copies both back to the node and rebuilds the
                        // locale once.
                        if (circ_props._f1e7c_ != node._f1113_ || circ_props._f1e7d_ != node._f1114_)
                        {
                            node._f1113_ = circ_props._f1e7c_;
                            node._f1114_ = circ_props._f1e7d_;
                            string def_lang = node._f1113_;
                            string def_catalog = node._f1114_;
                            // Null node values fall back to the global defaults before the locale
                            // is built from catalog, language and the project file name.
                            if (def_lang == null) def_lang = _f11e2_._f1113_;
                            if (def_catalog == null) def_catalog = _f11e2_._f1114_;
                            SharedResources._c11f_ loc = SharedResources._f25ae_(def_catalog, def_lang, (Project != null) ? Project.file_name : null);
                            Project._f32c8_(node, loc);
                        }
                        Project._f10f9_(node);
                        _f147e_(Project); // Empty all component caches which belong to a changed circuit

                        // Each circuit in the project tree is refreshed; an exception stops the
                        // loop but not the remaining steps.
                        try
                        { // Project tree nodes
                            foreach (FTCircuit circ in Project._f32a9_) _f138e_(circ);
                        }
                        catch { }
                        
                        string old_file = node._f2125_.file_name;
                        // _f1d08_ is set by the dialog when the schematic changed; the existing
                        // file is reopened through _f13e2_ and its circuit is reset with _f2186_.
                        if (circ_props._f1d08_ && old_file != null)
                        { // Schematic has changed: re-open and reset it
                            bool new_window;
                            _c17_ cw = _f13e2_(old_file, out new_window, true, true);
                            if (cw != null && cw._f288_ != null)
                                cw._f288_._f2186_();
                        }
                        // Changed flag, menu state and window updates come last, after all node
                        // data has been written.
                        Project.SetChangedFlag(null);
                        _f121a_();
                        _f141e_();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Preselects the row from the node's _f1114_ value, opens tab _e75_ and parents the dialog
        /// to the main window; a null node passes a null row.
        /// </summary>
        public void _f1433_(FTProject Project, FTTreeNode node)
        {
            _f1433_(Project, node, (node != null)? node._f1114_ : null, _cdf_._f82d_._e75_, this);
        }

        /// <summary>
        /// Same as above, but the caller chooses the row to select.
        /// </summary>
        public void _f1433_(FTProject Project, FTTreeNode node, string selected_row)
        {
            _f1433_(Project, node, selected_row, _cdf_._f82d_._e75_, this);
        }

        // --------------- Returns false if the queued background thread loading the given language's catalog is busy and the user presses Cancel

        public bool _f1434_(string lang)
        {
            // Check language
            if (!_f10e5_.ContainsKey(lang) && _f1244_.IsBusy && !_f149c_(ref _f10d8_)) return false;

            // The list is still missing and the worker is idle, so a load for this language is
            // started and waited for. Example: "en" is missing while the worker is loading "de".
            // The first check waits for "de"; "en" is still missing and the worker is now idle, so
            // "en" is loaded and waited for here.
            if (!_f10e5_.ContainsKey(lang) && !_f1244_.IsBusy)
            {
                _f1244_.RunWorkerAsync(lang);
                if (!_f149c_(ref _f10d8_)) return false;
            }
            // False also covers a worker that finished without adding the language; true
            // guarantees _f10e5_[lang] exists for the caller's cast.
            if (!_f10e5_.ContainsKey(lang)) return false;
            return true;
        }

        public void OpenCircuitProps(FTCircuit circ, _cdf_._f82d_ activated_tab, string selected_attrib, Form ParentDlg)
        {
            try
            {
                if (circ != null)
                {
                    // When _f211a_ is set, the circuit is swapped for the one _f13d1_ returns; a
                    // null result cancels the whole operation.
                    if (circ._f211a_) if ((circ = _f13d1_(circ)) == null) return;
                    FTProject Project = _f7d6_(circ);
                    // A non-zero _f261b_ blocks the dialog entirely.
                    if (circ._f1ba5_._f261b_ != 0) return;
                    // _f21d5_(true) is paired with the _f220a_ or _f220c_ calls below, which run
                    // on every path through the dialog result.
                    circ._f21d5_(true);
                    // These values are captured before the dialog so that, after OK, each one can
                    // be compared with what the dialog left behind.
                    string old_name = circ.file_name;
                    string old_extent = circ._f668_;
                    string old_step = circ._f66a_;
                    string old_file_name = circ._f669_;
                    string old_file = circ._f2125_.file_name;
                    // old_file is never null past this point, so Equals can be called on it below;
                    // a circuit without an external file compares as the empty string.
                    if (old_file == null) old_file = "";
                    DesignationFormat old_designation_format = circ._f203c_.Clone();
                    _c98_ param = null;
                    string lang = null;
                    {
                        SharedResources._c11f_ locale = SharedResources._f25ae_(circ, Project);
                        lang = (locale != null) ? locale._f25a6_ : null;
                    }
                    param = new _c98_(_f809_, _f11eb_,
                        new _c98_.GetLastPathDelegate(_f130f_), new _c98_.SetLastPathDelegate(_f1310_),
                        new _c98_.AddCompLibDelegate(_f806_._f71c_), new _c98_.GetCompLibByFileNameDelegate(_f806_._f72e_), new _c98_.GetLibsDelegate(_f806_._f71a_),
                        this._f10c0_, true, this._f80d_, lang, "FluidSIM", this._f10ad_, circ, _f11e2_._f1155_, _f806_._f6cb_, 
                        _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);
                    // Time, page-split mode and the page division's text form are captured to
                    // detect edits made by the dialog.
                    double time = circ._f1ddc_;
                    PageDivisionData._f25e3_ old_page_split = circ._f2126_._f25e4_;
                    string old_page_split_txt = circ._f2126_.ToString();
                    // The tree node is found only when the project has a tree; it stays null for
                    // stand-alone circuits.
                    FTTreeNode circ_node = (Project != null && Project._f32a9_ != null) ? Project._f32a9_._f18f9_(circ) : null;
                    _cdf_ circ_props = new _cdf_(circ, circ_node, Project, _f809_, this, activated_tab, selected_attrib, _f80d_, _f11eb_._f11e8_.ToArray(), param);
                    if (circ_props.ShowDialog(ParentDlg) == DialogResult.OK)
                    { // cir props applied
                        // The frame counts as new when the extent, step, _f669_ or designation
                        // format differs from the captured values.
                        bool frame_new = circ._f668_ != old_extent || circ._f66a_ != old_step || circ._f669_ != old_file_name ||
                            !circ._f203c_.Equals(old_designation_format);
                        // When neither time nor frame changed, _f220c_ is called instead of
                        // recording an action.
                        if (!FTCompare._f2c54_(time, circ._f1ddc_) || frame_new) // time, design, or extent/step has changed?
                        {
                            circ._f220a_("~ActionEditProperties", true);
                            if (frame_new && circ._f2087_(Project)) { } // if drawing frame has changed, set the flag to redraw components
                        }
                        else circ._f220c_();
                        circ._f2174_ = true;
                        // Page-division changes are detected through the string form, so any
                        // difference in the text marks the circuit for saving.
                        if (circ._f2126_.ToString() != old_page_split_txt)
                        {
                            circ._f212c_ = true; // if page split properties has changed, put a flag to save the save the circuit
                        }

                        string new_file = circ._f2125_.file_name;
                        // A clipboard import supplies a temporary file that takes the place of the
                        // circuit's own file name.
                        if (circ_props._f1e7b_ != null)
                        { // clipboard import
                            new_file = circ_props._f1e7b_;
                        }
                        // _f1e7a_ removes the external file: the temporary file is deleted (errors
                        // ignored), and both new_file and _f25f2_ become null.
                        if (circ_props._f1e7a_)
                        {
                            if (circ_props._f1e7b_ != null)
                            {
                                try { File.Delete(circ_props._f1e7b_); }
                                catch { }
                                circ_props._f1e7b_ = null;
                            }
                            new_file = null;
                            circ._f2125_._f25f2_ = null;
                        }

                        // Re-import happens when _f1e79_ is set, when the file name differs
                        // ignoring case, or when the split mode changed to anything but _ea9_.
                        // Example: "A.dxf" against "a.DXF" counts as equal, so no re-import is
                        // triggered by the name alone.
                        if (circ_props._f1e79_ || old_file == null || !old_file.Equals(new_file, StringComparison.InvariantCultureIgnoreCase) ||
                            (circ._f2126_._f25e4_ != PageDivisionData._f25e3_._ea9_ && old_page_split != circ._f2126_._f25e4_))
                        { // file name differs (or external file has been modified): Re-import
                            GalriVia._c1eb_ imp_graph = new GalriVia._c1eb_(_f809_);
                            // The importer is flagged with _f3723_ before it reads the file.
                            imp_graph._f3723_ = true;
                            FTCircuit new_circ = null;
                            // The import runs only for an existing, non-empty path; if the
                            // importer returns null, a circuit is still created from the file
                            // name.
                            if (new_file != null && new_file.Length > 0 && File.Exists(new_file))
                            {
                                new_circ = imp_graph._f384a_(new_file, (Project != null) ? Project.file_name : null);

                                if (new_circ == null) new_circ = new FTCircuit(new_file, _f809_);
                            }
                            string new_parent_file = old_file;
                            // With _f25f3_ set and a tree node present, the parent node's file
                            // becomes the name to compare against.
                            if (circ._f2125_._f25f3_ && circ_node != null)
                            {
                                FTTreeNode parent = _f13c6_(circ_node);
                                if (parent != null) new_parent_file = parent._f2125_.file_name;
                            }
                            
                            if (new_parent_file == null) new_parent_file = string.Empty;
                            if (!circ._f2125_._f25f3_ || new_parent_file.Equals(new_file, StringComparison.InvariantCultureIgnoreCase))
                            { // do not change file name if part of a project as long as the user does not explicitely do so
                                // reimport file
                                FTComponent drawing_frame = null;
                                // The drawing frame is captured before the components are
                                // replaced, except when _f1e79_ is set.
                                if (!circ_props._f1e79_) drawing_frame = _f143e_(circ);
                                if (new_circ != null && new_circ.Components != null && new_circ.Components.Count > 0)
                                {
                                    // Page format
                                    RectangleD old_page_format = circ.SetDrawingFrameComponents(new_circ.Components, new_circ._f2125_._f25f2_);
                                    FTComponent new_drawing_frame = null;
                                    if (!circ_props._f1e79_) new_drawing_frame = _f143e_(circ);
                                    // When both old and new frames exist, the old frame is moved
                                    // by the difference between their centres and a clone of it
                                    // replaces the new one. Example: old centre (100,50) and new
                                    // centre (120,60) move the old frame by (20,10).
                                    if (drawing_frame != null && new_drawing_frame != null)
                                    {
                                        drawing_frame.GraphProps._f2762_(
                                            new_drawing_frame.GraphProps.center.X - drawing_frame.GraphProps.center.X,
                                            new_drawing_frame.GraphProps.center.Y - drawing_frame.GraphProps.center.Y);
                                        circ.Components.Remove(new_drawing_frame);
                                        circ.Components.Add(drawing_frame.Clone(true, true, true));
                                    }
                                    // Page division is considered only when the imported one
                                    // differs from a default PageDivisionData.
                                    if (new_circ._f2126_ != null && !FTCompare._f2fd7_(new_circ._f2126_, new PageDivisionData()))
                                    {
                                        if (circ_props._f1e79_ && circ._f2126_._f25e4_ != PageDivisionData._f25e3_._ea9_)
                                        {
                                            // A scratch circuit receives the imported division
                                            // shifted by the old page origin, so it can be
                                            // compared with the current division in text form.
                                            FTCircuit tmp_circ = new FTCircuit((GalriVia._c166_)null);
                                            tmp_circ._f218b_(new_circ._f2126_, -old_page_format.Left, -old_page_format.Top);
                                            if (tmp_circ._f2126_.ToString() != circ._f2126_.ToString())
                                            {
                                                // OK with _f35_ set switches the circuit to mode
                                                // _ea9_; any other answer keeps the current division
                                                // and marks the circuit as changed and to be saved.
                                                _c3_ ask_dlg = new _c3_("FluidSIM");
                                                if (ask_dlg.ShowDialog() == DialogResult.OK && ask_dlg._f35_)
                                                    circ._f2126_._f25e4_ = PageDivisionData._f25e3_._ea9_;
                                                else
                                                {
                                                    circ._f212c_ = true;
                                                    circ.SetChangedFlag();
                                                }
                                            }
                                        }
                                        // In mode _ea9_ the imported division is applied with the
                                        // same shift. Example: an old page format at Left 10, Top
                                        // 20 shifts it by (-10,-20).
                                        if (circ._f2126_._f25e4_ == PageDivisionData._f25e3_._ea9_)
                                            circ._f218b_(new_circ._f2126_, -old_page_format.Left, -old_page_format.Top);
                                    }
                                }
                                else
                                {
                                    // Nothing was imported: with no file and no _f25f2_ the
                                    // circuit gets _f2178_(0); otherwise _f2187_ runs only when
                                    // _f261a_ is set.
                                    if ((new_file == null || new_file.Length < 1) && string.IsNullOrEmpty(circ._f2125_._f25f2_))
                                        circ._f2178_(0);
                                    else if (circ._f1ba5_._f261a_) circ._f2187_(); // Check if partslist needs updating
                                }
                                // Every pass through the re-import branch flags the circuit for
                                // saving, whether or not components were replaced.
                                circ._f212c_ = true;
                            }
                            // _f13c7_ receives the imported circuit together with the old
                            // circuit's ID, and only runs when _f1e80_ is set without _f1d08_.
                            if (!circ_props._f1d08_ && circ_props._f1e80_ && new_circ != null) 
                                _f13c7_(new_circ, circ.ID);
                        }

                        // The temporary clipboard file is deleted once the import is done; delete
                        // errors are ignored.
                        if (circ_props._f1e7b_ != null)
                        {
                            try { File.Delete(circ_props._f1e7b_); }
                            catch { }
                            circ_props._f1e7b_ = null;
                        }

                        // After a language change the effective language comes from _f2141_. If
                        // that list cannot be loaded, the method returns here and skips the
                        // catalog update, rename and refresh steps.
                        if (circ_props._f1b30_ != circ._f1112_)
                        {
                            circ._f1112_ = circ_props._f1b30_;
                            string dk_lang = circ._f2141_(Project);
                            if (!_f1434_(dk_lang)) return; // Load DK DB if necessary
                            circ._f6e4_((List<GalriVia._c1eb_._c1f1_>)_f10e5_[dk_lang], dk_lang);
                        }
                        // A catalog or catalog-language change rebuilds the circuit's locale from
                        // the circuit and project.
                        if (circ_props._f1e7c_ != circ._f1113_ || circ_props._f1e7d_ != circ._f1114_)
                        {
                            circ._f1113_ = circ_props._f1e7c_;
                            circ._f1114_ = circ_props._f1e7d_;
                            SharedResources._c11f_ def_loc = SharedResources._f25ae_(circ, Project);
                            circ._f6e4_(def_loc, Project);
                        }
                        // The old name is put back so that _f1499_ starts from the previous name
                        // and applies the new one itself.
                        if (old_name != circ.file_name)
                        { // file name changed: set window title
                            string new_name = circ.file_name;
                            circ.file_name = old_name;
                            _f1499_(circ, new_name);
                        }
                        // The project window and every circuit in its tree are refreshed;
                        // exceptions inside the loop are ignored.
                        if (Project != null)
                        {
                            prj_wnd._f13ec_(Project);
                            try
                            {
                                foreach (FTCircuit c in Project._f32a9_) _f138e_(c);
                            }
                            catch { }
                        }
                        this.InvalidateAllViews(circ, false);
                        _f121a_();
                        _f141e_();
                        // The reopen uses new_file, which may be the clipboard path chosen above.
                        if (circ_props._f1d08_ && new_file != null)
                        { // Schematic has changed: re-open and reset it
                            bool new_window;
                            _c17_ cw = _f13e2_(new_file, out new_window, true, true);
                            if (cw != null && cw._f288_ != null)
                                cw._f288_._f2186_();
                        }
                    }
                    else circ._f220c_();
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds the drawing frame, taken here to be the only Bitmap component on layer 0. None
        /// gives null, and so does a second match: two such bitmaps return null, so callers skip
        /// the frame handling.
        /// </summary>
        private static FTComponent _f143e_(FTCircuit circ)
        {
            FTComponent drawing_frame = null;
            foreach(FTComponent co in circ.Components)
                if(co.GraphProps.layer == 0 && co._f26c6_ == FTObject.ObjectType.Bitmap)
                {
                    if (drawing_frame != null) return null;
                    drawing_frame = co;
                }
            return drawing_frame;
        }

        /// <summary>
        /// _f13e7_ is checked for the circuit's project before the dialog opens with no preselected
        /// attribute and the main window as parent.
        /// </summary>
        public void OpenCircuitProps(FTCircuit circ, _cdf_._f82d_ activated_tab)
        {
            if (!_f13e7_(this._f7d6_(circ), circ)) return;
            OpenCircuitProps(circ, activated_tab, null, this);
        }

        // ----------------- OEM: return DK component database

        public List<GalriVia._c1eb_._c1f1_> ProfessionalGetCircuitDKIDBList(FTCircuit ref_circ)
        {
            List<GalriVia._c1eb_._c1f1_> db = null;
            // The language comes from _f2141_ with the circuit's project, so the list matches the
            // circuit's effective language.
            string lang = ref_circ._f2141_(_f7d6_(ref_circ));
            db = GetDKIDBList(lang);
            return db;
        }

        // ----------------- set up list control ------------------

        public void _f143f_(PartsListCtrl._c205_ _f1b24_, FTComponent pl_obj, FTCircuit ref_circ)
        {
            // The component's text-box parts-list settings are used when a component is given,
            // otherwise the circuit's; mode _ea3_ leaves the control untouched.
            if (pl_obj != null)
            {
                if (pl_obj.GraphProps.text_box.PartsListSettings._f20ef_ == FTCircuit._c100_._f20ee_._ea3_) return;
            }
            else if (ref_circ.PartsListSettings._f20ef_ == FTCircuit._c100_._f20ee_._ea3_) return;

            // Auto add missing parts list columns
            List<string> itms = null;
            // A missing column list is created in place, so the columns added below stay in the
            // settings.
            if (pl_obj != null)
            {
                itms = pl_obj.GraphProps.text_box.PartsListSettings._f20f0_;
                if (itms == null) itms = pl_obj.GraphProps.text_box.PartsListSettings._f20f0_ = new List<string>();
            }
            else
            {
                itms = ref_circ.PartsListSettings._f20f0_;
                if (itms == null) itms = ref_circ.PartsListSettings._f20f0_ = new List<string>();
            }
            // Missing standard columns are appended at the end in this fixed order; columns
            // already present keep their position and are never duplicated.
            if (!itms.Contains(FTConst._f2f74_)) itms.Add(FTConst._f2f74_); // ITEM
            if (!itms.Contains(FTConst._f2f7e_)) itms.Add(FTConst._f2f7e_); // QTY
            if (!itms.Contains(FTConst._f2f7f_)) itms.Add(FTConst._f2f7f_); // CODE
            if (!itms.Contains(FTConst._f2f8e_)) itms.Add(FTConst._f2f8e_); // DESCR
            if (!itms.Contains(FTConst._f2f80_)) itms.Add(FTConst._f2f80_); // NOTE
            FTProject Project = this._f7d6_(ref_circ);
            ref_circ._f2141_(Project);
            SharedResources._c11f_ def_loc = null;
            // The locale passed to Setup is resolved from the circuit and its project.
            def_loc = SharedResources._f25ae_(ref_circ, Project);
            if(pl_obj != null)
                _f1b24_.Setup(pl_obj.GraphProps.text_box.PartsListSettings, ref_circ, Project, ProfessionalGetCircuitDKIDBList(ref_circ), def_loc);
            else
                _f1b24_.Setup(ref_circ.PartsListSettings, ref_circ, Project, ProfessionalGetCircuitDKIDBList(ref_circ), def_loc);
            // _f309_(ref_circ, true) runs after Setup so the control reflects the completed
            // settings.
            _f309_(ref_circ, true);
        }

        // --------------------------- open parts list settings ------------------------

        public bool _ca8_(FTCircuit._c100_ _f1b23_, PartsListCtrl._c205_ _f1b24_, FTCircuit ref_circ, FTComponent _f1b25_)
        {
            // Opens the dialog on the TabPages tab by default.
            return _ca8_(_f1b23_, _f1b24_, ref_circ, _f1b25_, EvviVan._ca8_._f1b31_.TabPages);
        }

        public bool _ca8_(FTCircuit._c100_ _f1b23_, PartsListCtrl._c205_ _f1b24_, FTCircuit ref_circ, FTComponent _f1b25_, EvviVan._ca8_._f1b31_ selected_tab)
        {
            try
            {
                // A null settings object or circuit skips the dialog and returns false.
                if (_f1b23_ != null && ref_circ != null)
                {
                    FTProject Project = this._f7d6_(ref_circ);
                    // The dialog fields are loaded from the settings. The radio pair
                    // _f1b60_/_f1b61_ mirrors _f20f5_, and _f1b65_ is checked exactly when _f1b2e_
                    // is null.
                    _ca8_ pl_props = new _ca8_(_f1b23_, ref_circ, _f1b25_, Project, _f1b24_, _f80d_, selected_tab);
                    pl_props.font_name = _f1b23_.font_name;
                    pl_props._fadf_ = _f1b23_._fadf_;
                    pl_props._fae0_ = _f1b23_._fae0_;
                    pl_props._fae1_ = _f1b23_._fae1_;
                    pl_props._f1b29_ = _f1b23_._f1b29_;
                    pl_props._f1b2a_ = _f1b23_._f1b2a_;
                    pl_props._f1b2b_ = _f1b23_._f1b2b_;
                    pl_props._f1b2c_ = _f1b23_.header_bg_color;
                    pl_props._f1b2d_ = _f1b23_._f1b2d_;
                    pl_props._f1b2e_ = _f1b23_._f1b2e_;
                    pl_props._f1b60_.Checked = _f1b23_._f20f5_;
                    pl_props._f1b61_.Checked = !_f1b23_._f20f5_;
                    pl_props._f1b62_.Checked = _f1b23_._f20f6_;
                    pl_props._f1b2f_ = _f1b23_._f1b2f_;
                    if (_f1b23_._f1b2e_ != null) pl_props._f1b64_.Lines = _f1b23_._f1b2e_;
                    pl_props._f1b65_.Checked = _f1b23_._f1b2e_ == null;
                    // Settings are written back only on OK; Cancel returns false and leaves them
                    // unchanged.
                    if (pl_props.ShowDialog(this) == DialogResult.OK)
                    {
                        ref_circ._f2174_ = true;
                        // A component edit records an undoable action; a circuit-level edit
                        // instead applies a language change from the dialog.
                        if (_f1b25_ != null)
                        {
                            ref_circ._f21d5_(true);
                            ref_circ._f220a_("~ActionEditPartsList", true);
                        }
                        else if (pl_props._f1b30_ != ref_circ._f1112_)
                        {
                            ref_circ._f1112_ = pl_props._f1b30_;
                            string dk_lang = ref_circ._f2141_(Project);
                            // A failed or cancelled language load returns false before any of the
                            // dialog's other values are copied back.
                            if (!_f1434_(dk_lang)) return false; // Load DK DB if necessary
                            ref_circ._f6e4_((List<GalriVia._c1eb_._c1f1_>)_f10e5_[dk_lang], dk_lang);
                        }
                        _f1b23_._f20b6_(); // Set font height proportional to circuit page height
                        // Three-way choice in which _f1b54_ wins over _f1b53_; when neither is
                        // checked, _ea2_ is used.
                        if (pl_props._f1b54_.Checked) _f1b23_._f20b3_ = FTCircuit._c100_._f20b2_._ea1_;
                        else if (pl_props._f1b53_.Checked) _f1b23_._f20b3_ = FTCircuit._c100_._f20b2_._ea0_;
                        else _f1b23_._f20b3_ = FTCircuit._c100_._f20b2_._ea2_;
                        // _f1b59_ selects mode _ea3_, which makes _f143f_ skip setup; otherwise
                        // the mode becomes ListSelectedAttribs.
                        if (pl_props._f1b59_.Checked) _f1b23_._f20ef_ = FTCircuit._c100_._f20ee_._ea3_;
                        else _f1b23_._f20ef_ = FTCircuit._c100_._f20ee_.ListSelectedAttribs;
                        _f1b23_.user_attribs_override_catalog_data = pl_props.user_attribs_override_catalog_data;
                        _f1b23_._f20b4_ = pl_props._f1b26_;
                        _f1b23_._f20b5_ = pl_props._f1b27_;
                        _f1b23_._f20f0_ = pl_props._f1b28_;
                        _f1b23_.font_name = pl_props.font_name;
                        _f1b23_._fadf_ = pl_props._fadf_;
                        _f1b23_._fae0_ = pl_props._fae0_;
                        _f1b23_._fae1_ = pl_props._fae1_;
                        _f1b23_._f1b29_ = pl_props._f1b29_;
                        _f1b23_._f1b2a_ = pl_props._f1b2a_;
                        _f1b23_._f1b2b_ = pl_props._f1b2b_;
                        _f1b23_.header_bg_color= pl_props._f1b2c_;
                        _f1b23_._f1b2d_ = pl_props._f1b2d_;
                        _f1b23_._f1b2e_ = pl_props._f1b2e_;
                        _f1b23_._f20f5_ = pl_props._f1b60_.Checked;
                        _f1b23_._f20f6_ = pl_props._f1b62_.Checked;
                        _f1b23_._f1b2f_ = pl_props._f1b2f_;
                        _f1b23_._f518_ = pl_props._f518_;
                        _f1b23_._f519_ = pl_props._f519_;
                        if (_f1b25_ != null)
                        {
                            // Design
                            _f1b25_.GraphProps.layer = pl_props.layer;

                            // The dialog holds absolute values; these turn them into relative
                            // changes. Example: rotation 90 against a current 45 gives drot 45,
                            // and _f0_ 2 against a current 1 gives zoom_x 2.
                            double drot = pl_props.rotation - _f1b25_.GraphProps.rotation;
                            double zoom_x = pl_props._f0_ / _f1b25_.GraphProps._f0_;
                            double zoom_y = pl_props._f1_ / _f1b25_.GraphProps._f1_;

                            FTComponent co = _f1b25_._f2a52_();
                            // The component is transformed only when the rotation or a zoom factor
                            // differs from the identity, and _f21d7_ runs before any change.
                            if (!FTCompare._f2c54_(drot, 0f) || !FTCompare._f2c54_(zoom_x, 1f) || !FTCompare._f2c54_(zoom_y, 1f))
                            {
                                ref_circ._f21d7_();
                                co.GraphProps.rotation += drot;
                                co.GraphProps._f0_ *= zoom_x;
                                co.GraphProps._f1_ *= zoom_y;
                                // Components with _f2a35_ entries use _f2a58_. Others are
                                // transformed about the centre of their box. Example: origin
                                // (10,20) with extent 40×30 gives a centre of (30,35).
                                if (co._f2a35_ != null && co._f2a35_.Count > 0)
                                    co._f2a58_(zoom_x, zoom_y, drot, ref_circ.Components);
                                else
                                {
                                    double origin_x = co.GraphProps.origin.X + co.GraphProps.extent.Width / 2;
                                    double origin_y = co.GraphProps.origin.Y + co.GraphProps.extent.Height / 2;
                                    co._f2a64_(zoom_x, zoom_y, drot, origin_x, origin_y, ref_circ.Components);
                                }
                                // _f2134_ is given the status-text delegate and the edited
                                // component.
                                ref_circ._f2134_(null, new SetStatusTextDelegate(_f1354_), _f1b25_);
                            }
                        }
                        // Reset partslist
                        _f309_(ref_circ, true);
                        _f121a_();
                        // True means the settings were applied; cancel, null input or an exception
                        // returns false.
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        // -------------------------------- save/export parts list data ------------------------------

        public void _ca7_(PartsListCtrl._c205_ _f1b24_, FTCircuit ref_circ)
        {
            // Without a list control or a circuit, nothing happens.
            if (_f1b24_ != null && ref_circ != null)
            {
                _c1eb_ imp = new _c1eb_(_f809_);
                _c163_ dlg = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(imp._f2cd8_), true);
                // The suggested file name is the circuit's base name with ".txt".
                dlg._f3134_.FileName = Path.GetFileNameWithoutExtension(ref_circ.file_name) + ".txt";
                dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
                dlg._f3134_.AddExtension = true;
                // The filter offers text and CSV files plus all files, with translated labels.
                dlg._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" +
                    GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                System.Windows.Forms.DialogResult result = dlg.ShowDialog(_f1b24_.Parent);
                // The chosen name is read before the dialog is disposed, and the list's parent
                // window is brought back to the front.
                string file_name = dlg._f3134_.FileName;
                dlg.Dispose();
                _f1b24_.Parent.BringToFront();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // A second dialog picks the encoding; the export runs only when both dialogs
                    // return OK, and it uses the separator settings from _f11e2_.
                    _ca7_ export_dlg = new _ca7_(_f11e2_);
                    if (export_dlg.ShowDialog(_f1b24_) == System.Windows.Forms.DialogResult.OK)
                        _f1b24_._f3a3b_(file_name, _f11e2_._f11b5_, _f11e2_._f11b6_, _f11e2_._f11b7_, false, export_dlg.encoding);
                }
                _f1b24_.Parent.BringToFront();
            }
        }

        // -------------------------------- Project tree window -------------------------------

        public void _f1440_(object sender, EventArgs e)
        {
            try
            {
                // The active project is used; without one the handler returns before _f10c1_.
                FTProject Project = _f10c0_;
                if (Project == null) return;
                FTTreeNode node = prj_wnd._f1884_;
                // With no selected node, or when _f3264_ is set on it, the project's root node is
                // used.
                if (node == null || node._f3264_)
                    node = Project._f32a9_;
                if (node != null)
                {
                    // _f142d_ supplies the circuit for the node; nothing opens when it returns
                    // null.
                    FTCircuit c = _f142d_(Project, node);
                    if (c != null) this.OpenCircuitProps(c, _cdf_._f82d_._e75_);
                }
            }
            catch { }
            // Runs after the dialog or after an exception, but not after the early return above.
            _f10c1_();
        }

        public void _f1441_(object sender, EventArgs e)
        {
            try
            {
                FTProject Project = _f10c0_;
                if (Project == null) return;
                FTTreeNode node = prj_wnd._f1884_;
                if (node == null || node._f3264_)
                    node = Project._f32a9_;
                if (node != null)
                {
                    FTCircuit c = _f142d_(Project, node);
                    if (c != null)
                    {
                        // Before the dialog opens, the circuit is set to time unit _ea6_ and
                        // parts-list mode _ea1_, and takes _f2131_ and _f1ddc_ from the node. With
                        // no active window, the _f31d_ call throws and the catch skips the dialog.
                        c._f2124_ = FTCircuit._f2123_._ea6_;
                        c.PartsListSettings._f20b3_ = FTCircuit._c100_._f20b2_._ea1_;
                        c._f2131_ = node._f2131_;
                        c._f1ddc_ = node._f1ddc_;
                        _f1202_._f31d_(_c17_._f29f_._e36_, true);
                        OpenCircuitProps(c, _cdf_._f82d_._e75_);
                    }
                }
            }
            catch { }
            _f10c1_();
        }

        // ---------------------- action previous components

        private void _f1442_(object sender, EventArgs e)
        {
            _c17_ cw = _f1202_;
            if (cw != null)
            {
                FTCircuit circuit = cw._f288_;
                if (circuit != null)
                {
                    try
                    {
                        // The dialog receives the active window's circuit and the value from
                        // _f13c5_.
                        _c79_ set_dlg = new _c79_(
                            circuit,
                            _f13c5_());
                        if (set_dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // On OK the circuit is updated with _f20a1_, flagged as changed, and
                            // all its views and window state are refreshed.
                            circuit._f20a1_();
                            circuit._f2174_ = true;
                            circuit.SetChangedFlag();
                            InvalidateAllViews(circuit, false);
                            _f1216_();
                            _f121a_();
                        }
                    }
                    catch { }
                }
            }
        }

        // --------------------------------- closing application --------------------------

        private void _f1443_(object sender, FormClosingEventArgs e)
        { // Clean up on exit
            // When _f10f3_ is set, only the quit flag is raised and closing proceeds without
            // saving or storing layout.
            if (_f10f3_)
            {
                _f10f2_ = true;
                return;
            }
            bool again;
            // A timer whose Tag is _c1da_ and for which _f13e8_ returns true restarts the scan
            // from the first timer; the loop ends after a full pass with no match or on an
            // exception.
            do
            {
                again = false;
                try
                {
                    foreach (System.Windows.Forms.Timer tmr in SimTimer)
                        if (tmr.Tag is GalriVia._c1d4_._c1da_ && _f13e8_(tmr))
                        {
                            again = true;
                            break;
                        }
                }
                catch { }
            } while (again);
            // A circuit is listed when it is flagged _f2174_, not _f2034_, not yet listed, and has
            // no project, no project tree, or a project without _f14ef_.
            ArrayList modified = new ArrayList();
            foreach (_c17_ cw in _f10b2_)
                if (cw._f288_._f2174_ && !cw._f288_._f2034_ && !modified.Contains(cw._f288_))
                {
                    FTProject Project = this._f7d6_(cw._f288_);
                    if (Project == null || Project._f32a9_ == null || !Project._f14ef_)
                        modified.Add(cw._f288_);
                }

            bool save_op = true;
            // _f1424_ receives all projects and the modified circuits; a false result cancels
            // closing.
            if (!_f1424_(Projects.ToArray(), modified)) save_op = false;
            if (!save_op)
            {
                e.Cancel = true;
                return; // save operation canceled
            }

            // Set up application quit flag
            _f10f2_ = true;
            if (_f806_ != null)
            { // Clean up hog memory DK caches
                _f806_._f7c0_();
                _f806_._f7d1_();
            }
            try
            { // Clipboard: kill temporary files
                GalriVia.SharedResources._f250e_();
                _f164e_();
            }
            catch { }
            // _f16ae_ and _f16a9_ run for each open project before the layout is stored.
            foreach (FTProject Project in Projects)
            {
                _f16ae_(Project);
                _f16a9_(Project.file_name);
            }
            if (_f11f4_ != null)
            { // Store window positions
                _f11f4_._f11f1_.Clear();
                // Only projects with a non-empty file name and a tree are remembered for
                // reopening.
                foreach (FTProject Project in Projects)
                    if (Project.file_name != null && Project.file_name.Length > 0 && Project._f32a9_ != null)
                        _f11f4_._f11f1_.Add(Project.file_name);
                _f11f4_._f11f0_ = new List<WindowLayout._s7_>(_f10b2_.Count);
                WindowLayout._s7_ s;
                WindowLayout._s7_ mw = default(WindowLayout._s7_);

                // Each child window gets an entry; the active child is appended a second time at
                // the end, so it is both in its place and last.
                foreach (_c17_ ctrl in _f10b2_)
                {
                    if(ctrl._f288_ != null) _f16a9_(ctrl._f288_.file_name);
                    s = default(WindowLayout._s7_);
                    // A non-empty _f2b3_ is stored with _f2b2_ in place of the circuit's file
                    // name.
                    if (!string.IsNullOrEmpty(ctrl._f2b3_))
                    {
                        s.file = ctrl._f2b3_;
                        s._f11ec_ = ctrl._f2b2_;
                    }
                    else s.file = ctrl._f288_.file_name;
                    s.position = ctrl.Location;
                    s.size = ctrl.Size;
                    s._ff87_ = (ctrl.WindowState == FormWindowState.Maximized);
                    s._f11ed_ = (ctrl.WindowState == FormWindowState.Minimized);
                    // Zoom is stored as a rounded percentage. Example: _f28d_ 1.254 gives 125.
                    s.zoom = (int)Math.Round((ctrl._f28d_() * 100));
                    // The scroll offsets are stored negated.
                    s._f11ee_ = -ctrl._f2fb_.X;
                    s._f11ef_ = -ctrl._f2fb_.Y;
                    if (ctrl == ActiveMdiChild) mw = s;
                    _f11f4_._f11f0_.Add(s);
                }
                if (mw.file != null && mw.file.Length > 0) _f11f4_._f11f0_.Add(mw);
                _f11f4_.Save(_c86_.RegKeyWindowLayout);
            }
            // Toolbars are sorted with _c91_, then given column and row numbers. A new row starts
            // when a toolbar's Y exceeds the previous one by more than MaxLRUItems. Otherwise the
            // column increases, so the first toolbar gets column 2, row 1, because co starts at 1
            // and is incremented.
            IComparer myComparer = new _c91_();
            Array.Sort(_f10f6_, myComparer);
            int co = 1, ro = 1;
            Point lp = _f10f6_[0].Location;
            int lly = lp.Y;
            foreach (ToolStrip ts in _f10f6_)
            {
                if (ts.Location.Y > lly + MaxLRUItems)
                {
                    co = 1;
                    ro++;
                }
                else co++;
                lly = ts.Location.Y;
                // Each known toolbar's column and row are written to its own pair of fields in
                // _f11e2_.
                if (ts == _f16fa_) { _f11e2_._f11b9_ = co; _f11e2_._f11ba_ = ro; }
                if (ts == _f1725_) { _f11e2_._f11bb_ = co; _f11e2_._f11bc_ = ro; }
                if (ts == _f1726_) { _f11e2_._f11bd_ = co; _f11e2_._f11be_ = ro; }
                if (ts == _f1727_) { _f11e2_._f11bf_ = co; _f11e2_._f11c0_ = ro; }
                if (ts == _f173a_) { _f11e2_._f11c1_ = co; _f11e2_._f11c2_ = ro; }
                if (ts == _f173c_) { _f11e2_._f11c9_ = co; _f11e2_._f11ca_ = ro; }
                if (ts == _f1770_) { _f11e2_._f11c5_ = co; _f11e2_._f11c6_ = ro; }
                if (ts == _f17a8_) { _f11e2_._f11c7_ = co; _f11e2_._f11c8_ = ro; }
                if (ts == _f176d_) { _f11e2_._f11c3_ = co; _f11e2_._f11c4_ = ro; }
                if (ts == _f1723_) { _f11e2_._f11cb_ = co; _f11e2_._f11cc_ = ro; }
            }
            // _c1a1_ is disposed before the registry settings are saved.
            _c1a1_.Dispose();
            _f16b0_(); // Save registry settings
        }

        // -------------------------------- schematic -----------------------------------

        private void _f1444_(object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                try
                {
                    FTCircuit circ = _f1202_._f288_;
                    // Opens the parts-list settings dialog for the active window's circuit and its
                    // list control _f2ec_, on tab _e75_ with no component.
                    if (circ != null && _f1202_._f2ec_ != null)
                        this._ca8_(circ.PartsListSettings, _f1202_._f2ec_, circ, null, EvviVan._ca8_._f1b31_._e75_);
                }
                catch { }
            }
        }

        // -------------------------------- component properties - execute from toolbar ------------

        private void _f1445_(object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                try
                {
                    // parts list / properties
                    FTCircuit circuit = _f1202_._f288_;
                    if (circuit != null)
                    {
                        // The time unit is remembered so the window's _f31d_ runs only when the
                        // dialog changed it: _e36_ for _ea6_, _e37_ otherwise.
                        FTCircuit._f2123_ time_unit = circuit._f2124_;
                        OpenCircuitProps(circuit, _cdf_._f82d_._e77_);
                        if (circuit._f2124_ != time_unit) _f1202_._f31d_((circuit._f2124_ == FTCircuit._f2123_._ea6_)
                            ? _c17_._f29f_._e36_ : _c17_._f29f_._e37_, true);
                    }
                }
                catch { }
            }
            else if (ActiveMdiChild == prj_wnd)
            {
                try
                {
                    // project tree parts list / properties
                    FTCircuit circuit = prj_wnd._f1885_;
                    if (circuit != null) OpenCircuitProps(circuit, _cdf_._f82d_._e75_);
                }
                catch { }
            }
        }

        // ------------------- component catalog dialog ----------------------

        private void _f1446_(object sender, EventArgs e)
        {
            try
            {
                // Opens the node dialog for the current project's root node, provided a project
                // and its tree exist.
                if (_f10c0_ != null && _f10c0_._f32a9_ != null)
                    _f1433_(_f10c0_, _f10c0_._f32a9_);
            }
            catch { }
        }

        // ------------- Maps the view's ViewingProperties to the client's ViewingProperties --------

        public void _f1447_(bool force_repaint)
        {
            try
            {
                if (_f10dd_ != null)
                {
                    // force_repaint sets _f185f_ before the invalidate; without it, only
                    // Invalidate is called.
                    if (force_repaint) _f10dd_._f185f_ = true;
                    _f10dd_.Invalidate();
                }
            }
            catch { }
        }

        /// <summary>
        /// Invalidates the view without forcing a repaint.
        /// </summary>
        public void _f1447_()
        {
            _f1447_(false);
        }
    }
}
