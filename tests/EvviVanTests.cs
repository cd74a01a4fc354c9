using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The main window (_c86_) is built behind the licence check: its constructor lays out the menus
// (_ff_) and wires them; the licence loop runs later, in Load, which these tests never reach.
public class EvviVanTests
{
    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
    }

    // True when a Click handler is attached (the event key is EventClick on .NET, ClickEvent on Mono).
    private static bool HasClick(ToolStripItem item)
    {
        FieldInfo key = typeof(ToolStripItem).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic)
            ?? typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic);
        var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item, null);
        return events[key.GetValue(null)] != null;
    }

    [Fact]
    public void MainWindowMenusAreWired()
    {
        using (var window = new _c86_(new string[0]))
        {
            MenuStrip menu = Field<MenuStrip>(window, "menuStrip1");
            Assert.Contains(Field<ToolStripMenuItem>(window, "MenuItemFile"), menu.Items.Cast());
            foreach (string name in new[] { "MenuItemPrintFile", "MenuItemUndo", "MenuItemCut", "MenuItemPaste", "MenuItemSimExecute", "MenuItemSimStop", "MenuItemQuit", "MenuItemProjectProps", "MenuItemSimStepBack", "MenuItemActivateRepairMode" })
                Assert.True(HasClick(Field<ToolStripMenuItem>(window, name)), name);
        }
    }

    [Fact]
    public void LibraryWindowOpensAWrittenLibraryAndFindsItsSymbol()
    {
        using (var window = new _c86_(new string[0]))
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-test.lib");
            var lib = new FTProject(file);
            lib._f32a9_ = new FTTreeNode(null) { text = "Test" };
            var valve = new FTCircuit((_c166_)null) { file_name = "valve.ct" };
            lib._f32a9_.Circuits = new List<FTCircuit> { valve };
            Assert.True(new _c1eb_(window._f809_)._f38b0_(file, lib, false, null));

            var library = new _c20_(window, null);
            FTProject opened = library._f71c_(file);
            Assert.NotNull(opened);
            Assert.Same(opened, library._f71c_(file));
            Assert.NotNull(library._f750_("VALVE"));
            Assert.False(library._f730_(true));   // the program's own library stays
            library._f72b_(opened);
            Assert.True(library._f730_(true));
        }
    }
}

static class ToolStripItemsExtension
{
    public static IEnumerable<ToolStripItem> Cast(this ToolStripItemCollection items)
    {
        foreach (ToolStripItem item in items) yield return item;
    }
}
