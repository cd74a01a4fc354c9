using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The main window's commands: the menu state follows what is open (_f121a_), and File > Export
// as DXF writes the circuit's lines and designations, read back through GalriVia's DXF import.
public class MainWindowCommandsTests
{
    [Fact]
    public void WithNoCircuitOpenTheCircuitCommandsAreOff()
    {
        using (var window = new _c86_(new string[0]))
        {
            window._f11e2_ = new _c86_._c88_(window, null, null);   // the options Load reads
            window._f121a_();
            foreach (string name in new[] { "MenuItemSimExecute", "MenuItemViewZoomIn", "MenuItemSelectAll", "MenuItemProjectProps", "MenuItemCloseWindow", "MenuItemCircuitProps" })
            {
                var item = (ToolStripMenuItem)typeof(_c86_).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                Assert.False(item.Enabled, name);
            }
        }
    }

    // The direction-arrow items stay on with no circuit open; a click on one leaves the window as it is.
    [Fact]
    public void WithNoCircuitOpenADirectionArrowsClickDoesNothing()
    {
        using (var window = new _c86_(new string[0]))
        {
            window._f11e2_ = new _c86_._c88_(window, null, null);
            var item = (ToolStripMenuItem)typeof(_c86_).GetField("ViewMenuDirectionArrowsForAllTerminals", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            item.PerformClick();
            Assert.Null(window._f1202_);
        }
    }

    [Fact]
    public void DxfExportWritesLinesThatImportReadsBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-export.dxf");
        try
        {
            Assert.True(new DxfImageExport(null, null).Open(file, GalriViaCircuitTests.TwoConnectedSymbols(), 1.0, null, 0, false));

            string[] lines = File.ReadAllLines(file);
            Assert.Contains("LINE", lines);
            Assert.Equal("EOF", lines.Last());
            Assert.NotNull(new _c15f_(null, null)._f2cbb_(file, null, 4, false, false, false));
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void DxfTextsEscapeNonAsciiOnlyWhenAsked()
    {
        FTCircuit circ = GalriViaCircuitTests.TwoConnectedSymbols();
        ((FTComponent)circ.Components[0]).designation = "Ä1";
        string file = Path.Combine(Path.GetTempPath(), "evvivan-text.dxf");
        try
        {
            new DxfImageExport(null, null).Open(file, circ, 1.0, null, 0, true);
            Assert.Contains("\\U+00C41", File.ReadAllLines(file));
            new DxfImageExport(null, null).Open(file, circ, 1.0, null, 0, false);
            Assert.Contains("?1", File.ReadAllLines(file));
        }
        finally { File.Delete(file); }
    }
}
