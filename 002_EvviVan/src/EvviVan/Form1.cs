/*
 * Covers several jobs of the main window: exporting a circuit or project to TIFF and PDF when
 * registry keys ask for it, listing the open circuits and projects, copying a drawing frame into
 * circuits that share it, save handlers, reloading circuits whose files changed on disk, opening
 * circuit windows, waiting on license queries, and loading a circuit from a file. The loader
 * _f13db_ is the hub: the reload check and _f13d1_ both call it and then swap the old circuit for
 * the new one in its windows and project. Open circuit windows are kept in _f10b2_ and loaded
 * projects in Projects, and most methods walk both lists. The flag _f59_ keeps the reload check
 * from running nested, and the two password callbacks move to the UI thread through Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Media;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;
using BitMiracle.LibTiff.Classic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GalriVia;
namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        // Highest file version this program reads (the writer's root element goes up to 5);
        // a newer file is reported as such.
        private const int _f10ae_ = 5;

        // Default export resolution in dpi (the export dialog's default).
        internal static int _f125f_ = 300;

        /// <summary>
        /// Exports the circuit, or the whole project, to a TIFF and then to a PDF beside its file,
        /// each only when its own subkey under the custom options key exists. With no circuit
        /// given, the project's first circuit is used as the base page. Each pass has its own try
        /// block, so a failure in the TIFF pass still lets the PDF pass run, and any error inside a
        /// pass silently ends that pass.
        /// </summary>
        private void AutoSaveTiff(FTCircuit circ, FTProject prj)
        {
            // A foreach that breaks at once takes the first element of the circuit collection; an
            // empty project leaves circ null.
            if (circ == null && prj != null && prj._f32a9_ != null)
            {
                foreach (FTCircuit first in prj._f32a9_)
                {
                    circ = first;
                    break;
                }
            }

            // The TIFF pass may set prj to null when SaveProject is off, so the caller's project
            // is kept here and restored before the PDF pass reads its own setting.
            FTProject orig_prj = prj;
            RegistryKey key = _c1af_.OpenSubKey(
                Path.Combine(RegKeyCustomOptions, "AutoSaveTiff"));
            if (key != null)
            {
                try
                {
                    int resolution = _f125f_;
                    // The registry value must be stored as an integer: the cast throws for a
                    // string value, and the catch below then skips the whole TIFF export.
                    resolution = (int)key.GetValue("Resolution", resolution);
                    // Resolution is clamped to 50..600 dpi, so a stored 1200 becomes 600 and a
                    // stored 20 becomes 50.
                    if (resolution < 50)
                        resolution = 50;
                    if (resolution > 600)
                        resolution = 600;
                    bool monochrome = false;
                    // Monochrome and SaveProject are stored as strings and parsed with bool.Parse,
                    // so only true or false in any letter case is accepted; any other text throws
                    // and aborts this pass.
                    monochrome = bool.Parse((string)key.GetValue("Monochrome",
                        monochrome.ToString()));
                    bool save_project = false;
                    save_project = bool.Parse((string)key.GetValue("SaveProject",
                        save_project.ToString()));
                    // Clearing the project makes the target name and the export below fall back to
                    // the single circuit.
                    if (!save_project)
                        prj = null;

                    if (circ != null || prj != null)
                    {
                        // The output path is the project or circuit file name with its extension
                        // replaced, so a circuit c:\work\plant.circ gives c:\work\plant.tif.
                        string target = Path.ChangeExtension(
                            prj != null ? prj.file_name : circ.file_name, ".tif");
                        // The same option set is used to measure the extent here and is passed to
                        // _f1569_ for drawing, so the measured area and the rendered content share
                        // one configuration.
                        FTComponent.ComponentGraphics._c12c_._c12f_ options =
                            new FTComponent.ComponentGraphics._c12c_._c12f_(
                                true, true, true, true, true, true, true);
                        options._f289c_ = true;
                        options._f2891_ = true;
                        options._f28a1_ = circ._f2024_;
                        RectangleD extent = circ.GetRealExtent(options);
                        // Inflate adds 4 units on every side, so an extent of 200 x 100 becomes
                        // 208 x 108 before being truncated to whole numbers for the form.
                        extent.Inflate(4.0, 4.0);

                        // The export form carries all export settings into _f1569_; no project is
                        // handed to it at construction in the TIFF pass.
                        ExportCircuitForm export = new ExportCircuitForm(null, (int)extent.Width,
                            (int)extent.Height, circ, -1L, null, false);
                        export.res = resolution;
                        // Monochrome selects a 1-bit colour depth, otherwise 24-bit.
                        export.colorDepth = monochrome ? 1 : 24;
                        export.format = "TIF";
                        export.aspect = true;
                        // UpdateSizes is called only after resolution, depth, format and aspect
                        // are assigned, so it works from their final values.
                        export.UpdateSizes();

                        // For a project export, every circuit of the project is queued in
                        // print_collection with no component, replacing any list left there
                        // earlier; the list is presized to the circuit count.
                        if (save_project && prj != null)
                        {
                            export.prj = prj;
                            export.ExportProject = true;
                            prj.print_collection = new List<FTCircuit._cef_>(
                                prj._f32a9_.AllCircuits.Count);
                            foreach (FTCircuit page in prj._f32a9_)
                            {
                                FTComponent no_component = null;
                                prj.print_collection.Add(
                                    new FTCircuit._cef_(page, no_component));
                            }
                        }
                        // _f1569_ performs the rendering and writes the file to target.
                        _f1569_(circ, options, extent, prj, export, target);
                    }
                }
                catch { }
            }

            // Restores the caller's project, which the TIFF pass may have cleared.
            prj = orig_prj;
            // The PDF pass mirrors the TIFF pass except that it has no monochrome setting and
            // hands the project and a true flag to the export form at construction.
            key = _c1af_.OpenSubKey(
                Path.Combine(RegKeyCustomOptions, "AutoSavePdf"));
            if (key != null)
            {
                try
                {
                    int resolution = _f125f_;
                    resolution = (int)key.GetValue("Resolution", resolution);
                    if (resolution < 50)
                        resolution = 50;
                    if (resolution > 600)
                        resolution = 600;
                    bool save_project = false;
                    save_project = bool.Parse((string)key.GetValue("SaveProject",
                        save_project.ToString()));
                    if (!save_project)
                        prj = null;

                    if (circ != null || prj != null)
                    {
                        string target = Path.ChangeExtension(
                            prj != null ? prj.file_name : circ.file_name, ".pdf");
                        FTComponent.ComponentGraphics._c12c_._c12f_ options =
                            new FTComponent.ComponentGraphics._c12c_._c12f_(
                                true, true, true, true, true, true, true);
                        options._f289c_ = true;
                        options._f2891_ = true;
                        options._f28a1_ = circ._f2024_;
                        RectangleD extent = circ.GetRealExtent(options);
                        extent.Inflate(4.0, 4.0);

                        ExportCircuitForm export = new ExportCircuitForm(null, (int)extent.Width,
                            (int)extent.Height, circ, -1L, prj, true);
                        export.res = resolution;
                        export.format = "PDF";
                        export.aspect = true;
                        export.UpdateSizes();

                        if (save_project && prj != null)
                        {
                            export.prj = prj;
                            export.ExportProject = true;
                            prj.print_collection = new List<FTCircuit._cef_>(
                                prj._f32a9_.AllCircuits.Count);
                            foreach (FTCircuit page in prj._f32a9_)
                            {
                                FTComponent no_component = null;
                                prj.print_collection.Add(
                                    new FTCircuit._cef_(page, no_component));
                            }
                        }
                        _f1569_(circ, options, extent, prj, export, target);
                        // After the PDF is written, the shared PDF handle, its page reference list
                        // and the flag _f2528_ are cleared, so later code finds them reset.
                        SharedResources.PDF = IntPtr.Zero;
                        SharedResources.PDFObjectRefPages = null;
                        SharedResources._f2528_ = false;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Collects each distinct circuit that is open in a window or belongs to a loaded project,
        /// window circuits first. Project circuits flagged _f2020_ are skipped, while window
        /// circuits are added whatever that flag holds. Contains keeps each circuit once, so the
        /// cost grows with the square of the count; an exception returns whatever was gathered so
        /// far.
        /// </summary>
        public List<FTCircuit> _f13c4_()
        {
            List<FTCircuit> circuits = new List<FTCircuit>();
            try
            {
                foreach (_c17_ form in _f10b2_)
                    if (form._f288_ != null && !circuits.Contains(form._f288_))
                        circuits.Add(form._f288_);

                foreach (FTProject prj in Projects)
                    if (prj != null && prj._f32a9_ != null)
                        foreach (FTCircuit circ in prj._f32a9_)
                            if (circ != null && !circ._f2020_ && !circuits.Contains(circ))
                                circuits.Add(circ);
            }
            catch { }
            return circuits;
        }

        /// <summary>
        /// Returns the loaded projects plus, when some open window shows a circuit that no project
        /// owns (_f7d6_ returns null), one extra project on a fresh tree node holding all such
        /// circuits. The extra project is created on the first orphan only, so with no orphans the
        /// result equals Projects. It goes into the returned list only, not into Projects.
        /// </summary>
        public List<FTProject> _f13c5_()
        {
            List<FTProject> prjs = new List<FTProject>();
            foreach (FTProject prj in Projects)
                prjs.Add(prj);

            try
            {
                FTProject prj2 = null;
                foreach (_c17_ form in _f10b2_)
                    if (form._f288_ != null && _f7d6_(form._f288_) == null)
                    {
                        if (prj2 == null)
                        {
                            prj2 = new FTProject(new FTTreeNode(null));
                            prjs.Add(prj2);
                        }
                        prj2._f32a2_(form._f288_);
                    }
            }
            catch { }
            return prjs;
        }

        /// <summary>
        /// Walks up the tree while the node's circuit data has _f25f3_ set and a parent exists,
        /// returning the first node without a parent or without the flag. For A (flag off) above B
        /// (flag on) above C (flag on), starting at C returns A. Null input or an exception gives
        /// null.
        /// </summary>
        private FTTreeNode _f13c6_(FTTreeNode node)
        {
            try
            {
                if (node == null)
                    return null;
                if (node.Parent == null || !node._f2125_._f25f3_)
                    return node;

                if (node.Parent != null)
                    return _f13c6_(node.Parent);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Finds each other circuit whose drawing frame file matches f_circ's file and, after the
        /// user confirms in a dialog, copies f_circ's frame components and page division into them.
        /// Returns true when at least one circuit was updated. The circuit whose ID equals
        /// skip_circ_id is left out, and an exception returns the result reached so far.
        /// </summary>
        private bool _f13c7_(FTCircuit f_circ, long skip_circ_id)
        {
            bool ret = false;

            try
            {
                // The list is presized to the window count and handed to the dialog as is.
                System.Collections.ArrayList affected =
                    new System.Collections.ArrayList(_f10b2_.Count);

                // Window circuits match when their frame file name equals f_circ's file name,
                // compared without regard to case.
                foreach (_c17_ form in _f10b2_)
                    if (form._f288_ != null && !affected.Contains(form._f288_)
                        && form._f288_._f2125_ != null
                        && form._f288_._f2125_.file_name != null
                        && string.Compare(f_circ.file_name,
                            form._f288_._f2125_.file_name, true) == 0
                        && form._f288_.ID != skip_circ_id)
                        affected.Add(form._f288_);

                // A project circuit whose frame data has _f25f3_ set takes its frame file name
                // from the nearest tree ancestor without that flag, found by _f13c6_; any other
                // circuit uses its own frame file name.
                foreach (FTProject prj in Projects)
                    if (prj != null && prj._f32a9_ != null)
                        foreach (FTCircuit circ in prj._f32a9_)
                            if (circ != null && !affected.Contains(circ)
                                && circ._f2125_ != null)
                            {
                                string file_name = circ._f2125_.file_name;
                                if (circ._f2125_._f25f3_)
                                {
                                    FTTreeNode node = prj._f32a9_._f18f9_(circ);
                                    if (node != null)
                                    {
                                        node = _f13c6_(node);
                                        file_name = node._f2125_.file_name;
                                    }
                                }
                                if (file_name != null
                                    && string.Compare(f_circ.file_name,
                                        file_name, true) == 0
                                    && circ.ID != skip_circ_id)
                                    affected.Add(circ);
                            }

                if (affected.Count > 0)
                {
                    _c4_ dlg = new _c4_(affected, "~TitleUpdateDrawingFrame",
                        "~MessageDrawingFrameAffectsCircuits", "~ButtonUpdateSelected",
                        "~ButtonUpdateNone");
                    DialogResult res = dlg.ShowDialog(this);
                    // Only an OK result applies the update, and each circuit in the list is then
                    // changed.
                    if (res == DialogResult.OK)
                    {
                        foreach (FTCircuit circ in affected)
                        {
                            // The returned rectangle's top-left is negated and used as the offset
                            // for the copied page division, so a rectangle starting at (10, 5)
                            // moves the division by (-10, -5).
                            RectangleD del_area =
                                circ.SetDrawingFrameComponents(
                                    f_circ.Components, f_circ._f2125_._f25f2_);
                            circ._f218a_(f_circ.Components);
                            // The page division is copied only when f_circ has one that differs
                            // from a default PageDivisionData and the target circuit's division
                            // kind is _ea9_.
                            if (f_circ._f2126_ != null
                                && !FTCompare._f2fd7_(f_circ._f2126_, new PageDivisionData())
                                && circ._f2126_._f25e4_ == PageDivisionData._f25e3_._ea9_)
                                circ._f218b_(f_circ._f2126_,
                                    -del_area.Left, -del_area.Top);

                            // Setting _f2174_ makes a later reload check of the active window
                            // prompt for this circuit, since that check tests the flag when
                            // check_all is false.
                            circ.SetChangedFlag();
                            circ._f2174_ = true;

                            InvalidateAllViews(circ, false);
                            ret = true;
                        }
                    }
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Save handler for the active window: a circuit inside a project with _f14ef_ set that
        /// contains it is routed to SaveProjectList, while any other circuit is saved alone by
        /// _f13bc_. Errors are swallowed.
        /// </summary>
        private void _f13c9_(object sender, EventArgs e)
        {
            // save
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                try
                {
                    if (_f7d6_(_f1202_._f288_) is FTProject prj && prj._f32a9_ != null
                        && prj._f14ef_ && prj._f32a9_._f20b8_(_f1202_._f288_))
                        SaveProjectList(sender, e);
                    else
                        _f13bc_(_f1202_._f288_);
                }
                catch { }
            }
        }

        /// <summary>
        /// Save-as handler; it passes the active window's circuit to _f13b8_ and swallows errors.
        /// </summary>
        private void _f13ca_(object sender, EventArgs e)
        {
            // save as
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                try
                {
                    _f13b8_(_f1202_._f288_);
                }
                catch { }
            }
        }

        private void _f977_(object sender, EventArgs e)
        {
            // select all
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                try
                {
                    _f1202_._f3fd_();
                }
                catch { }

                // Views are redrawn and files are checked even when selecting throws.
                _f1202_.InvalidateAllViews(false);
                _f121a_();
            }
        }

        /// <summary>
        /// Handler that runs the check _f121a_ and nothing else.
        /// </summary>
        private void _f13cb_(object sender, EventArgs e)
        {
            // check all
            _f121a_();
        }

        /// <summary>
        /// Compares the disk time of each relevant circuit with the times it remembers and, after
        /// asking, reloads changed files into new circuits that replace the old ones in their
        /// windows and project. With check_all false only the active window's circuit is examined.
        /// Projects touched by a reload are appended once to changed_projects, which must not be
        /// null. Returns true when at least one circuit was reloaded.
        /// </summary>
        private bool _f13cc_(bool check_all, List<FTProject> changed_projects)
        {
            bool reload = false;
            // _f59_ blocks reentry: the message boxes below pump window messages, so a nested call
            // made while a check is running returns false at once.
            if (_f59_)
                return false;
            _f59_ = true;
            try
            {
                // Maps each circuit to the windows that show it; a null entry stands for a circuit
                // that comes from a project with no window.
                Dictionary<FTCircuit, List<_c17_>> circs =
                    new Dictionary<FTCircuit, List<_c17_>>();

                // A window counts only when _f2fe_ returns true and its circuit is not owned by a
                // project with _f14ef_ set; such projects are excluded here and in the project
                // loop below.
                foreach (_c17_ cf in _f10b2_)
                    if (check_all || cf._f288_ == _f1202_._f288_)
                        if (cf._f2fe_() && cf._f288_ != null)
                        {
                            FTProject prj = _f7d6_(cf._f288_);
                            if (prj == null || !prj._f14ef_)
                                if (circs.ContainsKey(cf._f288_))
                                    circs[cf._f288_].Add(cf);
                                else
                                    circs.Add(cf._f288_,
                                        new List<_c17_>(new _c17_[] { cf }));
                        }
                // Project circuits count only when their kind is Circuit; new List(new _c17_[1])
                // creates a list holding one null entry.
                foreach (FTProject prj in Projects)
                    if (prj != null && prj._f32a9_ != null && !prj._f14ef_)
                        foreach (FTCircuit circ in prj._f32a9_)
                            if (check_all || circ == _f1202_._f288_)
                                if (circ._f2124_ == FTCircuit._f2123_.Circuit)
                                    if (circs.ContainsKey(circ))
                                        circs[circ].Add(null);
                                    else
                                        circs.Add(circ, new List<_c17_>(new _c17_[1]));

                bool skip_all_error_messages = false;
                foreach (FTCircuit circ in circs.Keys)
                {
                    try
                    {
                        bool exists = false;
                        // A circuit qualifies only with a file name, a stored time _f2114_ above
                        // zero and an existing file, so a circuit whose _f2114_ is zero is never
                        // checked.
                        if (circ.file_name != null
                            && circ._f2114_ > 0
                            && File.Exists(circ.file_name))
                            exists = true;

                        if (exists)
                        {
                            _f16ac_(circ.file_name, false);
                            DateTime fi_ti = File.GetLastWriteTimeUtc(circ.file_name);
                            // The write time becomes a Windows file time (100-nanosecond ticks
                            // since 1601 UTC) so it compares directly with the stored long values.
                            long file_time = fi_ti.ToFileTime();

                            // A prompt is raised when checking only the active circuit with
                            // _f2174_ set, or when the disk time differs from both _f2114_ and
                            // _f2115_; && binds tighter than ||, so the first pair forms one
                            // condition. Answering No stores the disk time in _f2115_, so that
                            // same change is not reported again while a later one still is.
                            if (!check_all && circ._f2174_
                                || file_time != circ._f2114_ && file_time !=
                                    circ._f2115_)
                            {
                                // dres starts as No, so after Cancel every further changed file
                                // takes the No branch, recording its time without asking.
                                DialogResult dres = DialogResult.No;
                                if (!skip_all_error_messages)
                                    if (_f11e2_._f1124_)
                                        dres = DialogResult.Yes;
                                    else
                                        dres = MessageBox.Show(this,
                                            SharedResources.TransProg(
                                                !check_all ?
                                                "~QuestionRecoverLastFileVersion"
                                                : "~QuestionReloadChangedFile")
                                            + "\n\n" + circ.description + " ("
                                            + circ.file_name + ")", "FluidSIM",
                                            MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Question);

                                if (dres == DialogResult.Yes)
                                {
                                    List<_s8_> services = null;
                                    // The loader's circuit replaces the old one only when it is
                                    // not null; otherwise the old circuit and its windows stay
                                    // unchanged.
                                    FTCircuit n_circ = _f13db_(
                                        ref circ.file_name, out services);
                                    if (n_circ != null)
                                    {
                                        circ._f21d5_();
                                        circ._f220a_("~ActionReloadFile", false);
                                        n_circ._f2156_(circ);
                                        reload = true;
                                        n_circ._f2174_ = false;
                                        // Each window that showed the old circuit now points at
                                        // the new one; the null entries for project-only circuits
                                        // are skipped.
                                        foreach (_c17_ cf in circs[circ])
                                            if (cf != null)
                                                cf._f288_ = n_circ;

                                        FTProject prj = _f7d6_(circ);
                                        if (prj != null)
                                        {
                                            // The owning project swaps the old circuit for the new
                                            // one through _f10ea_ and is recorded once in
                                            // changed_projects.
                                            prj._f10ea_(circ, n_circ, null, this._f809_);
                                            if (!changed_projects.Contains(prj))
                                                changed_projects.Add(prj);
                                        }

                                        // Service entries found in the file are inserted through
                                        // the first window showing the circuit; a project-only
                                        // circuit has a null first entry and gets no insertion. A
                                        // true result from _f14e2_ shows the insert-limit message.
                                        if (services != null && services.Count > 0
                                            && circs[circ].Count > 0)
                                        {
                                            _c17_ first_form = circs[circ][0];
                                            if (first_form != null
                                                && _f14e2_(services, first_form, false, true))
                                                ShowInsertCountLimitedMessage();
                                        }
                                        InvalidateAllViews(n_circ, false);
                                    }
                                }
                                else if (dres == DialogResult.No)
                                {
                                    // Remembers this disk time and sets _f2174_, so a check of the
                                    // active window prompts again for this circuit.
                                    circ._f2115_ = file_time;
                                    circ._f2174_ = true;
                                }
                                else if (dres == DialogResult.Cancel)
                                    skip_all_error_messages = true;
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // Reached on every path because all errors are caught above, so the guard is never
            // left set.
            _f59_ = false;
            return reload;
        }

        /// <summary>
        /// Closes each window whose circuit file name equals file_name ignoring case, then calls
        /// _f16a9_ on that name; the result is true only when _f1209_ then returns null. An
        /// exception stops the closing loop but still runs _f16a9_.
        /// </summary>
        public bool _f13d0_(string file_name)
        {
            // Close circuits with same filename
            try
            {
                _c17_[] forms = _f1209_(file_name);
                if (forms != null && forms.Length > 0)
                {
                    foreach (_c17_ form in forms)
                        if (form._f288_.file_name.ToUpperInvariant() ==
                            file_name.ToUpperInvariant())
                            form.Close();
                }
            }
            catch { }

            _f16a9_(file_name);
            return _f1209_(file_name) == null;
        }

        /// <summary>
        /// Same as the overload above, except that the window showing the circuit except is kept
        /// open.
        /// </summary>
        public bool _f13d0_(string file_name, FTCircuit except)
        {
            // Close circuits with same filename
            try
            {
                _c17_[] forms = _f1209_(file_name);
                if (forms != null && forms.Length > 0)
                {
                    foreach (_c17_ form in forms)
                        if (form._f288_ != except
                            && form._f288_.file_name.ToUpperInvariant() ==
                            file_name.ToUpperInvariant())
                            form.Close();
                }
            }
            catch { }
            _f16a9_(file_name);
            return _f1209_(file_name) == null;
        }

        /// <summary>
        /// Returns o_circ unchanged unless _f211a_ is set; then the circuit is read again from its
        /// file, swapped into its project by _f10ea_, and the project window is refreshed through
        /// _f13ec_. Null results when no project owns the circuit, loading fails, or _f10ea_
        /// returns false.
        /// </summary>
        private FTCircuit _f13d1_(FTCircuit o_circ)
        {
            if (o_circ._f211a_)
            {
                FTProject prj = _f7d6_(o_circ);
                if (prj == null)
                    return null;

                List<_s8_> services = null;
                FTCircuit n_circ = _f13db_(ref o_circ.file_name, out services);

                if (n_circ == null
                    || !prj._f10ea_(o_circ, n_circ, null, _f809_))
                    return null;
                o_circ = n_circ;
                prj_wnd._f13ec_(prj);
                return o_circ;
            }
            return o_circ;
        }

        /// <summary>
        /// Opens or raises a window for o_circ with the given view id and returns it. A circuit
        /// flagged _f211a_ is first loaded through _f13d1_; on failure a warning naming the file is
        /// shown when show_messages is set and null is returned. An existing window with the same
        /// circuit and view id is reused; otherwise a window is created only when the circuit
        /// belongs to a loaded project, so any other circuit yields null.
        /// </summary>
        public _c17_ _f13d2_(FTCircuit o_circ, long view_id, bool show_messages)
        {
            try
            {
                string orig_file_name = o_circ.file_name;
                if (o_circ._f211a_)
                    if ((o_circ = _f13d1_(o_circ)) == null)
                    {
                        if (show_messages)
                        {
                            string msg = SharedResources.TransProg(
                                "~MessageFileNotFound");
                            // When the file version read by _c1eb_._f3845_ is above the highest
                            // readable version _f10ae_, the message says the file comes from a
                            // newer version instead.
                            if (_c1eb_._f3845_(orig_file_name) > _f10ae_)
                                msg = SharedResources.TransProg(
                                    "~MessageFileIsFromNewerVersion");

                            try
                            {
                                // Breaks the message after its second sentence: pos ends at the
                                // second ". " and the text is split there, dropping the space, so
                                // "A. B. C." becomes "A. B." and "C." on a new line. With fewer
                                // than two matches pos is -1 and the text stays whole.
                                int pos = 0;
                                for (int ii = 0; ii < 2; ii++)
                                    pos = msg.IndexOf(". ", pos + 1);
                                if (pos > 0)
                                    msg = msg.Substring(0, pos + 1)
                                        + Environment.NewLine + msg.Substring(pos + 2);
                            }
                            catch { }

                            MessageBox.Show(orig_file_name + "\n"
                                + msg, "FluidSIM", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        return null;
                    }

                bool found = false;
                _c17_ frm = null;

                try
                {
                    // Every window with the same circuit and view id is raised; the last one found
                    // is returned.
                    foreach (_c17_ form in _f10b2_)
                        if (form._f288_ == o_circ && form._f2a7_ == view_id)
                        {
                            frm = form;
                            form.BringToFront();
                            found = true;
                        }

                    if (found)
                        return frm;


                    foreach (FTProject prj in Projects)
                        if (prj._f32a9_ != null)
                            foreach (FTCircuit circ in prj._f32a9_)
                                if (circ == o_circ)
                                {
                                    // A window whose _f288_ ends up null is not registered, and
                                    // the search goes on to the next circuit.
                                    frm = new _c17_(this, circ);
                                    if (frm._f288_ != null)
                                    {
                                        // The window is added to _f10b2_ before it is shown, so
                                        // any walk of the window list from here on includes it.
                                        _f10b2_.Add(frm);

                                        frm._f2f7_();
                                        frm._f30b_();
                                        FTCircuit._f2123_ lft =
                                            frm._f288_._f2124_;

                                        // A maximized active window is restored first and the new
                                        // window is maximized after Show, so the maximized state
                                        // moves to the new window.
                                        if (_f1202_ != null && _f1202_.WindowState ==
                                            FormWindowState.Maximized)
                                        {
                                            _f1202_.WindowState = FormWindowState.Normal;
                                            frm.Show();
                                            frm.WindowState = FormWindowState.Maximized;
                                        }
                                        else
                                            frm.Show();

                                        // The circuit kind is read before Show; for kind _ea6_ the
                                        // window is switched by _f31d_ to mode _e36_.
                                        if (lft == FTCircuit._f2123_._ea6_)
                                            frm._f31d_(_c17_._f29f_._e36_, false);
                                        _f121a_();
                                        // At most one of the unsupported, read-only or _f2035_
                                        // notices is shown, in that order of priority. _f2035_ is
                                        // cleared after its message, so that notice appears once,
                                        // while the other two repeat on each opening.
                                        if (frm._f288_._f2036_ && show_messages != false)
                                            MessageBox.Show(o_circ.file_name + "\n" +
                                                SharedResources.TransProg(
                                                    "~MessageFileContainsUnsupportedComponents"
                                                ),
                                                "FluidSIM", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                        else if (frm._f288_._f2034_ &&
                                            show_messages != false)
                                            MessageBox.Show(o_circ.file_name + "\n" +
                                                SharedResources.TransProg(
                                                    "~MessageFileIsReadOnly"
                                                ),
                                                "FluidSIM", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                        else if (frm._f288_._f2035_)
                                        {
                                            if (show_messages)
                                            {
                                                frm._f288_._f2035_ = false;
                                                MessageBox.Show(orig_file_name + "\n" +
                                                    SharedResources.TransProg(
                                                        "~MessageFileIsFromProfessionalVersion"
                                                    ),
                                                    "FluidSIM", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                            }
                                        }

                                        // This notice is independent of the chain above and can
                                        // appear in addition; clearing _f2032_ makes it appear
                                        // once.
                                        if (frm._f288_._f2032_)
                                        {
                                            if (show_messages)
                                            {
                                                frm._f288_._f2032_ = false;
                                                MessageBox.Show(orig_file_name + "\n" +
                                                    SharedResources.TransProg(
                                                        "~MessageFileIsNotFromFluidSIMNoSimulation"
                                                    ),
                                                    "FluidSIM", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                            }
                                        }

                                        // A positive view id is stored on the window, which is
                                        // fitted at scale 1.0; when the circuit belongs to the
                                        // project prj, _f13e9_ is also called for that view.
                                        if (view_id > 0)
                                        {
                                            frm._f2a7_ = view_id;
                                            frm.FitToWindow(1.0);
                                            _f141e_();
                                            if (prj != null && prj._f32a9_ != null
                                                && prj._f32a9_._f20b8_(circ))
                                                _f13e9_(circ, view_id);
                                        }
                                        return frm;
                                    }
                                }
                }
                catch { }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Passes the delegate _f13d4_, the timeout and _f10c4_ to _f1291_ with a waiting title key
        /// and returns its result as a string. A result that is not a string becomes null, and an
        /// exception returns FTConst._f2fb8_.
        /// </summary>
        private string do_the_deadman(int timeout_seconds)
        {
            try
            {
                object[] args = new object[] {
                    new WaitForWibuDelegate(_f13d4_),timeout_seconds, _f10c4_
                };
                string search = _f1291_(args, true,
                    "~TitleWaitWhileSearchingLicenseServers") as string;

                return search;
            }
            catch { }
            return FTConst._f2fb8_;
        }

        /// <summary>
        /// Queries the _c1e6_ info call every 100 ms while its result equals one of two FTConst
        /// values or starts with "-", and returns the last result. Cancellation of the worker
        /// returns null. The loop also stops once the counter passes timeout*1000/100 or the
        /// elapsed span's seconds exceed the timeout; for a timeout of 5 the count limit is 50,
        /// giving at most 52 queries including the first.
        /// </summary>
        private string _f13d4_(int timeout_seconds,
            string server, System.ComponentModel.BackgroundWorker worker)
        {
            int interval = 100;
            int cntr = 0;
            DateTime dt_start = DateTime.Now;
            string res = _c1e6_.GetWibuInfo(SharedResources._f2592_, server, 1);
            while (res == FTConst._f2fb8_ || res == FTConst._f2fb9_
                || res.StartsWith("-"))
            {
                if (worker.CancellationPending)
                    return null;

                if (cntr++ > (timeout_seconds * 1000) / interval)
                    break;

                TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - dt_start.Ticks);
                if (ts.Seconds > timeout_seconds)
                    break;

                Thread.Sleep(interval);
                res = _c1e6_.GetWibuInfo(SharedResources._f2592_, server, 1);
            }
            return res;
        }

        /// <summary>
        /// Runs _f13d7_ through _f1291_; on an int array of three items, total and used come from
        /// items 1 and 2 and item 0 is returned. Any other result sets search_failed and returns
        /// -1, and an exception returns -1 without setting the flag, leaving total and used at 0.
        /// </summary>
        private int WDemoLicenseCounts(_c1e6_._f34de_ lic,
            out int total, out int used, ref bool search_failed)
        {
            total = used = 0;
            try
            {
                object[] args = new object[] {
                    new WaitForGetLicenseInfoDelegate(_f13d7_), lic
                };
                int[] res = _f1291_(args, true,
                    "~TitleWaitWhileSearchingLicenseServers") as int[];
                if (res != null && res.Length == 3)
                {
                    total = res[1];
                    used = res[2];
                    return res[0];
                }
                else
                    search_failed = true;
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Calls _c1e6_._f34e6_ with the license value as an int and _c0_._f6_(), and packs its
        /// return value, total and used into the three-item array that WDemoLicenseCounts reads.
        /// </summary>
        private int[] _f13d7_(_c1e6_._f34de_ lic,
            System.ComponentModel.BackgroundWorker worker)
        {
            int total, used;
            uint usps, ulps;
            int ret = _c1e6_._f34e6_((int)lic, _c0_._f6_(),
                null, out total, out used, out usps, out ulps);
            return new int[] { ret, total, used };
        }

        /// <summary>
        /// Password callback for _c1eb_: when _f3730_ holds for the file and
        /// SharedResources._f2557_ passes _f3731_, that stored password is returned without asking.
        /// Otherwise a password dialog is shown again and again until one entry passes _f3731_, or
        /// the user closes it with anything but OK, which returns null.
        /// </summary>
        private string _f13d8_(_c1eb_ xml, string file_name)
        {
            try
            {
                if (xml._f3730_(file_name)
                    && xml._f3731_(file_name, SharedResources._f2557_))
                    return SharedResources._f2557_;
            }
            catch { }

            // Invoke runs this method again on the UI thread, where the stored-password check
            // repeats before any dialog appears.
            if (this.InvokeRequired)
            {
                RetypePasswordDlgCallback dlg = new RetypePasswordDlgCallback(_f13d8_);
                return (string)this.Invoke(dlg, new object[] { xml, file_name });
            }
            try
            {
                if (xml._f3730_(file_name))
                {
                    EnterPasswordDlg dlg = new EnterPasswordDlg("~TitleEnterPassword", file_name, null);
                    while (dlg.ShowDialog(this) == DialogResult.OK)
                        if (xml._f3731_(file_name, dlg.password))
                            return dlg.password;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Message callback for _c1eb_: on the UI thread it shows the text _f3726_ in a message box
        /// when that text is set, and it returns null on every path.
        /// </summary>
        private string _f13d9_(_c1eb_ xml, string file_name)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    RetypePasswordDlgCallback dlg =
                        new RetypePasswordDlgCallback(_f13d9_);
                    return (string)this.Invoke(dlg, new object[] { xml, file_name });
                }

                if (xml._f3726_ != null)
                {
                    MessageTextBox box = new MessageTextBox("FluidSIM",
                        file_name, xml._f3726_, MessageBoxIcon.Exclamation);
                    box.ShowDialog();
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// The caller's string is copied into the parameter, so the loader can change the name
        /// without affecting it; the services list is discarded.
        /// </summary>
        public FTCircuit _f13db_(string file_name)
        {
            List<_s8_> services = new List<_s8_>();
            return _f13db_(ref file_name, out services);
        }

        /// <summary>
        /// Loads a circuit by trying loaders in order: the type guessed from the extension first,
        /// then every other _f13da_ value in enum order, stopping at the first that yields a
        /// circuit. Services read from XML, TMP, TXT or CSV files are returned through services
        /// with an empty circuit to carry them. A CIRC attempt for which _f16aa_ returns false ends
        /// the whole load with null.
        /// </summary>
        private FTCircuit _f13db_(ref string file_name, out List<_s8_> services)
        {
            services = null;

            // The reader gets the password and message callbacks so it can ask for a password or
            // show text while reading.
            _c1eb_ xml = new _c1eb_(this._f809_);
            xml._f3727_ = _f13d8_;
            xml._f3728_ = _f13d9_;

            List<_f13da_> load_types = new List<_f13da_>();
            string extension;
            try
            {
                // Matching uses EndsWith on the upper-cased extension, so ".circ" matches CIRC and
                // an extension such as ".FCT" also matches CT because CT is tested before the
                // image types.
                extension = Path.GetExtension(file_name).ToUpper();

                if (extension.EndsWith("CIRC"))
                    load_types.Add(_f13da_.CIRC);
                else if (extension.EndsWith("DXF"))
                    load_types.Add(_f13da_.DXF);
                else if (extension.EndsWith("CT"))
                    load_types.Add(_f13da_.CT);
                else if (extension.EndsWith("BMP")
                        || extension.EndsWith("GIF")
                        || extension.EndsWith("JPG")
                        || extension.EndsWith("TIF")
                        || extension.EndsWith("PNG")
                        || extension.EndsWith("JPEG")
                        || extension.EndsWith("TIFF")
                        || extension.EndsWith("WMF"))
                    load_types.Add(_f13da_.BITMAP);
                else if (extension.EndsWith("XML")
                        || extension.EndsWith("TMP"))
                    load_types.Add(_f13da_._e5b_);
                else if (extension.EndsWith("TXT")
                        || extension.EndsWith("CSV"))
                    load_types.Add(_f13da_._e5c_);
            }
            catch
            {
                // If the extension cannot be read, for instance with a null name, no type is
                // preferred and all types are tried in enum order.
                load_types.Clear();
            }

            // Appending the remaining enum values makes every loader a fallback, so a file with a
            // wrong extension can still load by its content.
            foreach (_f13da_ value in Enum.GetValues(typeof(_f13da_)))
                if (!load_types.Contains(value))
                    load_types.Add(value);

            FTCircuit circ = null;
            foreach (_f13da_ type in load_types)
            {
                if (type == _f13da_.CIRC)
                {
                    // A false result from _f16aa_ stops the entire load, not only the CIRC
                    // attempt.
                    if (!_f16aa_(file_name))
                        return null;

                    // The current project node's file name, or an empty string when none is set,
                    // is passed to the reader.
                    string project_node = _f10c0_ != null ? _f10c0_.file_name : string.Empty;
                    _f13e1_();

                    // The flag is set when the file lies under the circ folder beside the parent
                    // of any domain path's directory: a domain path c:\a\b\lib.x gives c:\a\circ,
                    // compared in lower case as a prefix.
                    bool use_wibu_id = false;
                    try
                    {
                        foreach (string path in DomainPaths.Values)
                        {
                            string dir_path = Path.GetDirectoryName(path);
                            dir_path = Path.Combine(Path.GetDirectoryName(dir_path), "circ");
                            if (file_name.ToLower().StartsWith(dir_path.ToLower()))
                                use_wibu_id = true;
                        }
                    }
                    catch { }

                    circ = xml._f384a_(file_name, project_node, sym_lib_graphics,
                        use_wibu_id, (System.ComponentModel.BackgroundWorker)null);

                    if (circ != null)
                    {
                        // After a successful read, _f16ac_ runs on the name and FTCircuit._f23f5_
                        // runs over the circuit's components before the search ends.
                        _f16ac_(file_name, false);

                        bool use_wibu_id_ = false;
                        FTCircuit._f23f5_(circ.Components, circ, null, null, null, ref use_wibu_id_, null);

                        break;
                    }
                }

                if (type == _f13da_.DXF)
                {
                    // DXF import uses the import options key with a value of 4.0, and the
                    // resulting circuit takes the source file name.
                    _c15f_ convert = new _c15f_(null, RegKeyImport);
                    circ = convert._f2cbb_(file_name, this._f809_,
                        4.0, true, true, false);
                    if (circ != null)
                    {
                        circ.file_name = file_name;
                        break;
                    }
                }

                // A non-empty service list from an XML or TMP file yields an empty circuit to
                // carry it; for a TMP file the circuit gets a fixed description and a name built
                // by _f13a0_ in the current directory instead of the file's own name.
                if (type == _f13da_._e5b_)
                {
                    // Zallevia quicksearch XML
                    services = _f14d2_(file_name);
                    if (services != null && services.Count > 0)
                    {
                        circ = new FTCircuit(this._f809_);
                        if (Path.GetExtension(file_name).ToUpper() == ".TMP")
                        {
                            circ.description = FTConst._f2fad_;
                            string path = Directory.GetCurrentDirectory();
                            circ.file_name = _f13a0_("ZalleviaQuickSearch", path);
                        }
                        else
                            circ.file_name = file_name;
                        break;
                    }
                }

                // For TXT or CSV files a non-null but empty list ends the search with no circuit,
                // while a null list lets the next loader try.
                if (type == _f13da_._e5c_)
                {
                    // Service CSV
                    services = _f14d2_(file_name);
                    if (services != null)
                    {
                        if (services.Count <= 0)
                            break;
                        circ = new FTCircuit (_f809_);
                        circ.file_name = file_name;
                        break;
                    }
                }

                // The image becomes one foreground bitmap component sized in pixels, with its
                // picture centred on the component, so a 200 x 100 image spans (-100, -50) to
                // (100, 50).
                if (type == _f13da_.BITMAP)
                {
                    try
                    {
                        using (Bitmap bmp = new Bitmap(file_name))
                        {
                            if (bmp != null)
                            {
                                // Only sides between 1 and 9999 pixels are accepted; a readable
                                // image outside that range still ends the search with no circuit,
                                // since the break below is taken either way.
                                if (bmp.Width > 0 && bmp.Height > 0 && bmp.Width < 10000 && bmp.Height < 10000)
                                {

                                    FTCircuit._cee_<FTComponent> complist = new FTCircuit._cee_<FTComponent>(1, 1.0);
                                    FTComponent.ComponentGraphics._c12c_._s23_ gp = new FTComponent.ComponentGraphics._c12c_._s23_();
                                    FTComponent comp = new FTComponent(FTObject.ObjectType.Bitmap);
                                    comp.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
                                    comp._f64e_ = false;
                                    comp.GraphProps._f275e_("default");

                                    Size bitmapsize = bmp.Size;
                                    if (bitmapsize.Width > 0 && bitmapsize.Height > 0)
                                        comp.GraphProps.extent = new _s19_(bitmapsize);
                                    else
                                        comp.GraphProps.extent = new _s19_(20, 20);

                                    gp._f27ca_(file_name,
                                        new PointD(-comp.GraphProps.extent.Width / 2,
                                        -comp.GraphProps.extent.Height / 2),
                                        comp.GraphProps.extent,
                                        true);
                                    comp.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { gp }, 0);
                                    comp.GraphProps.origin = new PointD(_f2ed_, _f2ed_);

                                    complist.Add(comp);

                                    circ = new FTCircuit(this._f809_, complist);
                                    circ.file_name = file_name;
                                }
                                break;
                            }
                        }
                    }
                    catch { circ = null; }
                }
                // The constructor reads the file as CT; a result with no components is dropped so
                // the next type is tried.
                if (type == _f13da_.CT)
                {
                    circ = new FTCircuit(file_name, this._f809_);
                    if (circ.Components.Count >= 1)
                        break;

                    circ = null;
                }
            }
            try
            {
                // A circuit whose _f2114_ is still zero gets the file's last write time as a file
                // time, the value the reload check compares against; a failure here is ignored.
                if (circ != null && circ._f2114_ == 0)
                    circ._f2114_ = File.GetLastWriteTimeUtc(file_name).ToFileTime();
            }
            catch { }

            return circ;
        }

        private void _f13e1_()
        {

        }
    }
}
