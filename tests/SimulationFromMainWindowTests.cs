using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The simulation as the main window (_c86_, behind the licence check) runs it, and what it rests
// on: the circuit state (_f203a_) of a new and a stopped circuit, the domains built from the
// chosen technologies, the memory check before a start.
public class SimulationFromMainWindowTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static object Call(object owner, string name, params object[] args)
    {
        try { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
    }

    // A new circuit is edited: a component's properties dialog opens on it, with OK enabled.
    [Fact]
    public void NewCircuitIsEditedItsPropertiesDialogOpens()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
        {
            window._f806_ = new _c20_(window, SharedResources.SymbolSpecification);   // the library window, as Load makes it
            window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);
            FTCircuit circ = window._f13a7_(null);
            var comp = new FTComponent(FTObject.ObjectType.Component);
            circ.Components.Add(comp);

            window._f4ed_(circ, comp);
            _c22_ dialog = Application.OpenForms.OfType<_c22_>().Single();
            try { Assert.True(((Button)Field(dialog, "ButtonOK")).Enabled); }
            finally { dialog.Close(); }
        }
    }

    // Simulation > Execute runs a new circuit on the engine; Stop brings it back to editing, and
    // it runs again.
    [Fact]
    public void ExecuteRunsStopEndsAndExecuteRunsAgain()
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), old = SharedResources._f257c_;
        Directory.CreateDirectory(Path.Combine(root, "bin"));
        Directory.CreateDirectory(Path.Combine(root, "kb"));
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "kb", "aslib5.mo"), Path.Combine(root, "kb", "aslib5.mo"));
        try
        {
            using (_c86_ window = MainProgramWindowsTests.MainWindow())
            {
                SharedResources._f257c_ = root;   // the install root, which the window sets when made
                window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");   // its licence check
                window.Show();   // the active circuit window is its active MDI child
                FTCircuit circ = window._f13a7_(null);
                Application.DoEvents();
                Action execute = () => Call(window, "_f1641_", window, EventArgs.Empty), stop = () => Call(window, "_f1653_", window, EventArgs.Empty);   // Execute's and Stop's handlers

                execute();
                Assert.Equal(FTCircuit._f2039_.Start, circ._f203a_);
                stop();   // the running timer's next tick ends it
                SpinWait.SpinUntil(() => { Application.DoEvents(); return circ._f203a_ == FTCircuit._f2039_.None; }, 5000);
                Assert.Equal(FTCircuit._f2039_.None, circ._f203a_);
                execute();
                Assert.Equal(FTCircuit._f2039_.Start, circ._f203a_);
                stop();
                SpinWait.SpinUntil(() => { Application.DoEvents(); return circ._f203a_ == FTCircuit._f2039_.None; }, 5000);
            }
        }
        finally { SharedResources._f257c_ = old; Directory.Delete(root, true); }
    }

    // The memory check before a start finds room under Mono (kernel32 is not there).
    [Fact]
    public void MemoryCheckLetsASimulationStart()
    {
        using (_c86_ window = MainProgramWindowsTests.MainWindow())
            Assert.True((bool)Call(window, "_f164f_", window._f13a7_(null)));
    }

    // The technologies chosen give the domains found under dida/, and with several of them the
    // Didactics menu gets a submenu each.
    [Fact]
    public void ChosenTechnologiesBuildTheDomainsAndTheirMenus()
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), old = SharedResources._f257c_;
        Directory.CreateDirectory(Path.Combine(root, "dida", "pneu"));
        Directory.CreateDirectory(Path.Combine(root, "dida", "et"));
        try
        {
            using (_c86_ window = MainProgramWindowsTests.MainWindow())
            {
                SharedResources._f257c_ = root;   // the install root, which the window sets when made
                var didactics = (ToolStripMenuItem)Field(window, "MenuItemDidactics");
                int items = didactics.DropDownItems.Count;
                window.GetType().GetField("_f1285_", Any).SetValue(window, new[] { "pneu", "hyd", "et" });
                window._f1308_();

                Assert.Equal(new[] { "et", "pneu" }, window.DomainPaths.Keys.OrderBy(k => k));
                Assert.Equal(items + 2, didactics.DropDownItems.Count);
            }
        }
        finally { SharedResources._f257c_ = old; Directory.Delete(root, true); }
    }
}
