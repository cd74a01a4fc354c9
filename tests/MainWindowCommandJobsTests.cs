using System;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Microsoft.Win32;
using Xunit;

// The main window's commands as its menus run them (_c86_ built behind the licence check; its
// Load, which holds the licence loop, never runs): new, save and open a circuit, the PDF written
// on save, cut with undo and redo, the about box, and the toolbar-look dialog whose choice the
// options (_c88_) save to and load from the registry; then the rules they rest on: new names,
// a file already open, the no-save flag and read-only circuits. Print preview needs an installed
// printer (none under Xvfb) and is not tested here.
public class MainWindowCommandJobsTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static object Call(object owner, string name, params object[] args)
    {
        try { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    // The main window with what its Load sets up: the options (here without the registry), the
    // file-loading worker behind the wait dialog and the worker that writes exported pictures.
    static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        window._f11e2_ = new _c86_._c88_(window, null, null);
        Worker(window, "_f1248_", "_f1509_", "_f150e_");
        Worker(window, "_f1245_", "_f1345_", "saveDiagramBackgroundWorker_RunWorkerCompleted");
        return window;
    }

    static void Worker(_c86_ window, string field, string work, string completed)
    {
        var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
        worker.DoWork += (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), window, work);
        worker.RunWorkerCompleted += (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), window, completed);
        window.GetType().GetField(field, Any).SetValue(window, worker);
    }

    // File > New: a circuit window on an unnamed circuit; gives that circuit.
    static FTCircuit NewCircuit(_c86_ window)
    {
        ((ToolStripMenuItem)Field(window, "MenuItemNew")).PerformClick();
        return ((_c17_)window._f10b2_[window._f10b2_.Count - 1])._f288_;
    }

    static FTComponent Plug(double x)
    {
        FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
        plug.GraphProps.origin = new PointD(x, 10);
        return plug;
    }

    // Runs a handler that shows a modal dialog of type T; 'answer' gets the dialog once shown and
    // closes it (if it fails, the dialog is closed and its exception thrown here).
    static void WithDialog<T>(Action run, Action<T> answer) where T : Form
    {
        Exception failure = null;
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (dialog == null) return;
            timer.Stop();
            try { answer(dialog); }
            catch (Exception x) { failure = x; dialog.Close(); }
        };
        timer.Start();
        try { run(); } finally { timer.Dispose(); }
        if (failure != null) throw failure;
    }

    [Fact]
    public void NewOpensAnUnnamedCircuitWindow()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            NewCircuit(window);

            Assert.Equal("noname1.circ", Path.GetFileName(circ.file_name));
            Assert.Equal(2, window._f10b2_.Count);
        }
    }

    [Fact]
    public void SavedCircuitOpensAgainWithItsComponents()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-save.circ");
        SynchronizationContext context = SynchronizationContext.Current;
        try
        {
            using (_c86_ window = MainWindow())
            {
                FTCircuit circ = NewCircuit(window);
                circ.Components.Add(Plug(10));
                circ.Components.Add(Plug(50));
                circ.file_name = file;
                File.WriteAllText(file, "");   // save writes over a .circ file; a new name goes to save-as
                Assert.True((bool)Call(window, "_f13bc_", circ));
            }
            // the file loads on a worker behind the wait dialog, which the worker's end closes
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (_c86_ window = MainWindow())
            {
                _c17_ opened = window._f13e2_(file, out bool alreadyOpen, false, false);
                Assert.False(alreadyOpen);
                Assert.Equal(2, opened._f288_.Components.Count);
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(context);
            File.Delete(file);
        }
    }

    [Fact]
    public void SaveWritesThePdfTheCustomOptionsAskFor()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-pdf.circ"), pdf = Path.ChangeExtension(file, ".pdf");
        const string autoPdf = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Custom\AutoSavePdf";
        try
        {
            Registry.CurrentUser.CreateSubKey(autoPdf).SetValue("Resolution", 100);
            using (_c86_ window = MainWindow())
            {
                SharedResources._f252b_ = true;   // the test runner is not the program: its libpdf.so is beside Tests.dll
                FTCircuit circ = NewCircuit(window);
                circ.Components.Add(Plug(10));
                circ.file_name = file;
                File.WriteAllText(file, "");
                File.Delete(pdf);

                Assert.True((bool)Call(window, "_f13bc_", circ));
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            }
        }
        finally
        {
            SharedResources._f252b_ = false;
            Registry.CurrentUser.DeleteSubKey(autoPdf, false);
            File.Delete(file);
            File.Delete(pdf);
        }
    }

    [Fact]
    public void CutTakesTheSelectionToTheClipboardUndoAndRedoFollow()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            FTComponent kept = Plug(10), cut = Plug(50);
            circ.Components.Add(kept);
            circ.Components.Add(cut);
            cut.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

            window._f13b0_(circ);   // Edit > Cut on the active circuit
            Assert.Equal(new[] { kept }, circ.Components.Cast<FTComponent>());
            Assert.True(new _c1eb_(window._f809_)._f387d_());   // Edit > Paste finds circuit data
            Assert.Contains("<?xml", (string)Clipboard.GetData("EvviVanXML"));

            FTProject none = null;
            circ._f1394_(circ._f2154_ - 1, null, ref none);   // Edit > Undo's step on the circuit
            Assert.Equal(2, circ.Components.Count);
            circ._f1395_(circ._f2154_ + 1, null, ref none);   // Edit > Redo's step
            Assert.Equal(1, circ.Components.Count);
        }
    }

    // Edit > Align left on a selection with static objects among it, one of them the first: the
    // others go to the leftmost edge of those that may move, and the static ones stay where they are.
    [Fact]
    public void AlignLeftMovesNeitherStaticObjectsNorToThem()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            FTComponent[] plugs = { Plug(10), Plug(60), Plug(120), Plug(90) };
            foreach (FTComponent plug in plugs)
            {
                plug.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                circ.Components.Add(plug);
            }
            plugs[0].GraphProps._f2747_ = plugs[2].GraphProps._f2747_ = FTComponent.ComponentGraphics._f273c_.Static;

            ((_c17_)window._f10b2_[window._f10b2_.Count - 1])._f55a_(_c17_._f559_.Left);
            Assert.Equal(new[] { 10.0, 60, 120, 60 }, plugs.Select(p => Math.Round(p.GraphProps.origin.X, 6)));
        }
    }

    [Fact]
    public void ToolbarLookChosenInItsDialogIsAppliedAndKeptInTheRegistry()
    {
        const string options = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Default", professional = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Professional";
        using (_c86_ window = MainWindow())
        {
            WithDialog<_c2b_>(() => Call(window, "_f14bd_", window, EventArgs.Empty), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single().SelectedItem = ToolStripRenderMode.Professional;
                dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
            });

            Assert.Equal(ToolStripRenderMode.Professional, ((MenuStrip)Field(window, "menuStrip1")).RenderMode);
            Assert.Equal(ToolStripRenderMode.Professional, new _c86_._c88_(window, options, professional)._f1117_);
            window._f11e2_._f1117_ = ToolStripRenderMode.System;
            window._f11e2_.SaveOptions(options, professional);
            Assert.Equal(ToolStripRenderMode.System, new _c86_._c88_(window, options, professional)._f1117_);
        }
    }

    [Fact]
    public void AboutBoxShowsTheProgramVersion()
    {
        using (_c86_ window = MainWindow())
        {
            string text = null;
            WithDialog<_c0_>(() => Call(window, "_f1561_", window, EventArgs.Empty), about =>
            {
                text = about.Controls.OfType<Label>().Single().Text;
                about.Controls.OfType<Button>().Single().PerformClick();
            });

            Assert.Contains(typeof(_c0_).Assembly.GetName().Version.ToString(), text);
        }
    }

    [Fact]
    public void NewNamesSkipFilesOnDiskAndOpenWindows()
    {
        string dir = Path.Combine(Path.GetTempPath(), "evvivan-names");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "noname1.circ"), "");
        try
        {
            using (_c86_ window = MainWindow())
            {
                NewCircuit(window).file_name = Path.Combine(dir, "noname2.circ");
                Assert.Equal(Path.Combine(dir, "noname3.circ"), window._f13a0_("noname", dir));
            }
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void OpeningAFileAlreadyOpenGivesItsWindow()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            _c17_ again = window._f13e2_(circ.file_name.ToLowerInvariant(), out bool alreadyOpen, false, false);

            Assert.True(alreadyOpen);
            Assert.Same(circ, again._f288_);
            Assert.Equal(1, window._f10b2_.Count);
        }
    }

    [Fact]
    public void NoSaveFlagKeepsTheFileAndReadOnlyKeepsTheComponents()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-nosave.circ");
        try
        {
            using (_c86_ window = MainWindow())
            {
                FTCircuit circ = NewCircuit(window);
                FTComponent plug = Plug(10);
                circ.Components.Add(plug);
                circ.file_name = file;
                File.WriteAllText(file, "");
                circ._f1ba5_._f261b_ |= _f2616_.WBT_NOSAVE;
                Assert.False((bool)Call(window, "_f13bc_", circ));
                Assert.Equal("", File.ReadAllText(file));

                circ._f2034_ = true;   // read-only
                plug.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                window._f13b0_(circ);
                Assert.Single(circ.Components);
            }
        }
        finally { File.Delete(file); }
    }

    // A changed project circuit whose window closes while no circuit window is active closes with
    // no prompt: its project keeps it.
    [Fact]
    public void ChangedProjectCircuitClosesWithNoWindowActive()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            var project = new FTProject(Path.Combine(Path.GetTempPath(), "evvivan-close.prj")) { _f32a9_ = new FTTreeNode(null) };
            project._f32a9_._f32a2_(circ);
            window.Projects.Add(project);
            circ._f2174_ = true;

            Assert.Null(window._f1202_);
            Assert.True(window._f13b7_((_c17_)window._f10b2_[0]));
        }
    }

    // The fatal-only check of a drawing of 500 plugs 5 apart (checked on the worker behind the
    // wait box) marks none of them as superimposed, which is no fatal fault.
    [Fact]
    public void FatalOnlyCheckOfALargeDrawingMarksNoSuperimposedObjects()
    {
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            using (_c86_ window = MainWindow())
            {
                Worker(window, "_f1247_", "_f1505_", "_f1507_");
                FTCircuit circ = NewCircuit(window);
                for (int i = 0; i < 500; i++)
                    circ.Components.Add(Plug(10 + 5 * i));

                WithDialog<_c3b_>(() => Call(window, "_f152f_", circ, false, false, true, false), dialog => dialog.Close());
                Assert.DoesNotContain(circ.Components.Cast<FTComponent>(), c => c.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Intersect));
            }
        }
        finally { SynchronizationContext.SetSynchronizationContext(context); }
    }

    // The main window as Load makes it for projects: the library and project windows, the worker
    // that reads a project behind the wait dialog, the progress window; a project file with one
    // circuit written in it; the project window docked right.
    static _c86_ ProjectWindow(string file)
    {
        _c86_ window = MainWindow();
        window._f806_ = new _c20_(window, null);
        Worker(window, "_f1404_", "_f1405_", "_f1406_");
        window.GetType().GetField("prj_wnd", Any).SetValue(window, new _cb0_(window));
        window.GetType().GetField("_f6da_", Any).SetValue(window, new _c1ca_(""));
        window.GetType().GetField("_f1274_", Any).SetValue(window, 200);
        var tree = new FTTreeNode(null) { text = "Demo" };
        tree._f32a2_(new FTCircuit(window._f809_) { file_name = Path.Combine(Path.GetDirectoryName(file), "first.ct") });
        Assert.True(new _c1eb_(window._f809_)._f38b0_(file, new FTProject(tree) { _f14ef_ = true }, false, null));
        window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");   // its licence loop
        window.Show();
        Application.DoEvents();
        return window;
    }

    static string ProjectFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    // A project closed with its window docked and opened again is listed, and its window keeps
    // the panel's width (Mono's resize events on the docked window undid both).
    [Fact]
    public void ProjectClosedAndOpenedAgainIsListed()
    {
        string dir = ProjectFolder(), file = Path.Combine(dir, "demo.prj");
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            using (_c86_ window = ProjectWindow(file))
            {
                window._f1421_((FTProject)Call(window, "_f1407_", file));
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); }
                Call(window, "_f1407_", file);
                Application.DoEvents();

                var projects = (Form)Field(window, "prj_wnd");
                TabControl tabs = (TabControl)Field(projects, "tabControl1");
                Assert.Equal("first", ((TreeView)tabs.TabPages.Cast<TabPage>().Single().Tag).Nodes[0].Nodes.Cast<TreeNode>().Single().Text.Split(' ').Last());
                Assert.Equal(window._f172e_.Width, projects.Width);
                Assert.True(projects.Width < 1000);
            }
        }
        finally { SynchronizationContext.SetSynchronizationContext(context); Directory.Delete(dir, true); }
    }

    // File > save project as writes the active project under the name chosen, and that opens.
    [Fact]
    public void ProjectSavedUnderANewNameOpensUnderIt()
    {
        string dir = ProjectFolder(), file = Path.Combine(dir, "demo.prj"), renamed = Path.Combine(dir, "renamed.prj");
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            using (_c86_ window = ProjectWindow(file))
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                Call(window, "_f1407_", file);
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.GetType().Name == "DialogForm")   // the file dialog
                        {
                            object dialog = Field(form, "owner");
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = renamed;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                        }
                        else if (form is _cdf_) form.Close();   // the new project's properties
                };
                timer.Start();
                ((ToolStripMenuItem)Field(window, "MenuItemProjectSaveAs")).PerformClick();

                Assert.Equal(renamed, window.Projects.Cast<FTProject>().Single().file_name);
                Assert.Equal("Demo", new _c1eb_(window._f809_)._f3879_(renamed, null)._f32a9_.text);
            }
        }
        finally { SynchronizationContext.SetSynchronizationContext(context); Directory.Delete(dir, true); }
    }
}
