using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The main window's menu items and tool buttons run the jobs they are joined to in _ff_ (the
// window built behind the licence check, a new circuit with three plugs, all selected as the
// circuit window selects them): what each job leaves in the circuit or its window is read back.
public class MainWindowWiringTests
{
    static readonly FieldInfo[] Fields = typeof(_c86_).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    static void Click(_c86_ window, string item)
    {
        foreach (FieldInfo f in Fields) if (f.Name == item) ((ToolStripItem)f.GetValue(window)).PerformClick();
    }

    // The window shown (its Load, the licence loop, left out) with a new circuit active in it.
    static FTCircuit Circuit(_c86_ window, params double[] xy)
    {
        window.Load -= (System.EventHandler)System.Delegate.CreateDelegate(typeof(System.EventHandler), window, "_f12c3_");
        // The tool strips stay off the screen (their buttons click all the same): under Xvfb, Mono
        // scrolls the text of their combo boxes with an X call that can wait for ever.
        foreach (FieldInfo f in Fields) if (f.Name == "toolStripContainer1") window.Controls.Remove((Control)f.GetValue(window));
        window.Show();
        FTCircuit circ = window._f13a7_(null);
        Application.DoEvents();
        for (int i = 0; i < xy.Length; i += 2)
        {
            FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
            plug.GraphProps.origin = new PointD(xy[i], xy[i + 1]);
            plug.GraphProps.layer = circ._f2097_;   // on the active layer, where the window inserts
            plug.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
            plug.GraphProps._f272a_();
            circ.Components.Add(plug);
        }
        window._f121a_();   // the items' state follows the selection, as after a click in the circuit
        return circ;
    }

    static double X(FTCircuit circ, int i) => ((FTComponent)circ.Components[i]).GraphProps.origin.X;

