using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// Windows of the main program, begun behind the licence check: the circuit window (_c17_) as the
// main window opens it, edited through its mouse and key handlers; the options dialog (_ca1_), the
// project window (_cb0_), the object browser and the quantity-values dialog as the main window
// opens them. Modal dialogs are filled and closed with OK by a timer.
public class MainProgramWindowsTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Any).Invoke(owner, args);

    // Runs a job that shows a modal dialog of type T: a timer fills the dialog once it is shown
    // and presses its OK button, so the modal loop always ends.
    static R Confirm<T, R>(Func<R> job, Action<T> fill) where T : Form
    {
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T dialog)
                    {
                        timer.Stop();
                        fill(dialog);
                        ((Button)Field(dialog, "ButtonOK")).PerformClick();
                        if (dialog.Visible) dialog.Close();
                        return;
                    }
            };
            timer.Start();
            return job();
        }
    }

    static string Texts(TreeNodeCollection nodes)
    {
        string all = "";
        foreach (TreeNode n in nodes) all += n.Text + "\n" + Texts(n.Nodes);
        return all;
    }

    // The main window as its Load builds it before the licence check: with its options object.
    internal static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        window._f11e2_ = new _c86_._c88_(window, null, null);
        return window;
    }

    static FTComponent AddPlug(FTCircuit circ, double x, double y)
    {
        FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
        plug.GraphProps.origin = new PointD(x, y);
        circ.Components.Add(plug);
        return plug;
    }

    // File > New circuit: a circuit window on a new circuit, listed among the main window's views.
    [Fact]
    public void NewCircuitOpensInACircuitWindowThatZooms()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);

            _c17_ view = Assert.IsType<_c17_>(Assert.Single(window._f10b2_));
            Assert.Same(circ, view._f288_);
            Assert.Same(window, view.ParentWnd);
            Assert.Equal(1.25, view.ZoomIn(false));
            Assert.Equal(1.0, view.ZoomOut(false));
        }
    }

    // A rubber band drawn over a component with the mouse selects it; the Delete key removes it.
    [Fact]
    public void RubberBandSelectsAndDeleteKeyRemoves()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            _c17_ view = (_c17_)window._f10b2_[0];
            FTComponent plug = AddPlug(circ, 100, 100);
            var panel = (Control)Field(view, "DrawPanel");

            Call(view, "_f4db_", panel, new MouseEventArgs(MouseButtons.Left, 1, 90, 90, 0));
            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.Left, 0, 131, 121, 0));
            Call(view, "_f4f3_", panel, new MouseEventArgs(MouseButtons.Left, 1, 131, 121, 0));
            Assert.Equal(FTComponent.ComponentGraphics.State.Selected, plug.GraphProps.state);

            view._f547_(panel, new KeyEventArgs(Keys.Delete));
            Assert.DoesNotContain(plug, circ.Components);
        }
    }

    // A rubber band that misses the component leaves it unselected.
    [Fact]
    public void RubberBandBesideComponentSelectsNothing()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            _c17_ view = (_c17_)window._f10b2_[0];
            FTComponent plug = AddPlug(circ, 100, 100);
            var panel = (Control)Field(view, "DrawPanel");

            Call(view, "_f4db_", panel, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.Left, 0, 30, 30, 0));
            Call(view, "_f4f3_", panel, new MouseEventArgs(MouseButtons.Left, 1, 30, 30, 0));

            Assert.Equal(FTComponent.ComponentGraphics.State.Normal, plug.GraphProps.state);
        }
    }

    // Options > Options: a setting changed in the dialog and confirmed with OK is saved to the
    // registry, and the options read from there at the next start have it.
    [Fact]
    public void OptionsDialogSavesSettingThatNextStartReads()
    {
        using (var window = MainWindow())
        {
            const string key = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Default";
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key, false);
            window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);   // as Load makes it
            bool compress = !window._f11e2_._f1155_;
            bool ok = Confirm<_ca1_, bool>(() => window._f14ba_(window, _ca1_._f190e_._e48_), dialog =>
            {
                foreach (string box in new[] { "textBoxCircuitFolder", "textBoxProjectFolder", "textBoxLibraryFolder", "textBoxDrawingFramesFolder", "textBoxDataBaseFolder" })
                    ((TextBox)Field(dialog, box)).Text = Path.GetTempPath();
                ((CheckBox)Field(dialog, "checkBoxCompressFiles")).Checked = compress;
            });

            Assert.True(ok);
            var read = new _c86_._c88_(window, key, @"SOFTWARE\ValdeVan\FluidSIM\Settings\Professional");
            Assert.Equal(compress, read._f1155_);
        }
    }

    // Options > Options on a first start (nothing stored): each text size starts at a value its box
    // takes, so OK keeps it and the one changed; the designation format stays the shared default.
    [Fact]
    public void OptionsDialogOkOnFirstStartKeepsDefaultSizesAndFormats()
    {
        using (var window = MainWindow())
        {
            window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);   // as Load makes it
            var defaults = new _c86_._c88_();
            Assert.True(Confirm<_ca1_, bool>(() => window._f14ba_(window, _ca1_._f190e_._e48_),
                dialog => ((NumericUpDown)Field(dialog, "numericPartsList")).Value = 14));

            Assert.Equal(14, window._f11e2_._f1193_);
            foreach (string size in new[] { "_f118b_", "_f118c_", "_f118d_", "_f118e_", "_f118f_", "_f1190_", "_f1191_", "_f1192_", "_f1194_", "_f1195_", "_f1196_", "_f1199_", "_f11ab_" })
                Assert.Equal((size, Field(defaults, size)), (size, Field(window._f11e2_, size)));
            Assert.Equal(FTConst._f2fae_, SharedResources._f1106_);
        }
    }

    // The project window (_cb0_) as the main window fills it: a tab per project listing its
    // circuits; a double click on a circuit opens it in a circuit window.
    [Fact]
    public void ProjectWindowListsCircuitsAndOpensOneOnDoubleClick()
    {
        using (var window = MainWindow())
        {
            var project = new FTProject(Path.Combine(Path.GetTempPath(), "h16.prj"));
            project._f32a9_ = new FTTreeNode(null) { text = "Plant" };
            var circ = new FTCircuit((_c166_)null) { file_name = Path.Combine(Path.GetTempPath(), "h16-page.ct"), description = "Page 1" };
            project._f32a9_._f32a2_(circ);
            window.Projects.Add(project);
            var projects = new _cb0_(window);
            window.GetType().GetField("prj_wnd", Any).SetValue(window, projects);   // as Load makes it (_c86_.Load.cs)
            projects._f188b_(project);

            var tree = (TreeView)((TabControl)Field(projects, "tabControl1")).SelectedTab.Tag;
            TreeNode root = Assert.Single(System.Linq.Enumerable.Cast<TreeNode>(tree.Nodes));
            Assert.Same(project, root.Tag);
            TreeNode page = Assert.Single(System.Linq.Enumerable.Cast<TreeNode>(root.Nodes));
            Assert.Contains("Page 1", page.Text);

            tree.SelectedNode = page;
            Call(projects, "ProjectTreeView_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(page, MouseButtons.Left, 2, 0, 0));
            Assert.Same(circ, Assert.IsType<_c17_>(Assert.Single(window._f10b2_))._f288_);
            projects.Dispose();
        }
    }

    // The object browser (ObjectBrowserWindow) as the main window fills it: a project's objects,
    // narrowed by its search box.
    [Fact]
    public void ObjectBrowserListsComponentsMatchingItsSearch()
    {
        using (var window = MainWindow())
        {
            var project = new FTProject(Path.Combine(Path.GetTempPath(), "h16.prj"));
            project._f32a9_ = new FTTreeNode(null) { text = "Plant" };
            var circ = new FTCircuit((_c166_)null) { file_name = Path.Combine(Path.GetTempPath(), "h16-page.ct"), description = "Page 1" };
            AddPlug(circ, 100, 100).designation = "1V7";
            project._f32a9_._f32a2_(circ);
            var browser = new ObjectBrowserWindow(window);
            browser._f188b_(project);

            var tree = (TreeView)((TabControl)Field(browser, "tabControl1")).SelectedTab.Tag;
            Assert.Contains("1V7", Texts(tree.Nodes));

            ((TextBox)Field(browser, "textBoxSearch")).Text = "2V";   // the search box filters
            Assert.DoesNotContain("1V7", Texts(tree.Nodes));
            ((TextBox)Field(browser, "textBoxSearch")).Text = "1V";
            Assert.Contains("1V7", Texts(tree.Nodes));
            browser.Dispose();
        }
    }

    // Options > View quantity values: the display of pressures chosen in the dialog holds for the
    // simulated circuits, and the open circuits are marked changed.
    [Fact]
    public void QuantityValuesDialogSetsPressureDisplay()
    {
        FTCircuit._f2027_ before = SharedResources._f255e_;
        try
        {
            using (var window = MainWindow())
            {
                FTCircuit circ = window._f13a7_(null);
                circ.ResetChangedFlag();
                SharedResources._f255e_ = FTCircuit._f2027_.None;

                Confirm<ViewQuantityValuesDlg, bool>(() => { Call(window, "_f168e_", window, EventArgs.Empty); return true; },
                    dialog => ((ComboBox)Field(dialog, "comboBoxPressureDisplay")).SelectedIndex = 2);

                Assert.Equal(FTCircuit._f2027_.All, SharedResources._f255e_);
                Assert.True(circ.Changed);
            }
        }
        finally { SharedResources._f255e_ = before; }
    }
}
