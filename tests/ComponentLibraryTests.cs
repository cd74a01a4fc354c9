using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The knowledge base and symbol library the build puts beside the program, read as the start
// reads them, in the library window (_c20_); a symbol chosen there goes into a circuit window
// through Edit > Copy and Edit > Paste; copy and paste carry components between circuit windows.
public class ComponentLibraryTests
{
    // The main window shown, with the shipped knowledge base and the library window docked left
    // on the shipped symbol library, as Load sets them up (its licence loop does not run).
    static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        SharedResources._f257c_ = AppDomain.CurrentDomain.BaseDirectory;   // the build's data folders
        window._f11e2_ = new _c86_._c88_(window, null, null);
        window._f809_ = new _c1eb_(null)._f3914_(Path.Combine(SharedResources._f2592_, "compat.kb"));
        window._f806_ = new _c20_(window, null);
        window.DockDiagram(window._f806_, window._f7f1_);
        FTProject sym = window._f806_._f71c_(Path.Combine(SharedResources._f257c_, "sym", "sym5.lib"));
        window._f806_._f6e4_(window._f11e2_._f1110_, sym);
        window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");   // its licence loop
        window.Show();
        Application.DoEvents();
        return window;
    }

    static FTCircuit NewCircuit(_c86_ window)
    {
        ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemNew", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(window)).PerformClick();
        Application.DoEvents();
        return ((_c17_)window._f10b2_[window._f10b2_.Count - 1])._f288_;
    }

    static TreeNode Find(TreeNodeCollection nodes, string text) =>
        nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);

    [Fact]
    public void LibraryWindowShowsTheShippedSymbolsOfTheKnowledgeBaseTypes()
    {
        using (_c86_ window = MainWindow())
        {
            TreeView tree = window._f806_.Controls.OfType<TreeView>().Single();
            Assert.NotNull(Find(tree.Nodes, "3/2-way valve"));
            Assert.NotNull(Find(tree.Nodes, "Indicator lamp"));

            FTCircuit valve = window._f806_._f750_("3/2-way valve");
            FTComponent comp = valve.Components.Cast<FTComponent>().Single();
            _c166_._c167_ type = window._f809_._f2e07_(comp);
            Assert.Equal("Pneu.Valve", type._f1239_);
            // kinds as the knowledge base file gives them
            var kinds = type._f3936_();
            Assert.Equal(_c166_._c167_._c194_._f2d7c_._e1a7_, kinds["qn"]._f2d7d_);
            Assert.Equal(_c166_._c167_._c194_._f2d7c_.State, kinds["open"]._f2d7d_);
            Assert.Equal(_c166_._c167_._c194_._f2d7c_.Output, kinds["q"]._f2d7d_);
        }
    }

    // The library holds a symbol of a knowledge-base type for each part the jobs place: the
    // scopes, the outside links (the DDE input read in its mode, which the writer writes as True)
    // and a Grafcet step.
    [Fact]
    public void LibraryHoldsTheScopesOutsideLinksAndGrafcetStep()
    {
        using (_c86_ window = MainWindow())
        {
            foreach (var (symbol, type) in new[] { ("Oscilloscope", "Elec.Oscilloscope"), ("2-channel oscilloscope", "Elec.Oscilloscope2"), ("DDE input", "ET.IO.DDEIn"),
                ("OPC input", "ET.IO.DDEIn"), ("EasyPort input", "ET.IO.DDEIn"), ("DDE output", "ET.IO.DDEOut"), ("Grafcet step", "Grafcet.Step") })
                Assert.Equal(type, window._f809_._f2e07_(window._f806_._f750_(symbol).Components.Cast<FTComponent>().Single())._f1239_);
            Assert.True(window._f806_._f750_("DDE input").Components.Cast<FTComponent>().Single()._f2633_._f2a1f_("DDEMode"));
        }
    }

    // The shipped Grafcet step keeps its symbol shown when its dialog makes it an initial step
    // (the dialog shows only the Static and flag-named layers; the initial frame comes from the flags).
    [Fact]
    public void GrafcetStepKeepsItsSymbolWhenMadeInitial()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            FTComponent step = window._f806_._f750_("Grafcet step").Clone(true, true, true)[0];
            circ.Components.Add(step);
            window._f4ed_(circ, step);
            _c67_ dialog = Application.OpenForms.OfType<_c67_>().Single();
            ((GrafcetUserControl.StepUserControl)typeof(_c67_).GetField("PropGrafcetStepDisplay", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).grafstp = GrafcetUserControl.Steps.Initial;
            dialog.ButtonOK.PerformClick();
            Assert.Equal("initial", step._f2633_._f2a22_("flags"));
            Assert.All(step.GraphProps.Layers, l => Assert.True(l.visible));
        }
    }

    // View > connector descriptions > all shows the designations of a shipped symbol's connectors.
    [Fact]
    public void ConnectorDescriptionsShowTheShippedDesignations()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            FTComponent lamp = window._f806_._f750_("Indicator lamp").Clone(true, true, true)[0];
            circ.Components.Add(lamp);
            object all = typeof(_c86_).GetField("MenuItemDisplayConnectorDescriptionsAll", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            window.SelectionMenuItemReplaceConnDescrParts_Click(all, EventArgs.Empty);
            Assert.Equal(new[] { "1", "2" }, lamp.Cast<FTConnector>().Select(c => c._f2b1b_.GraphProps.visible ? c._f2b1b_.GraphProps.text_box._f2230_[0] : null));
        }
    }

    [Fact]
    public void SymbolCopiedInTheLibraryIsPastedIntoTheCircuit()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit circ = NewCircuit(window);
            TreeView tree = window._f806_.Controls.OfType<TreeView>().Single();
            tree.SelectedNode = Find(tree.Nodes, "3/2-way valve");
            tree.Focus();
            Application.DoEvents();
            window._f7c2_(null, EventArgs.Empty);   // Edit > Copy

            ((_c17_)window._f10b2_[0]).DrawPanel.Focus();
            Application.DoEvents();
            window._f7c4_(null, EventArgs.Empty);   // Edit > Paste

            Assert.Equal("Pneu.Valve", circ.Components.Cast<FTComponent>().Single()._f2633_.MoName);
        }
    }

    [Fact]
    public void ComponentsCopiedFromOneCircuitArePastedIntoAnother()
    {
        using (_c86_ window = MainWindow())
        {
            FTCircuit first = NewCircuit(window);
            window._f13b6_(first);   // copy on an empty circuit copies nothing
            foreach (string symbol in new[] { "3/2-way valve", "Single-acting cylinder" })
            {
                FTComponent comp = window._f806_._f750_(symbol).Clone(true, true, true)[0];
                comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                first.Components.Add(comp);
            }
            window._f13b6_(first);   // Edit > Copy on the active circuit

            FTCircuit second = NewCircuit(window);
            window._f7c4_(null, EventArgs.Empty);   // Edit > Paste

            Assert.Equal(new[] { "Pneu.Valve", "Pneu.Cylinder" }, second.Components.Cast<FTComponent>().Select(c => c._f2633_.MoName));
            Assert.Equal(2, first.Components.Count);
        }
    }

    // A component pressed in the circuit window and moved onto a shown state-diagram dialog
    // (the library's state diagram, beside the main window) is handed to the dialog, and listed in it when released there.
    [Fact]
    public void ComponentDraggedOntoAStateDiagramIsListedInIt()
    {
        using (_c86_ window = MainWindow())
        {
            window.Bounds = new System.Drawing.Rectangle(0, 0, 400, 400);
            FTCircuit circ = NewCircuit(window);
            FTComponent valve = window._f806_._f750_("3/2-way valve").Clone(true, true, true)[0];
            valve.GraphProps.origin = new PointD(40, 40);
            valve.GraphProps.layer = circ._f2097_;
            valve.GraphProps._f272a_();
            circ.Components.Add(valve);
            FTComponent diagram = window._f806_._f750_("State diagram").Clone(true, true, true)[0];   // the shipped one
            circ.Components.Add(diagram);
            var dialog = new _cd5_(circ, diagram.ID, window);
            dialog._f72_();
            dialog.Show();
            dialog.Location = new System.Drawing.Point(450, 0);
            Application.DoEvents();

            _c17_ view = (_c17_)window._f10b2_[0];
            var any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var offset = (System.Drawing.Point)typeof(_c17_).GetProperty("_f2fb_", any).GetValue(view);
            double zoom = (double)typeof(_c17_).GetField("zoom", any).GetValue(view);
            var press = new System.Drawing.Point(offset.X + (int)(48 * zoom), offset.Y + (int)(52 * zoom));
            var over = view.DrawPanel.PointToClient(new System.Drawing.Point(dialog.Left + 200, dialog.Top + 200));
            typeof(_c17_).GetMethod("_f4db_", any).Invoke(view, new object[] { view.DrawPanel, new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0) });
            typeof(_c17_).GetMethod("_f403_", any).Invoke(view, new object[] { view.DrawPanel, new MouseEventArgs(MouseButtons.Left, 0, over.X, over.Y, 0) });
            typeof(_cd5_).GetMethod("StateView_MouseUp", any).Invoke(dialog, new object[] { dialog, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0) });

            TreeView rows = (TreeView)typeof(_cd5_).GetField("StateView", any).GetValue(dialog);
            Assert.Equal(valve.ID, ((FTCircuit._cfa_._cfb_)rows.Nodes.Cast<TreeNode>().Single().Tag)._f5a_);
            dialog.Close();
        }
    }

    // Library > open library shows the library opened; a user's symbol whose file name names no
    // technology is kept by the technology filter through its pneumatic connectors.
    [Fact]
    public void LibraryOpenedByTheUserIsShownWithItsSymbols()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-user.lib");
        using (_c86_ window = MainWindow())
        using (var timer = new Timer { Interval = 100 })
        {
            var lib = new FTProject(file) { _f32a9_ = new FTTreeNode(null) { text = "Mine" }, _f14ef_ = true };
            var lift = new FTCircuit(window._f809_) { file_name = "lift.ct", description = "Lift" };
            lift.Components.Add(window._f806_._f750_("3/2-way valve").Clone(true, true, true)[0]);
            lib._f32a9_._f32a2_(lift);
            Assert.True(new _c1eb_(window._f809_)._f38b0_(file, lib, false, null));
            window._f806_._f71d_(new[] { "pneu" });
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (form == null) return;
                timer.Stop();
                object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemLibrary", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(window))
                .DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "~MenuItemOpenLibrary").PerformClick();

            Assert.Equal(file, window._f806_._f724_().file_name);
            Assert.NotNull(Find(window._f806_.Controls.OfType<TreeView>().Single().Nodes, "Lift"));
        }
        File.Delete(file);
    }
}