    [Fact]
    public void AlignLeftLinesTheSelectionUpOnItsLeftmost()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window, 100, 100, 200, 130, 300, 170);
            Click(window, "ToolStripButtonAlignLeft");
            Assert.Equal(new[] { 100.0, 100.0, 100.0 }, new[] { X(circ, 0), X(circ, 1), X(circ, 2) });
            Click(window, "MenuItemAlignBottom");
            Assert.Equal(((FTComponent)circ.Components[2]).GraphProps.origin.Y, ((FTComponent)circ.Components[0]).GraphProps.origin.Y);
        }
    }

    [Fact]
    public void MirrorFlipsTheSelectionInPlace()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window, 100, 100);
            FTComponent plug = (FTComponent)circ.Components[0];
            Click(window, "MenuItemMirrorHorizontally");
            Assert.Equal(-1.0, plug.GraphProps._f0_);
            Assert.Equal(1.0, plug.GraphProps._f1_);
            Assert.Equal(100.0, plug.GraphProps.origin.X, 6);
            Assert.Equal(FTCircuit._f2123_.Circuit, circ._f2124_);   // the circuit view stays
            plug.GraphProps._f272a_();
            window._f121a_();
            Click(window, "ToolStripButtonVMirror");
            Assert.Equal(-1.0, plug.GraphProps._f1_);
        }
    }

    [Fact]
    public void GridRulersBordersAndDividersToggleOnTheCircuitWindow()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            Circuit(window);
            _c17_ view = window._f1202_;
            bool grid = view._f2dd_, rulers = view._f2de_, borders = view._f2dc_, dividers = view._f2df_;
            Click(window, "MenuItemShowGrid");
            Click(window, "ToolStripButtonViewRulers");
            Click(window, "MenuItemShowPageBorders");
            Click(window, "ToolStripButtonViewPageDividers");
            Assert.Equal(new[] { !grid, !rulers, !borders, !dividers }, new[] { view._f2dd_, view._f2de_, view._f2dc_, view._f2df_ });
            Click(window, "ToolStripButtonViewGrid");
            Assert.Equal(grid, view._f2dd_);
        }
    }

    // Ctrl+A in the circuit window (the key as the window processes it) runs Edit > select all;
    // Edit > delete then removes every object.
    [Fact]
    public void CtrlASelectsEveryObjectAndDeleteRemovesThem()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window, 100, 100, 200, 130, 300, 170);
            foreach (FTComponent c in circ.Components) c.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
            window._f121a_();
            var panel = (Control)window._f1202_.GetType().GetField("DrawPanel", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(window._f1202_);
            var key = Message.Create(panel.Handle, 0x100, (System.IntPtr)Keys.A, System.IntPtr.Zero);   // WM_KEYDOWN
            object[] args = { key, Keys.Control | Keys.A };
            Assert.True((bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args));
            Assert.All(circ.Components.Cast<FTComponent>(), c => Assert.Equal(FTComponent.ComponentGraphics.State.Selected, c.GraphProps.state));
            window._f121a_();
            Click(window, "MenuItemDelete");
            Assert.Empty(circ.Components);
        }
    }

    [Fact]
    public void GroupThenUngroup()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window, 100, 100, 200, 100);
            Click(window, "MenuItemGroup");
            Assert.Equal(3, circ.Components.Count);
            FTComponent group = (FTComponent)circ.Components[2];
            Assert.Same(group, ((FTComponent)circ.Components[0]).GroupParent);
            group.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
            window._f121a_();
            Click(window, "MenuItemUngroup");
            Assert.Null(((FTComponent)circ.Components[0]).GroupParent);
            Assert.DoesNotContain(group, circ.Components);
        }
    }

    [Fact]
    public void ZoomRectangleConnectorDescriptionsAndDirectionArrows()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window);
            Click(window, "ToolStripButtonZoomRect");
            Assert.True(window._f1202_._f4d8_());
            Click(window, "MenuItemDisplayConnectorDescriptionsNone");
            Assert.Equal(FTCircuit._f2027_.None, circ._f2028_);
            Click(window, "ViewMenuDirectionArrowsForAllTerminals");
            Assert.Equal(FTCircuit._f2027_.All, circ._f2029_);
        }
    }

    // Renumber all: the settings dialog and each proposed designation taken with OK; the plugs
    // (own part "X") are numbered in the default fluidic designation format.
    [Fact]
    public void RenumberAllNumbersThePlugs()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        using (var timer = new Timer { Interval = 100 })
        {
            FTCircuit circ = Circuit(window, 100, 100, 200, 100, 300, 100);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if ((f is _cbc_ || f is _cba_) && f.Visible) f.DialogResult = DialogResult.OK;
            };
            timer.Start();
            Click(window, "MenuItemRenumberAll");
            timer.Stop();
            Assert.Equal(new[] { "X1", "X2", "X3" }, new[] { 0, 1, 2 }.Select(i => ((FTComponent)circ.Components[i]).designation));
        }
    }

    // A circuit window whose circuit is let go (as its closing leaves it) counts as one with no
    // circuit: the rest of the update still runs and turns Delete off.
    [Fact]
    public void CircuitWindowWithoutItsCircuitTurnsDeleteOff()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            Circuit(window, 100, 100);
            var delete = (ToolStripMenuItem)Fields.Single(f => f.Name == "MenuItemDelete").GetValue(window);
            Assert.True(delete.Enabled);
            window._f1202_._f288_ = null;
            window._f121a_();
            Assert.False(delete.Enabled);
        }
    }

    [Fact]
    public void ScaleAndRotateModesExcludeEachOther()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            Circuit(window);
            FieldInfo scale = typeof(_c86_).GetField("_f10e8_", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            FieldInfo rotate = typeof(_c86_).GetField("_f10e9_", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Click(window, "ToolStripButtonEnableScale");
            Assert.True((bool)scale.GetValue(window));
            Click(window, "MenuItemEnableRotate");
            Assert.Equal(new[] { false, true }, new[] { (bool)scale.GetValue(window), (bool)rotate.GetValue(window) });
        }
    }

    // File > new window: a second window on the active circuit at its zoom, near what the first
    // shows (a new window has no stored view to restore when it takes the circuit view).
    [Fact]
    public void NewWindowShowsTheCircuitAtItsZoom()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            FTCircuit circ = Circuit(window, 100, 100);
            _c17_ first = window._f1202_;
            first._f315_(2, new PointD(0, 0));
            Click(window, "MenuItemNewWindow");
            _c17_ second = window._f1202_;
            Assert.NotSame(first, second);
            Assert.Same(circ, second._f288_);
            Assert.Equal(2.0, second._f28d_());
            Assert.InRange(-second._f2fa_.X, 0, second.DrawPanel.ClientSize.Width);
            Assert.InRange(-second._f2fa_.Y, 0, second.DrawPanel.ClientSize.Height);
        }
    }

    // Simulation > next page and rewind step through a presentation (a .shw file: its description,
    // then one page a line), opened as File > Open opens it; rewind goes back to the first page.
    [Fact]
    public void PresentationGoesToTheNextPageAndRewindsToTheFirst()
    {
        string dida = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "dida", "pneu", "en");
        string shw = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".shw");
        System.IO.File.WriteAllLines(shw, new[] { "Basics", System.IO.Path.Combine(dida, "p1.ct"), System.IO.Path.Combine(dida, "p2.ct"), System.IO.Path.Combine(dida, "p3.ct") });
        try
        {
            using (_c86_ window = RegistrationDidacticsTests.MainWindow())
            {
                Circuit(window);
                window._f13e2_(shw, out bool open, false, true);
                ToolStripItem rewind = (ToolStripItem)typeof(_c86_).GetField("ToolStripButtonRewind", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(window);
                Assert.False(rewind.Enabled);   // on the first page
                Click(window, "MenuItemSimForward");
                Assert.Equal(System.IO.Path.Combine(dida, "p2.ct"), window._f1202_._f288_.file_name);
                window._f121a_();
                Assert.True(rewind.Enabled);
                rewind.PerformClick();
                Assert.Equal(System.IO.Path.Combine(dida, "p1.ct"), window._f1202_._f288_.file_name);
                Assert.Equal(1, window._f1202_._f2b2_);
            }
        }
        finally { System.IO.File.Delete(shw); }
    }
}
