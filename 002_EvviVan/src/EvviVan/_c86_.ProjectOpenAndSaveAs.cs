/*
 * Implements the project-level Save As, New and Open commands of the main form, all of which use
 * the GalriVia file dialog _c163_ and the _c1eb_ loader. _f13fb_ writes a project under a new
 * path, optionally giving it its own subfolder and moving its files, then reopens it through
 * _f1407_. _f1401_ builds and saves an empty project, and _f1403_ hands a chosen .PRJ path to
 * _f1407_. _f1407_ starts the worker _f1404_ and waits on the modal _c1ca_ window held in _f10cf_.
 * _f1405_ and _f1406_ have the DoWork and RunWorkerCompleted signatures and pass the loaded
 * project back through the field _f6d7_.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Management;
using System.IO.Compression;
using System.Text.RegularExpressions;

using BitMiracle.LibTiff.Classic;
using BitMiracle.LibJpeg;

using EvviVan;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The main FluidSIM window.
    /// </summary>
    public partial class _c86_ : Form
    {
        // Saves the project under a new name and location.
        private bool _f13fb_(FTProject Project)
        {
            // _f59_ is raised while Save As runs, and cleared on cancel, on an abandoned
            // overwrite, before the reload and on the failure path at the end.
            _f59_ = true;
            string new_file_name = "";

            try
            {
                // A null project returns false before any dialog is shown.
                if (Project == null) return false;

                // proj only supplies the preview-bitmap callback to the dialog; saving uses
                // separate loader instances.
                GalriVia._c1eb_ proj = new GalriVia._c1eb_(_f809_);
                GalriVia._c163_ dlg;
                DialogResult result;
                GalriVia._c1eb_ circuit_loader;
                bool skip_move = false;
                bool save_failed = false;

                // Each pass shows the dialog once. A pass ends with break when a target path is
                // settled, with continue when the chosen name collides with an existing folder, or
                // with return when the user cancels.
                while(true)
                {
                    dlg = new GalriVia._c163_(
                        new GalriVia._c1eb_.GetBitmapFromFileDelegate(proj._f2cd8_), true);
                    // The suggested name is the current project file name placed in
                    // SharedResources._f2580_. A name without a .PRJ extension gets one appended,
                    // so "Plant" becomes "Plant.PRJ", while "Plant.prj" is left as is.
                    dlg._f3134_.FileName = Path.Combine(GalriVia.SharedResources._f2580_, Path.GetFileName(Project.file_name));
                    if (Path.GetExtension(dlg._f3134_.FileName).ToUpperInvariant() != ".PRJ")
                        dlg._f3134_.FileName += ".PRJ";
                    dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
                    dlg._f3134_.AddExtension = true;
                    dlg._f3134_.DefaultExt = "prj";
                    dlg._f3134_.InitialDirectory = SharedResources._f2580_;
                    dlg._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypeProjectFiles") + " (*.prj)|*.prj|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                    result = dlg.ShowDialog(this);
                    new_file_name = dlg._f3134_.FileName;
                    // Copied back after every dialog, whether or not the user pressed OK.
                    _f11e2_._f11cf_ = dlg._f11cf_;
                    dlg.Dispose();
                    if (result != DialogResult.OK)
                    {
                        _f59_ = false;
                        return false;
                    }

                    try
                    {
                        // If the target is already open as a project, _f1421_ is consulted for it:
                        // a true result lets Save As continue and a false one abandons it. The
                        // comparison ignores case, and any exception in this check is swallowed.
                        foreach (FTProject p in Projects)
                            if (p.file_name.ToLower() == new_file_name.ToLower())
                            {
                                if (_f1421_(p)) break;
                                _f59_ = false;
                                return false;
                            }
                    }
                    catch { }

                    // When _f14ef_ is set, the project is written straight to the chosen path. No
                    // subfolder is made and no files are moved, which is why skip_move is set
                    // before leaving the loop.
                    if (Project._f14ef_)
                    {
                        if (File.Exists(new_file_name))
                        {
                            try
                            {
                                // An existing file at the target is passed to _c1a7_._f2fc8_ and
                                // deleted before writing. A failure here is ignored and the save
                                // still goes ahead.
                                GalriVia._c1a7_._f2fc8_(new_file_name);
                                File.Delete(new_file_name);
                                _f16a9_(new_file_name);
                            }
                            catch { }
                        }

                        try
                        {
                            circuit_loader = new GalriVia._c1eb_(_f809_);
                            circuit_loader._f254a_ = "FluidSIM";
                            circuit_loader._f13be_ = _f10ad_;
                            // _f16a9_ is called with the old name before file_name is switched, so
                            // the save on the next call writes to the new path.
                            _f16a9_(Project.file_name);
                            Project.file_name = new_file_name;
                            // A false result from _f38b0_ marks the save as failed, which skips
                            // the reload and reaches the error message. _f2174_ is cleared and
                            // _f16ac_ is called only on success.
                            if (circuit_loader._f38b0_(new_file_name, Project, _f11e2_._f1155_,
                                new GalriVia._c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                            {
                                Project._f2174_ = false;
                                _f16ac_(new_file_name, true);
                            }
                            else
                                save_failed = true;
                        }
                        catch { }

                        skip_move = true;
                        break;
                    }

                    try
                    {
                        // The subfolder rule applies only when the target folder already holds
                        // files, and here any file counts, hidden ones included. Saving into an
                        // empty folder keeps the chosen path unchanged.
                        string project_directory = Path.GetDirectoryName(new_file_name);

                        if (Directory.Exists(project_directory) &&
                            Directory.GetFiles(project_directory).Length > 0)
                        {
                            string project_name = Path.GetFileNameWithoutExtension(new_file_name);
                            // Example: choosing C:\Work\Pump.prj in a non-empty C:\Work aims at a
                            // new folder C:\Work\Pump.
                            string new_project_dir = Path.Combine(project_directory, project_name);

                            // An existing folder with the project's name is not reused: the user
                            // is told, and the dialog reopens on the next pass.
                            if (Directory.Exists(new_project_dir))
                            {
                                string msg = GalriVia.SharedResources.TransProg("~MessageFolderExistsEnterNewName");
                                // The translated text carries a '#' placeholder. That placeholder
                                // and the whitespace around it are replaced by the quoted folder
                                // path on its own line, so "Folder '#' exists" becomes "Folder",
                                // newline, "'C:\Work\Pump'", newline, "exists".
                                msg = Regex.Replace(msg, @"\s*'#'\s*", Environment.NewLine + "'" + new_project_dir + "'" + Environment.NewLine);

                                MessageBox.Show(msg,
                                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }
                            else
                            {
                                if (File.Exists(new_file_name))
                                {
                                    try
                                    {
                                        GalriVia._c1a7_._f2fc8_(new_file_name);
                                        File.Delete(new_file_name);
                                        _f16a9_(new_file_name);
                                    }
                                    catch { }
                                }

                                string new_file_title = Path.GetFileName(new_file_name);

                                // Takes the first of Pump, Pump_2, Pump_3 and so on that is
                                // missing or holds no files, creates it, and moves the target file
                                // name into it, so C:\Work\Pump.prj becomes C:\Work\Pump\Pump.prj.
                                int n = 1;
                                while (true)
                                {

                                    if (!Directory.Exists(new_project_dir) ||
                                        Directory.GetFiles(new_project_dir).Length < 1)
                                    {
                                        Directory.CreateDirectory(new_project_dir);
                                        new_file_name = Path.Combine(new_project_dir, new_file_title);
                                        break;
                                    }
                                    else
                                    {
                                        n++;
                                        new_project_dir = Path.Combine(project_directory, project_name + "_" + n);
                                    }
                                }
                            }
                        }

                        // Reached when no subfolder is needed or one was created. Any exception
                        // while choosing the folder also ends the loop, with the path as it then
                        // stands.
                        break;
                    } catch { break; }
                }

                // Files are moved only when the project really changes folder. The folder
                // comparison ignores case, so C:\Work and c:\work count as the same folder and
                // nothing is moved.
                string new_project_directory = Path.GetDirectoryName(new_file_name);
                string old_project_directory = Path.GetDirectoryName(Project.file_name);
                if (!skip_move &&
                    Directory.Exists(new_project_directory) &&
                    Directory.Exists(old_project_directory) &&
                    old_project_directory.ToUpper() != new_project_directory.ToUpper())
                {
                    // The project file and each circuit file name are collected in upper case for
                    // _f13fa_. Dictionary.Add throws on a repeated key, so two circuits sharing a
                    // file name end in the outer catch and the failure message.
                    Dictionary<string, bool> file_names = new Dictionary<string,bool>();
                    file_names.Add(Project.file_name.ToUpper(), true);
                    foreach (FTCircuit circ in Project._f32a9_)
                        file_names.Add(circ.file_name.ToUpper(), true);

                    if (_f13fa_(old_project_directory, new_project_directory, false, file_names)) {
                    GalriVia._c1eb_ project_loader = new GalriVia._c1eb_(_f809_);
                    project_loader._f254a_ = "FluidSIM";
                    project_loader._f13be_ = _f10ad_;


                    // After the move, the project file still carries its old name inside the new
                    // folder, and it is renamed if that differs from the chosen name. Moving
                    // C:\A\Old.prj to C:\B\New.prj renames C:\B\Old.prj to C:\B\New.prj. The
                    // comparison is case-sensitive, and a failed rename is ignored.
                    if (!String.Equals(Path.Combine(new_project_directory, Path.GetFileName(Project.file_name)),
                       new_file_name, StringComparison.Ordinal))
                        {
                            try
                            {
                                File.Move(Path.Combine(new_project_directory, Path.GetFileName(Project.file_name)),
                                    new_file_name);
                            }
                            catch { }
                        }

                        // Circuits whose file sat directly in the old project folder are repointed
                        // to the same file name in the new folder; circuits elsewhere keep their
                        // paths. Each circuit with _f2174_ set is then written with _f389a_, and
                        // the first failure stops the loop and skips the project save.
                        if (!Project._f14ef_)
                        {
                            foreach (FTCircuit circ in Project._f32a9_)
                            {
                                if (Path.GetDirectoryName(circ.file_name) == old_project_directory)
                                    circ.file_name = Path.Combine(new_project_directory, Path.GetFileName(circ.file_name));

                                if (circ._f2174_ && !project_loader._f389a_(circ.file_name, circ, new_project_directory,
                                    false, _f11e2_._f1155_))
                                {
                                    save_failed = true;
                                    break;
                                }
                            }
                        }

                        if (!save_failed)
                        {
                            // The project file is written after the circuits, so it is saved with
                            // the already updated circuit paths.
                            Project.file_name = new_file_name;
                            if (project_loader._f38b0_(new_file_name, Project, _f11e2_._f1155_,
                                new GalriVia._c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                            {
                                Project._f2174_ = false;
                                _f16ac_(new_file_name, true);
                            }
                            else
                                save_failed = true;
                        }
                    }
                }

                // After a good save, the project is reopened from its new path through _f1407_ and
                // then passed to _f1433_, _f13bd_ and AutoSaveTiff. A null result from _f1407_, or
                // a project with no _f32a9_ tree, falls through to the failure message even though
                // the file was written.
                if (!save_failed)
                {
                    _f59_ = false;
                    FTProject newProject = _f1407_(new_file_name);
                    if (newProject != null && newProject._f32a9_ != null)
                    {
                        _f1433_(newProject, newProject._f32a9_);
                        _f13bd_(null, newProject);
                        AutoSaveTiff(null, newProject);
                        return true;
                    }
                }
            }
            catch { }
            // Shared ending for a failed save, a failed reload and any exception caught above.
            _f59_ = false;
            MessageBox.Show(new_file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }

        /// <summary>
        /// Creates a new project.
        /// </summary>
        private void _f1401_(object sender, EventArgs e)
        {
            GalriVia._c1eb_ proj = new GalriVia._c1eb_(_f809_);
            string file_name;

            // The loop repeats only when the proposed project subfolder already exists. Every
            // other pass ends at the break below, or returns on cancel.
            while (true)
            {
                GalriVia._c163_ dlg = new GalriVia._c163_(
                    new GalriVia._c1eb_.GetBitmapFromFileDelegate(proj._f2cd8_),
                    true, SharedResources.TransProg("~TitleNewProject"));
                dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
                dlg._f3134_.AddExtension = true;
                dlg._f3134_.DefaultExt = "prj";
                // Unlike Save As, the starting folder comes from _f130f_ for the .PRJ type, and
                // the name field is not preset.
                dlg._f3134_.InitialDirectory = _f130f_(".PRJ");
                dlg._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypeProjectFiles") + " (*.prj)|*.prj|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                DialogResult result = dlg.ShowDialog(this);
                file_name = dlg._f3134_.FileName;
                dlg.Dispose();

                if (result != DialogResult.OK)
                    return;

                // _f1310_ receives each accepted path before the open-project check runs.
                _f1310_(file_name);

                try
                {
                    // Same rule as in Save As: a path already open as a project is consulted with
                    // _f1421_, and a false result ends the command without creating anything.
                    foreach (FTProject p in Projects)
                        if (p.file_name.ToLower() == file_name.ToLower())
                        {
                            if (_f1421_(p)) break;
                            return;
                        }
                }
                catch { }

                try
                {
                    string project_directory = Path.GetDirectoryName(file_name);

                    // The subfolder rule runs only when _f11e2_._f1159_ is set. Files marked
                    // hidden, temporary or system do not count, so a folder holding only such
                    // files is treated as empty and the project file goes straight into it. A
                    // failure while listing the folder also leaves it treated as empty.
                    if (_f11e2_._f1159_ && Directory.Exists(project_directory))
                    {
                        bool directory_is_empty = true;
                        try
                        {
                            string[] files = Directory.GetFiles(project_directory);
                            if (files != null && files.Length > 0)
                            {
                                foreach (string file in files)
                                    if ((File.GetAttributes(file) & (
                                        FileAttributes.Hidden | FileAttributes.Temporary |
                                        FileAttributes.System)) == 0)
                                    {
                                        directory_is_empty = false;
                                        break;
                                    }
                            }
                        }
                        catch { }

                        if (!directory_is_empty)
                        {
                            // An existing file at the chosen path is passed to _c1a7_._f2fc8_ and
                            // deleted; errors are ignored.
                            if (File.Exists(file_name))
                            {
                                try
                                {
                                    GalriVia._c1a7_._f2fc8_(file_name);
                                    File.Delete(file_name);
                                }
                                catch { }
                            }

                            string new_file_title = Path.GetFileName(file_name);
                            string project_name = Path.GetFileNameWithoutExtension(file_name);
                            int n = 1;
                            string new_project_dir = Path.Combine(project_directory, project_name);

                            if (Directory.Exists(new_project_dir))
                            {
                                string msg = GalriVia.SharedResources.TransProg("~MessageFolderExistsEnterNewName");
                                msg = Regex.Replace(msg, @"\s*'#'\s*",Environment.NewLine + "'" + new_project_dir + "'" + Environment.NewLine);

                                MessageBox.Show(msg,
                                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }

                            // As in Save As, this takes the first of name, name_2, name_3 and so
                            // on that is missing or empty, and places the project file inside it.
                            while (true)
                            {
                                if (!Directory.Exists(new_project_dir) ||
                                    Directory.GetFiles(new_project_dir).Length < 1)
                                {
                                    Directory.CreateDirectory(new_project_dir);
                                    file_name = Path.Combine(new_project_dir, new_file_title);
                                    break;
                                }
                                else
                                {
                                    n++;
                                    new_project_dir = Path.Combine(project_directory, project_name + "_" + n);
                                }
                            }
                        }
                    }
                }
                catch { }

                break;
            }

            GalriVia._c1eb_ loader = new GalriVia._c1eb_(_f809_);
            loader._f254a_ = "FluidSIM";
            loader._f13be_ = _f10ad_;

            // The new project gets a root tree node named after the file without its extension, so
            // C:\Work\Pump\Pump.prj gives a root called "Pump".
            FTProject new_proj = new FTProject(file_name);
            new_proj._f32a9_ = new FTTreeNode(null);
            new_proj._f32a9_.text = Path.GetFileNameWithoutExtension(file_name);
            // When _f11e2_._f1116_ is false, the root node takes a new designation format, _f110e_
            // and _f110f_, and the _f202e_ to _f2031_ settings from SharedResources. Each of those
            // four settings then has inherit switched off.
            if (!_f11e2_._f1116_)
            {
                new_proj._f32a9_._f203c_ = new DesignationFormat(true);
                new_proj._f32a9_._f110e_ = GalriVia.SharedResources._f110e_;
                new_proj._f32a9_._f110f_ = GalriVia.SharedResources._f110f_;
            }

            // _f14ef_ is the flag that Save As and _f1407_ test before moving folders or checking
            // circuit files separately.
            new_proj._f14ef_ = _f11e2_._f1158_;

            if (!_f11e2_._f1116_)
            {
                new_proj._f32a9_._f202e_ = GalriVia.SharedResources._f202e_;
                new_proj._f32a9_._f202e_.inherit = false;
                new_proj._f32a9_._f202f_ = GalriVia.SharedResources._f202f_;
                new_proj._f32a9_._f202f_.inherit = false;
                new_proj._f32a9_._f2030_ = GalriVia.SharedResources._f2030_;
                new_proj._f32a9_._f2030_.inherit = false;
                new_proj._f32a9_._f2031_ = GalriVia.SharedResources._f2031_;
                new_proj._f32a9_._f2031_.inherit = false;
            }
            if (_f11e2_._f1156_)
                _c1a7_._f2fc8_(file_name);
            // The save uses _f11f5_ and passes no progress callback. A failed save is only
            // reported: the project is still added to Projects and both windows, but _f16ac_ is
            // skipped.
            if (!loader._f38b0_(file_name, new_proj, _f11f5_, null))
                MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else
                _f16ac_(file_name, true);

            // prj_wnd is used without a null check, while obj_wnd may be null.
            Projects.Add(new_proj);
            prj_wnd._f188b_(new_proj);
            if (obj_wnd != null)
                obj_wnd._f188b_(new_proj);

            _f1433_(new_proj, new_proj._f32a9_);

            _f141e_();
            _f121a_();
        }

        /// <summary>
        /// Open an existing project.
        /// </summary>
        private void _f1403_(object sender, EventArgs e)
        {
            // Opening reads the path from the dialog's _f3123_ member, not the _f3134_ member that
            // Save As and New use.
            GalriVia._c1eb_ proj = new GalriVia._c1eb_(_f809_);
            GalriVia._c163_ dlg = new GalriVia._c163_(
                new GalriVia._c1eb_.GetBitmapFromFileDelegate(proj._f2cd8_),
                false, SharedResources.TransProg("~TitleOpenProject"));
            dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
            dlg._f3123_.AddExtension = true;
            dlg._f3123_.InitialDirectory = _f130f_(".PRJ");
            dlg._f3123_.Filter = GalriVia.SharedResources.TransProg("~FileTypeProjectFiles") + " (*.prj)|*.prj;|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
            DialogResult result = dlg.ShowDialog(this);
            string file_name = dlg._f3123_.FileName;
            dlg.Dispose();

            if (result == DialogResult.OK)
            {
                _f1310_(file_name);
                bool proj_valid;
                // Only a .PRJ extension, in any letter case, is tried. Any other file, and any
                // null from _f1407_, shows the load-failed message; a cancelled wait or a refused
                // already-open project also returns null.
                if (Path.GetExtension(file_name).ToUpperInvariant() == ".PRJ")
                    proj_valid = _f1407_(file_name) != null;
                else
                    proj_valid = false;

                if (!proj_valid)
                    MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToLoadFile"), "FluidSIM",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Runs as a DoWork handler: it reports only through e.Result and the _f6db_ progress
        /// callback, and every failure becomes a null result rather than an exception.
        /// </summary>
        private void _f1405_(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The argument must be an object[] holding the file name and an FTCircuit[], in
                // the shape _f1407_ passes. A different shape throws and yields a null result.
                string file_name = (string)((object[])e.Argument)[0];
                FTCircuit[] proj_circuits = (FTCircuit[])((object[])e.Argument)[1];

                GalriVia._c1eb_ fluidsim_loader = new GalriVia._c1eb_(_f809_);
                fluidsim_loader._f3727_ = new GalriVia._c1eb_.AskForPasswordDelegate(
                    _f13d8_);

                FTProject p = fluidsim_loader._f3879_(
                    file_name, proj_circuits, sym_lib_graphics,
                    new GalriVia._c1ca_.SetProgressBarValueDelegate(_f6db_), false);

                // When _f3879_ returns null, _c1a4_._f17eb_ is tried on the same file. Its result
                // is kept only if it has an _f32a9_ tree holding at least one circuit or a
                // non-null _f3262_. A null from _f17eb_ throws on that check and ends in the
                // catch, which also sets a null result.
                if (p == null)
                {
                    p = _c1a4_._f17eb_(file_name, null, _f809_, _f11e2_._f114d_,
                        new GalriVia._c1ca_.SetProgressBarValueDelegate(_f6db_));

                    if (p._f32a9_ == null ||
                        (p._f32a9_.AllCircuits.Count < 1 && p._f32a9_._f3262_ == null))
                        p = null;
                }

                e.Result = p;
            }
            catch
            {
                e.Result = null;
            }
        }

        private void _f1406_(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On cancellation, the wait window is closed with Cancel and _f6d7_ keeps the null
            // that _f1407_ set before starting.
            if (e.Cancelled)
            {
                if (_f10cf_ != null)
                {
                    _f10cf_.DialogResult = DialogResult.Cancel;
                    _f10cf_.Close();
                }
                return;
            }

            // Stores the worker result, possibly null, for _f1407_ to pick up. Closing the window
            // with OK ends _f1407_'s modal wait.
            _f6d7_ = (FTProject)e.Result;

            if (_f10cf_ != null)
            {
                _f10cf_.DialogResult = DialogResult.OK;
                _f10cf_.Close();
            }
        }
        /// <summary>
        /// Opens the project at file_name and returns it. It returns null when the open is refused,
        /// cancelled or fails. On success the project is already in Projects and shown in the
        /// windows, and both Open and Save As rely on this.
        /// </summary>
        private FTProject _f1407_(string file_name)
        {
            foreach (FTProject p in Projects)
                if (p.file_name.ToLower() == file_name.ToLower())
                {
                    if (_f1421_(p)) break;
                    return null;
                }

            // A false result from _f16aa_ for the project path stops the open before anything is
            // loaded.
            if (!_f16aa_(file_name))
                return null;
            
            List<FTCircuit> proj_circuits = new List<FTCircuit>();

            // Collects, without duplicates, the circuits of the windows in _f10b2_ for which
            // _f7d6_ returns null, and hands them to the worker along with the path.
            foreach (_c17_ frmc_wnd in _f10b2_)
            {
                if (!proj_circuits.Contains(frmc_wnd._f288_))
                {
                    if (_f7d6_(frmc_wnd._f288_) == null)
                    {
                         proj_circuits.Add(frmc_wnd._f288_);
                    }
                }
            }

            FTCircuit[] proj_circuit_array = proj_circuits.ToArray();

            DialogResult result;
            try
            {
                _f13e1_();
                _f6d7_ = null;

                // _f10cf_ is created before the worker starts, so the completion handler finds a
                // window to close.
                _f10cf_ = new GalriVia._c1ca_(SharedResources.TransProg("~TitleWaitWhileLoading"));
                _f1404_.RunWorkerAsync(new object[] { file_name, proj_circuit_array });

                // If the completion handler has already set a result, the window is not shown;
                // otherwise ShowDialog blocks until the handler closes it. Any result but OK
                // returns null. An exception here leaves _f6d7_ null, and the method goes on with
                // no project.
                result = _f10cf_.DialogResult == DialogResult.None ?
                    _f10cf_.ShowDialog(this) :
                    _f10cf_.DialogResult;

                _f10cf_ = null;

                if (result != DialogResult.OK)
                    return null;
            }
            catch
            {
                _f6d7_ = null;
            }

            // The field is cleared straight after it is read, so a later load starts from null.
            FTProject new_project = _f6d7_;
            _f6d7_ = null;

            try
            {
                if (new_project != null && new_project._f32a9_ != null)
                {
                    _f16ac_(file_name, false);

                    // The circuit list from _f32a5_ goes through _f329d_. When it holds any
                    // circuit, it is passed to _f806_._f71c_ with the project path. Errors in this
                    // step are ignored and do not stop the open.
                    FTTreeNode circuit_list = new_project._f32a9_._f32a5_();
                    if (circuit_list != null)
                    {
                        circuit_list._f329d_();

                        try
                        {
                            if (circuit_list.AllCircuits.Count > 0)
                                _f806_._f71c_(circuit_list,
                                    new_project.file_name, true);

                            _f10c1_();
                        }
                        catch { }
                    }

                    new_project._f32c7_(_f809_);
                    
                    // Runs only when _f32ac_ is set. It loads a template, fills each circuit from
                    // its source file, inserts numbered nodes for template-based circuits, and
                    // names circuits that lack a file.
                    if (new_project._f32ac_)
                    {
                        Dictionary<FTCircuit, FTTreeNode> new_file_nodes = new Dictionary<FTCircuit, FTTreeNode>();
                        List<FTCircuit> new_templates = new List<FTCircuit>();
                        int n = new_project._f32c3_();


                        // load new template

                        try
                        {
                            // The template file named in the root's _f2125_ is loaded relative to
                            // the project file, and its components are applied to the root with
                            // _f218a_. Any failure leaves the root unchanged.
                            if (new_project._f32a9_._f2125_.file_name != null)
                            {
                                GalriVia._c1eb_ circuit_loader = new GalriVia._c1eb_(_f809_);
                                FTCircuit templ_circuit = circuit_loader._f384a_(
                                    new_project._f32a9_._f2125_.file_name, new_project.file_name);
                                if (templ_circuit != null)
                                    new_project._f32a9_._f218a_(templ_circuit.Components);
                            }
                        }
                        catch { }

                        // load circuits from disk

                        foreach (FTCircuit circ in new_project._f32a9_)
                            {
                                GalriVia._c1eb_ circuit_loader = new GalriVia._c1eb_(_f809_);
                                FTCircuit src_circuit = null;
                                string src_file_name = circ._f2125_.file_name;
                                // When _f25f3_ is set, the source path is taken from the circuit's
                                // tree node after passing it through _f13c6_, instead of from the
                                // circuit's own _f2125_.
                                if (circ._f2125_._f25f3_)
                                {
                                    FTTreeNode circ_node = new_project._f32a9_._f18f9_(circ);
                                    if (circ_node != null)
                                    {
                                        circ_node = _f13c6_(circ_node);
                                        src_file_name = circ_node._f2125_.file_name;
                                    }
                                }

                                // load symbol from disk
                                if (src_file_name != null && src_file_name.Length > 0 &&
                                    File.Exists(src_file_name))
                                {
                                    // If the file exists but _f384a_ returns null, a circuit is
                                    // built from the path with the FTCircuit constructor instead.
                                    src_circuit = circuit_loader._f384a_(src_file_name,
                                        new_project.file_name);

                                    if (src_circuit == null)
                                        src_circuit = new FTCircuit(src_file_name, _f809_);
                                }

                                if (src_circuit != null &&
                                    src_circuit.Components != null &&
                                    src_circuit.Components.Count > 0)
                                {
                                    // SetDrawingFrameComponents returns a frame rectangle, and the
                                    // source page division is copied shifted by minus its left and
                                    // top, so a frame at (20, 10) shifts it by (-20, -10). The
                                    // copy happens only if the source has a division that differs
                                    // from a default PageDivisionData and the target's _f25e4_ is
                                    // _ea9_.
                                    RectangleD frame = circ.SetDrawingFrameComponents(
                                        src_circuit.Components,
                                        src_circuit._f2125_._f25f2_);
                                    if (src_circuit._f2126_ != null &&
                                        !GalriVia.FTCompare._f2fd7_(src_circuit._f2126_,
                                            new PageDivisionData()) &&
                                        circ._f2126_._f25e4_ == GalriVia.PageDivisionData._f25e3_._ea9_)
                                        circ._f218b_(src_circuit._f2126_,
                                            -frame.Left, -frame.Top);
                                    circ._f218a_(src_circuit.Components);
                                }
                                else if (src_file_name == null || src_file_name.Length < 1)
                                    circ._f2178_(0);
                                else if (circ._f1ba5_._f261a_)
                                    circ._f2187_();

                                // Every circuit ends marked with _f212c_, whichever branch ran
                                // above. Without usable components, a circuit with no source path
                                // gets _f2178_(0), and one whose path gave nothing gets _f2187_
                                // only if _f1ba5_._f261a_ is set.
                                circ._f212c_ = true;
                            }

                        // idx is the 1-based position in enumeration order, and tmp_idx records
                        // the position of the first circuit with a template. n starts at _f32c3_()
                        // and is replaced by a positive integer parsed from _f211d_. Example: for
                        // A without a template, B with template and _f211d_ "7", and C with
                        // template and _f211d_ "x", tmp_idx becomes 2, and B is processed with n =
                        // 7. C keeps whatever _f140c_ left in n, because "x" does not parse.
                        int idx = 0, tmp_idx = -1;
                        Dictionary<string, string> new_codenames =
                            new Dictionary<string, string>();
                        foreach (FTCircuit circ in new_project._f32a9_)
                        {
                            idx++;
                            if (!String.IsNullOrEmpty(circ.template))
                            {
                                if (tmp_idx < 0)
                                    tmp_idx = idx;

                                int tmp;
                                if (Int32.TryParse(circ._f211d_, out tmp) && tmp > 0)
                                    n = tmp;

                                FTTreeNode new_node = new_project._f32a9_._f18f9_(circ);
                                new_templates.Add(circ);
                                _f140c_(new_project, new_file_nodes,
                                    ref n, new_codenames, circ, new_node);
                            }
                        }

                        // Each new node gets its circuit through _f32a2_. When a template circuit
                        // was found, the nodes are also placed with _f32a0_ at consecutive
                        // positions from the first template circuit's position, so with tmp_idx 2
                        // they go to 2, 3, 4 in dictionary order.
                        foreach (FTCircuit circ in new_file_nodes.Keys)
                        {
                            new_file_nodes[circ]._f32a2_(circ);
                            if (tmp_idx >= 0)
                                new_file_nodes[circ]._f32a0_(circ, tmp_idx++);
                        }

                        // The template circuits themselves are handed to _f329e_ once their nodes
                        // exist. After that, each circuit still lacking a file name gets one from
                        // _f13a0_.
                        foreach (FTCircuit circ in new_templates)
                            new_project._f329e_(circ);

                        // assign file names to circuits without one
                        foreach (FTCircuit circ in new_project._f32a9_)
                            if (String.IsNullOrEmpty(circ.file_name))
                                circ.file_name = new_project._f13a0_();
                    }

                    // The project is registered and shown in prj_wnd and obj_wnd before the
                    // circuit check below. A floating window that is hidden is made visible.
                    Projects.Add(new_project);

                    prj_wnd._f188b_(new_project);
                    if (prj_wnd.Parent == null && !prj_wnd.Visible)
                        prj_wnd.Visible = true;

                    if (obj_wnd != null)
                    {
                        obj_wnd._f188b_(new_project);
                        if (obj_wnd.Parent == null && !obj_wnd.Visible)
                            obj_wnd.Visible = true;
                    }

                    // Applies only to projects without _f14ef_: a circuit not flagged _f2020_ must
                    // pass _f16aa_ on its file. The first one that fails calls _f1420_ and returns
                    // null, skipping _f132e_ and _f147e_ below. Otherwise _f16ac_ receives each
                    // circuit path with its _f2020_ flag.
                    foreach (FTCircuit circ in new_project._f32a9_)
                        if (!new_project._f14ef_)
                        {
                            if (!circ._f2020_ && !_f16aa_(circ.file_name))
                            {
                                _f1420_(null, new EventArgs());
                                return null;
                            }
                            _f16ac_(circ.file_name, circ._f2020_);
                        }

                    _f141e_();
                    _f121a_();
                }
            }
            catch { }

            // Reset again because an exception during the wait skips the reset above.
            _f10cf_ = null;

            // _f132e_ and _f147e_ run for any project that loaded with a tree, including when the
            // setup above threw, since that catch falls through to here.
            if (new_project != null && new_project._f32a9_ != null)
            {
                _f132e_(file_name);

                _f147e_(new_project);
            }

            return new_project;
        }
    }
} // EvviVan
