using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
