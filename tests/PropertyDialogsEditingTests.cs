using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using ValdeVan.EvviVan.DrawingFrame.Controls;
using Xunit;
using Point = System.Drawing.Point;

// The property dialogs as the circuit window opens them while a new circuit is edited (a
// double-click on a component, a line, a connector), and the project jobs behind the Project
// menu: the drawing frame shipped in frm/, the parts-list view, terminal strips and cross
// references. The main window is built behind the licence check with its knowledge base, options,
// library window, database settings and catalogue worker, as Load makes them; property dialogs are modeless, so they are found among its pop-ups.
public class PropertyDialogsEditingTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static object Call(object owner, string name, params object[] args)
    {
        try { return owner.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }
    static T Popup<T>() where T : Form => Application.OpenForms.OfType<T>().Single();

    static _c86_ MainWindow()
    {
        var window = MainProgramWindowsTests.MainWindow();
        typeof(_c86_).GetField("_f809_", Any).SetValue(window, new _c1eb_(null)._f3914_(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kb", "compat.kb")));
        window._f806_ = new _c20_(window, SharedResources.SymbolSpecification);
        window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);
        typeof(_c86_).GetField("_f1244_", Any).SetValue(window, new System.ComponentModel.BackgroundWorker());
        return window;
    }

    // A new circuit in its window with a 3/2-way valve and a cylinder of the shipped library,
    // joined by a line on the drawing layer (points relative to the first connector's centre).
    static FTCircuit ValveAndCylinder(_c86_ window, out FTComponent valve, out FTComponent cylinder)
    {
        FTCircuit circ = window._f13a7_(null);
        FTProject lib = new _c1eb_(null)._f3879_(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fs5_lib", "pneumatics.lib"), null);
        FTComponent[] parts = lib._f32a9_.Cast<FTCircuit>().Select(c => c.Components.Cast<FTComponent>().First().Clone(true, true, true)).ToArray();
        valve = parts[0]; cylinder = parts[1];
        valve.GraphProps.origin = new PointD(60, 60);
        cylinder.GraphProps.origin = new PointD(200, 60);
        circ.Components.Add(valve);
        circ.Components.Add(cylinder);
        FTConnector a = valve._f2af3_(), b = cylinder._f2af3_();
        double up = 30 - a.Center.Y;
        a.Connect(b, new[] { new PointD(0, 0), new PointD(0, up), new PointD(b.Center.X - a.Center.X, up), new PointD(b.Center.X - a.Center.X, b.Center.Y - a.Center.Y) }, true, false)
            .GraphProps.layer = 1;
        return circ;
    }

    // A double-click at a circuit point of the window at zoom 1.
    static void DoubleClick(_c86_ window, double x, double y)
    {
        var view = (_c17_)window._f10b2_[0];
        var panel = (Control)Field(view, "DrawPanel");
        Point offset = (Point)view.GetType().GetProperty("_f2fb_", Any).GetValue(view);
        Call(view, "_f54d_", panel, new MouseEventArgs(MouseButtons.Left, 2, (int)x + offset.X, (int)y + offset.Y, 0));
    }

    // A click on empty paper ends the edit mode the double-click left; then the main window's
    // timer tick (_f7a_) hands the changed circuit to a background recalculation (bw1 for the
    // active window, bw2 for the others), whose end, posted to this thread, puts its result into
    // the circuit.
    static void ClickAndRecalculate(_c86_ window)
    {
        var context = System.Threading.SynchronizationContext.Current;
        System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            var view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            Point offset = (Point)view.GetType().GetProperty("_f2fb_", Any).GetValue(view);
            var click = new MouseEventArgs(MouseButtons.Left, 1, 300 + offset.X, 300 + offset.Y, 0);
            Call(view, "_f4db_", panel, click);
            Call(view, "_f4f3_", panel, click);
            bool done = false;
            foreach (string worker in new[] { "_f16fc_", "_f16fb_" })
                ((System.ComponentModel.BackgroundWorker)Field(window, worker)).RunWorkerCompleted += (s, e) => done = true;
            Call(window, "_f7a_", null, EventArgs.Empty);
            for (int i = 0; i < 500 && !done; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done);
        }
        finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
    }

    [Fact]
    public void ComponentDoubleClickedWhileEditingTakesItsNewDesignation()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out _);
            DoubleClick(window, 80, 66);
            _c22_ dialog = Popup<_c22_>();
            Assert.Equal("V", ((TextBox)Field(dialog, "textBoxObjectID")).Text);
            ((TextBox)Field(dialog, "textBoxObjectID")).Text = "1V7";
            ((CheckBox)Field(dialog, "modifyParentOnly")).Checked = true;   // show the designation
            ((Button)Field(dialog, "ButtonOK")).PerformClick();
            Assert.Equal("1V7", circ._f3e2_(valve.ID).designation);
            FTComponent label = circ._f3e2_(valve.ID)._f2645_;
            Assert.True(label.GraphProps.text_box.height > 0);
            ClickAndRecalculate(window);
            Assert.Equal(new[] { "1V7" }, circ._f3e2_(label.ID).GraphProps.text_box._f2230_);
        }
    }

    // The shipped valve's properties dialog lists the parameter a user edits, and a value changed
    // there is written to the component with OK.
    [Fact]
    public void ShippedValveParameterIsListedAndAChangedValueWritten()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            FTProject lib = new _c1eb_(window._f809_)._f3879_(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sym", "sym5.lib"), null);
            FTComponent valve = lib._f32a9_.Circuits.Single(c => c.file_name.EndsWith("valve.ct")).Components.Cast<FTComponent>().Single().Clone(true, true, true);
            circ.Components.Add(valve);
            window._f4ed_(circ, valve);
            _c22_ dialog = Popup<_c22_>();
            DataGridViewRow qn = ((DataGridView)Field(dialog, "DatagridviewDKIBehaviour")).Rows.Cast<DataGridViewRow>().Single();
            qn.Cells[1].Value = "250";
            ((Button)Field(dialog, "ButtonOK")).PerformClick();
            Assert.Equal("250", circ._f3e2_(valve.ID)._f2633_.Parameter["qn"]._f2def_());
        }
    }

    [Fact]
    public void LineDoubleClickedWhileEditingTakesItsNewDesignation()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out _);
            DoubleClick(window, 140, 30);
            _c7b_ dialog = Popup<_c7b_>();
            ((TextBox)Field(dialog, "textBoxDesignation")).Text = "P1";
            ((CheckBox)Field(dialog, "checkBoxShowDesignation")).Checked = true;
            ((Button)Field(dialog, "ButtonOK")).PerformClick();
            FTLine line = circ._f3e2_(valve.ID)._f2af4_().First(c => c.line != null).line;
            Assert.Equal("P1", line.designation);
            Assert.True(line._f2645_.GraphProps.text_box.height > 0);   // its label is drawn
            long label = line._f2645_.ID;
            ClickAndRecalculate(window);
            Assert.Equal(new[] { "P1" }, circ._f3e2_(label).GraphProps.text_box._f2230_);   // showing the designation, not its reference
        }
    }

    [Fact]
    public void ConnectorDoubleClickedWhileEditingOpensItsDialog()
    {
        using (var window = MainWindow())
        {
            ValveAndCylinder(window, out _, out FTComponent cylinder);
            FTConnector connector = cylinder._f2af4_()[0];
            DoubleClick(window, connector.Center.X, connector.Center.Y);
            _c25_ dialog = Popup<_c25_>();
            try { Assert.Equal(connector.ID, dialog._f5d_); }
            finally { dialog.Close(); }
        }
    }

    [Fact]
    public void FreeConnectorDoubleClickedWhileEditingOpensItsDialog()
    {
        using (var window = MainWindow())
        {
            ValveAndCylinder(window, out FTComponent valve, out _);
            FTConnector connector = valve._f2af4_().First(c => c.connection == null);
            DoubleClick(window, connector.Center.X, connector.Center.Y);
            _c25_ dialog = Popup<_c25_>();
            try { Assert.Equal(connector.ID, dialog._f5d_); }
            finally { dialog.Close(); }
        }
    }

    // Draw > parts list, a click on the page, and the window's update: the table placed there has a
    // row per part, naming it.
    [Fact]
    public void PartsListDrawnByAClickListsTheComponents()
    {
        using (var window = MainWindow())
        {
            window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
            window.Show();   // on screen, behind the licence check
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out FTComponent cylinder);
            Application.DoEvents();
            circ.SetChangedFlag();
            ClickAndRecalculate(window);   // the attribute table the list reads
            FTComponent table = DrawPartsListTable(window, circ);
            Assert.Equal(new[] { valve.designation, cylinder.designation }, table.GraphProps.text_box._f2230_.Skip(1).Select(row => row.Split('\t')[1]));
        }
    }

    // The shipped frame as the page properties apply it: its components on the page, and the
    // page division drawn by the main window's _f12af_ (joined as Load joins it).
    [Fact]
    public void ShippedDrawingFrameIsEditableAndDrawsThePageDivision()
    {
        SharedResources._f12af_ = _c86_._f12af_;
        FTProject frames = new _c1eb_(null)._f3879_(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frm", "frames.prj"), null);
        FTCircuit frame = frames._f32a9_.Cast<FTCircuit>().Single();
        Assert.True(DrawingFrameEditor.IsEditable(frame.file_name));

        var page = new FTCircuit((_c166_)null);
        page.SetDrawingFrameComponents(frame.Components, frame._f2125_._f25f2_);
        FTComponent ruler = page.Components.Cast<FTComponent>().Single(c => c.designation == "$DIV_RULER_COMP");
        Assert.True(ruler.GraphProps.Layers[0].get_prim_count > 0);
    }

    [Fact]
    public void PartsListViewListsTheComponents()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = ValveAndCylinder(window, out _, out _);
            var view = (_c17_)window._f10b2_[0];
            window._f10e5_[circ._f2141_(null)] = new System.Collections.Generic.List<_c1eb_._c1f1_>();   // its catalogue, as Load's worker loads it (none ships)
            view._f31d_(_c17_._f29f_._e36_, true);   // View > Parts list (_f1471_) on the active window
            Assert.NotNull(view._f2ec_);
        }
    }

    // Answers the parts-list settings dialog (_ca8_) once it shows: only the designation and the
    // user attribute "Supplier" listed, OK.
    static void ChooseDesignationAndSupplier(Timer timer)
    {
        timer.Tick += (s, e) =>
        {
            var d = Application.OpenForms.OfType<_ca8_>().FirstOrDefault();
            if (d == null) return;
            timer.Stop();
            ((RadioButton)Field(d, "_f1b58_")).Checked = true;
            var box = (CheckedListBox)Field(d, "checkedListBoxAttributes");
            for (int i = 0; i < box.Items.Count; i++) box.SetItemChecked(i, new[] { FTConst._f2f9c_, "Supplier" }.Contains((string)Field(box.Items[i], "str")));
            d.ButtonOK.PerformClick();
        };
        timer.Start();
    }

    // Project > parts-list properties: listing only the designation and a user attribute, OK,
    // leaves the view with just those columns, one row per part (those shown in parts lists).
    [Fact]
    public void PartsListPropertiesChoiceReachesTheView()
    {
        using (var window = MainWindow())
        using (var timer = new Timer { Interval = 100 })
        {
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out FTComponent cylinder);
            valve._f64e_ = cylinder._f64e_ = true;   // "display in parts lists", as the properties dialog writes it
            valve._f2ae9_ = new System.Collections.Generic.List<FTComponent.ComponentAttribute> { new FTComponent.ComponentAttribute("Supplier", "ACME", "") };
            circ.SetChangedFlag();
            ClickAndRecalculate(window);   // the attribute table the list reads
            var view = (_c17_)window._f10b2_[0];
            window._f10e5_[circ._f2141_(null)] = new System.Collections.Generic.List<_c1eb_._c1f1_>();
            view._f31d_(_c17_._f29f_._e36_, true);
            var list = (ListView)Field(view._f2ec_, "list");
            Assert.Contains("Supplier", list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.True(list.Columns.Count > 2);

            ChooseDesignationAndSupplier(timer);
            // what Project > parts-list properties (_f1444_) calls on the active window
            Assert.True(window._ca8_(circ.PartsListSettings, view._f2ec_, circ, null, EvviVan._ca8_._f1b31_._e75_));

            Assert.Equal(new[] { SharedResources._f25b8_(FTConst._f2f9c_, circ._f2141_(null)), "Supplier" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(new[] { valve.designation + ",ACME", cylinder.designation + "," },
                list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "," + i.SubItems[1].Text));
        }
    }

    // Draw > parts list, a click on the page of the first circuit window and the window's update:
    // gives the table placed there.
    // On screen (the Draw menu draws in the active circuit window), behind the licence check: a new
    // circuit, the tool's handler, then press, move and release at each point on its panel.
    static FTCircuit DrawByMouse(_c86_ window, string tool, params (int x, int y)[] points)
    {
        window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
        window.Show();
        FTCircuit circ = window._f13a7_(null);
        Application.DoEvents();
        var view = (_c17_)window._f10b2_[0];
        var panel = (Control)Field(view, "DrawPanel");
        Point offset = (Point)view.GetType().GetProperty("_f2fb_", Any).GetValue(view);
        Call(window, tool, null, EventArgs.Empty);
        foreach (var (x, y) in points)
            foreach (string handler in new[] { "_f403_", "_f4db_", "_f4f3_" })
                Call(view, handler, panel, new MouseEventArgs(MouseButtons.Left, handler == "_f403_" ? 0 : 1, x + offset.X, y + offset.Y, 0));
        return circ;
    }

    static FTComponent DrawPartsListTable(_c86_ window, FTCircuit circ)
    {
        var view = (_c17_)window._f10b2_[0];
        var panel = (Control)Field(view, "DrawPanel");
        Point offset = (Point)view.GetType().GetProperty("_f2fb_", Any).GetValue(view);
        Call(window, "MenuItemDrawPartsList_Click", null, EventArgs.Empty);
        var at = new MouseEventArgs(MouseButtons.Left, 1, 100 + offset.X, 300 + offset.Y, 0);
        Call(view, "_f4db_", panel, at);
        Call(view, "_f4f3_", panel, at);
        ClickAndRecalculate(window);
        return circ.Components.Cast<FTComponent>().Single(c => c.GraphProps.text_box != null && c.GraphProps.text_box._f278f_);
    }

    // A parts-list table drawn on the page of the window on screen (behind the licence check),
    // recalculated, and opened as its double-click opens it: its window (_ca6_) with the list of
    // the table's settings.
    static _ca6_ PartsListTableWindow(_c86_ window, out FTCircuit circ, out FTComponent valve)
    {
        window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
        window.Show();
        circ = ValveAndCylinder(window, out valve, out _);
        valve._f2ae9_ = new System.Collections.Generic.List<FTComponent.ComponentAttribute> { new FTComponent.ComponentAttribute("Supplier", "ACME", "") };
        Application.DoEvents();
        circ.SetChangedFlag();
        ClickAndRecalculate(window);
        FTComponent table = DrawPartsListTable(window, circ);
        window._f10e5_[circ._f2141_(null)] = new System.Collections.Generic.List<_c1eb_._c1f1_>();   // its catalogue, as Load's worker loads it (none ships)
        window._f4ed_(circ, table);   // what its double-click calls
        return Popup<_ca6_>();
    }

    static ToolStripItem Command(ListView list, string key) => list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == SharedResources.TransProg(key));

    // The table window's properties command: listing only the designation and a user attribute,
    // OK, leaves the window's list and, recalculated, the table with just those columns.
    [Fact]
    public void PartsListTableWindowOpensTheTableSettings()
    {
        using (var window = MainWindow())
        using (var timer = new Timer { Interval = 100 })
        using (_ca6_ table_window = PartsListTableWindow(window, out FTCircuit circ, out FTComponent valve))
        {
            var list = (ListView)Field(table_window._f2ec_, "list");
            ChooseDesignationAndSupplier(timer);
            Command(list, "~MenuItemPartsListProps").PerformClick();

            string[] titles = { SharedResources._f25b8_(FTConst._f2f9c_, circ._f2141_(null)), "Supplier" };
            Assert.Equal(titles, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            ClickAndRecalculate(window);
            FTComponent table = circ.Components.Cast<FTComponent>().Single(c => c.GraphProps.text_box != null && c.GraphProps.text_box._f278f_);
            Assert.Equal(string.Join("\t", titles), table.GraphProps.text_box._f2230_[0]);
            Assert.Equal(valve.designation + "\tACME", table.GraphProps.text_box._f2230_[1]);
        }
    }

    // The table window's export command: the file named in the save dialog, OK in the export
    // options, holds the list's rows.
    [Fact]
    public void PartsListTableWindowExportsItsList()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-parts-list.txt");
        File.Delete(file);
        try
        {
            using (var window = MainWindow())
            using (var timer = new Timer { Interval = 100 })
            using (_ca6_ table_window = PartsListTableWindow(window, out _, out _))
            {
                var list = (ListView)Field(table_window._f2ec_, "list");
                timer.Tick += (s, e) =>
                {
                    Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (save != null)
                    {
                        object fileDialog = Field(save, "owner");
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
                    }
                    EvviVan._ca7_ options = Application.OpenForms.OfType<EvviVan._ca7_>().FirstOrDefault();
                    if (options == null) return;
                    timer.Stop();
                    ((Button)options.AcceptButton).PerformClick();
                };
                timer.Start();
                Command(list, "~MenuItemExportCircuit").PerformClick();

                Assert.Equal(list.Items.Cast<ListViewItem>().Select(i => string.Join(window._f11e2_._f11b7_.ToString(), i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))),
                    File.ReadAllLines(file));
            }
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void NewTerminalStripIsListedAndItsTerminalsFill()
    {
        using (var window = MainWindow())
        using (var timer = new Timer { Interval = 100 })
        {
            FTCircuit circ = ValveAndCylinder(window, out _, out _);
            var strips = new ManageTerminalStrips(circ, null, window, false);
            strips.Show();
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is _c9d_ d) { timer.Stop(); d.AcceptButton.PerformClick(); return; } };
            timer.Start();
            strips.Controls.OfType<Button>().First(b => b.Text == SharedResources.TransProg("~ButtonNew")).PerformClick();

            FTComponent strip = (FTComponent)strips.Controls.OfType<ListBox>().Single().Items.Cast<object>().Single();
            Assert.Equal(8, strip.TerminalStrip.terminals.Length);

            // Draw > terminals with the strip X1 and auto numbering from 1 (what its dialog hands on),
            // then two clicks on empty paper of the window on screen (behind the licence check): each
            // terminal takes the strip's next slot and the next number, and the strip's table lists them
            window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
            window.Show();
            Application.DoEvents();
            var view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            Point offset = (Point)view.GetType().GetProperty("_f2fb_", Any).GetValue(view);
            view._f491_();
            view._f49a_(strip.designation, "1", true, false, false, 1, true, true);
            view.SetMode_AddConMultiplicity();
            foreach (int x in new[] { 300, 360 })
            {
                var click = new MouseEventArgs(MouseButtons.Left, 1, x + offset.X, 300 + offset.Y, 0);
                Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.None, 0, x + offset.X, 300 + offset.Y, 0));
                Call(view, "_f4db_", panel, click);
                Call(view, "_f4f3_", panel, click);
            }
            using (var props = new _c22_(circ, strip.ID, null, window._f809_, window, window._f806_, null, _c22_._f82d_._e49_, null))
            {
                Assert.True(props._f72_());
                var grid = (DataGridView)Field(props, "dgridTerminals");
                Assert.Equal(new[] { "1", "2", "" }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => "" + r.Cells[1].Value));
            }

            // Draw > terminal assignment diagram, a click below, its dialog on the strip X1 (Activated raised, as a
            // window manager's focus would), OK, and the window's update: the table of the shipped template is
            // placed as one table group whose cells name the strip and its terminals
            SharedResources._f257c_ = AppDomain.CurrentDomain.BaseDirectory;   // the build's tpl folder
            Call(window, "miInsertList_Click", Field(window, "MenuItemDrawTerminalAssignmentDiagram"), EventArgs.Empty);
            var at = new MouseEventArgs(MouseButtons.Left, 1, 300 + offset.X, 400 + offset.Y, 0);
            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
            Call(view, "_f4db_", panel, at);
            Call(view, "_f4f3_", panel, at);
            _cda_ diagram = Popup<_cda_>();
            Call(diagram, "OnActivated", EventArgs.Empty);
            diagram.ButtonOK.PerformClick();
            FTCircuit._f2247_(circ.Components, circ, null, out _, SharedResources._f25ae_(circ, null), null, window._f11e2_._f1199_);   // the window's update after an edit
            FTComponent table = circ.Components.Cast<FTComponent>().Single(c => c._f2a4b_);
            Assert.Equal(new[] { "X1", "1", "2" }, table._f2a35_.Select(c => string.Concat(c.GraphProps.text_box._f2230_)).Where(t => t != "").Take(3));
            strips.Close();
        }
    }

    [Fact]
    public void CrossReferenceDoubleClickedOpensItsObject()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out _);
            var project = new FTProject("plant.prj") { _f32a9_ = new FTTreeNode(null) };
            project._f32a9_._f32a2_(circ);
            var references = new ManageCrossReferences(project, window);
            references.Show();
            TreeView tree = references.Controls.OfType<TreeView>().Single();
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == valve.designation);
            tree.GetType().GetMethod("OnNodeMouseDoubleClick", Any).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            _c22_ dialog = Popup<_c22_>();
            try { Assert.Equal(valve.ID, dialog._f5d_); }
            finally { dialog.Close(); references.Close(); }
        }
    }

    // Draw > dimension H with the mouse (two points, then the dimension line's height): its text
    // shows the measured length, 240 units = 60 mm, and its properties dialog shows the value and
    // takes one of its own.
    [Fact]
    public void DimensionDrawnByMouseShowsItsValueAndItsDialogChangesIt()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = DrawByMouse(window, "MenuItemDimH_Click", (120, 204), (360, 204), (360, 168));
            FTComponent dimension = circ.Components.Cast<FTComponent>().Single(c => c._f26c6_ == FTObject.ObjectType._e13a_);
            FTComponent text = dimension.GetAttributeTextComponent("~DimensionValueString");
            Assert.Equal(new[] { "60" }, text.GraphProps.text_box._f2230_);
            Assert.True(text.GraphProps.text_box.height > 0);

            window._f4ed_(circ, dimension);
            _c33_ dialog = Popup<_c33_>();
            TextBox value = dialog.Controls.OfType<TextBox>().Last();
            Assert.Equal("60", value.Text);
            value.Text = "45";
            dialog.Controls.OfType<Button>().Single(b => b.Text == SharedResources.TransProg("~ButtonOK")).PerformClick();
            Assert.Equal(new[] { "45" }, circ._f3e2_(text.ID).GraphProps.text_box._f2230_);
        }
    }

    // Draw > Line with the mouse from (100, 100) to (300, 100), i.e. 25 mm to 75 mm; in its
    // properties dialog the end point is given in cm, the start point in mm. An angle typed turns
    // the line about its middle (50 mm) and writes each point in its own box's unit.
    [Fact]
    public void LineAngleTypedWritesEachPointInItsOwnUnit()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = DrawByMouse(window, "tbEditorLineObject_Click", (100, 100), (300, 100));
            FTComponent line = circ.Components.Cast<FTComponent>().Single(c => c._f26c6_ == FTObject.ObjectType._e138_);

            window._f4ed_(circ, line);
            _c22_ dialog = Popup<_c22_>();
            try
            {
                foreach (var (unit, box, text) in new[] { ("comboBoxLeftUnit", "textBoxLeftPosition", "25"), ("comboBoxTopUnit", "textBoxTopPosition", "25"), ("comboBoxWidth", "textBoxWidth", "7.5"), ("comboBoxHeight", "textBoxHeight", "2.5") })
                {
                    ((ComboBox)Field(dialog, unit)).Text = text == "25" ? "mm" : "cm";
                    ((TextBox)Field(dialog, box)).Text = text;
                }
                var angle = (TextBox)Field(dialog, "textBoxRotationDegree");
                dialog.Activate();
                angle.Focus();
                Application.DoEvents();
                Assert.True(angle.Focused);
                angle.Text = "90";
                Assert.Equal("50", ((TextBox)Field(dialog, "textBoxLeftPosition")).Text);
                Assert.Equal("5", ((TextBox)Field(dialog, "textBoxWidth")).Text);
            }
            finally { dialog.Close(); }
        }
    }

    // A terminal's properties (the cable and dimension dialogs are filled the same way): OK writes
    // the designation back, Cancel leaves it.
    [Fact]
    public void TerminalPropertiesOkWritesAndCancelKeeps()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            var terminal = new FTComponent(FTObject.ObjectType.Terminal) { designation = "X1:1" };
            circ.Components.Add(terminal);
            foreach (var (label, answer) in new[] { ("X2:1", "~ButtonOK"), ("X9:9", "~ButtonCancel") })
            {
                window._f4ed_(circ, terminal);
                _cdb_ dialog = Popup<_cdb_>();
                TextBox designation = dialog.Controls.OfType<TextBox>().ElementAt(1);
                Assert.Equal(circ._f3e2_(terminal.ID).designation, designation.Text);
                designation.Text = label;
                dialog.Controls.OfType<Button>().Single(b => b.Text == SharedResources.TransProg(answer)).PerformClick();
            }
            Assert.Equal("X2:1", circ._f3e2_(terminal.ID).designation);
        }
    }
    // A cross reference to a component, as Insert cross reference makes it: its own link, so OK
    // writes the reference label to it.
    [Fact]
    public void CrossReferenceTextPropertiesOkWritesItsLabel()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = ValveAndCylinder(window, out FTComponent valve, out _);
            var text = new FTComponent(FTObject.ObjectType.Text) { is_cross_reference_object = true, _f2a75_ = valve };
            text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new[] { "V/1" }, "Arial", 5, System.Drawing.FontStyle.Regular, 0, System.Drawing.Color.Black,
                FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Top, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
            circ.Components.Add(text);
            window._f4ed_(circ, text);
            _c2a_ dialog = Popup<_c2a_>();
            ((TextBox)Field(dialog, "textBoxReferenceLabel")).Text = "P7";
            ((Button)Field(dialog, "ButtonOK")).PerformClick();
            Assert.Equal("P7", circ._f3e2_(text.ID)._f26e1_);
        }
    }

    [Fact]
    public void GrafcetStepPropertiesOkWritesItsName()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            var step = new FTComponent(FTObject.ObjectType.Component);
            step._f2633_.MoName = "Grafcet.Step";
            step._f2633_.Parameter = new[] { "name", "flags", "enclosedSubs" }.ToDictionary(n => n, n => (_c166_._c167_._c194_)new _c166_._c167_._c199_(n, null, ""));
            circ.Components.Add(step);
            window._f4ed_(circ, step);
            _c67_ dialog = Popup<_c67_>();
            ((GrafcetUserControl.StepUserControl)Field(dialog, "PropGrafcetStepDisplay")).Stepname = "S7";
            dialog.ButtonOK.PerformClick();
            Assert.Equal("S7", circ._f3e2_(step.ID)._f2633_._f2a22_("name"));
        }
    }

    // A transition without target info keeps its outgoing line when OK writes its properties.
    [Fact]
    public void GrafcetTransitionPropertiesOkKeepsItsOutgoingLine()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            FTComponent transition = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
            FTComponent step = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
            transition._f2633_.MoName = "Grafcet.Transition";
            step.GraphProps.origin = new PointD(0, 40);
            circ.Components.Add(transition);
            circ.Components.Add(step);
            FTConnector a = transition._f2af3_(), b = step._f2af3_();
            a._f2b21_ = "GrafcetTransitionOut";
            Assert.NotNull(a.Connect(b, new[] { a.Origin, b.Origin }, true, false));
            using (var dialog = new GrafcetPropsDlg(circ, transition.ID, window))
            {
                dialog.Show();
                dialog.ButtonOK.PerformClick();
            }
            Assert.Same(b, a.connection);
        }
    }

    // The dialog fills itself when activated (the test raises it as the window system does on show).
    [Fact]
    public void SwitchingElementsTablePropertiesOkWritesItsRotation()
    {
        using (var window = MainWindow())
        {
            FTCircuit circ = window._f13a7_(null);
            var table = new FTComponent(FTObject.ObjectType.Table);
            table.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new[] { "K1SwitchingElementsTable" }, "Arial", 5, System.Drawing.FontStyle.Regular, 0, System.Drawing.Color.Black,
                FTComponent.ComponentGraphics._f273a_.Center, FTComponent.ComponentGraphics._f273b_.Top, FTComponent.ComponentGraphics.FTTextBox.TextType.SwitchingElementsTable);
            circ.Components.Add(table);
            window._f4ed_(circ, table);
            var dialog = Popup<SwitchingElementsTablePropsDialog>();
            Call(dialog, "OnActivated", EventArgs.Empty);
            ((TextBox)Field(dialog, "textBoxRotation")).Text = "90";
            dialog.ButtonOK.PerformClick();
            Assert.Equal(90, circ._f3e2_(table.ID).GraphProps.rotation);
        }
    }

    // A saved static friction equal to a material's (wood on wood, 0.6) beside a sliding friction
    // of its own: opening the friction settings keeps the saved sliding friction.
    [Fact]
    public void FrictionSettingsKeepASavedSlidingFrictionBesideAMaterialsStaticOne()
    {
        var staticFriction = new _c166_._c167_.FTParameterReal("mu_B_ext", "", 0.6, 0, 2);
        var slidingFriction = new _c166_._c167_.FTParameterReal("mu_M_ext", "", 0.4, 0, 2);
        using (var control = new FrictionParametersControl { mu_B_ext = staticFriction, mu_M_ext = slidingFriction })
        {
            Call(control, "UserControl1_Load", control, EventArgs.Empty);
            Assert.Equal(0.4, slidingFriction.GetMoUnitValue(), 8);
        }
    }
}
