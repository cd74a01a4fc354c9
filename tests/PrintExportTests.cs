using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// File > Export of a two-symbol circuit as the main window runs it (_f1569_, behind the licence
// check): a GIF and a TIF below 16 bit, a PDF page and a DXF drawing that File > Import DXF reads back; the
// language choice from the shipped db/lang.db; the connector list of the Add-ons menu. Printing
// needs an installed printer (none under Xvfb) and is not tested here.
public class PrintExportTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);

    static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        window._f11e2_ = new _c86_._c88_(window, null, null);
        var worker = new BackgroundWorker { WorkerSupportsCancellation = true };   // the worker that writes exported pictures
        worker.DoWork += (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), window, "_f1345_");
        worker.RunWorkerCompleted += (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), window, "saveDiagramBackgroundWorker_RunWorkerCompleted");
        typeof(_c86_).GetField("_f1245_", Any).SetValue(window, worker);
        return window;
    }

    // Exports the two-symbol circuit in the format asked for to file, as File > Export does after its dialog.
    static void Export(string format, int colorDepth, string file)
    {
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            using (_c86_ window = MainWindow())
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // a failure message (~MessageFailedToSaveFile) is answered with Cancel: the export returns false
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.DialogResult = DialogResult.Cancel; };
                timer.Start();
                SharedResources._f252b_ = true;   // libpdf.so is beside Tests.dll
                FTCircuit circ = GalriViaCircuitTests.TwoConnectedSymbols();
                var options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                RectangleD extent = circ.GetRealExtent(options);
                extent.Inflate(4, 4);
                var dialog = new ExportCircuitForm(null, (int)extent.Width, (int)extent.Height, circ, -1L, null, true) { res = 100, format = format, colorDepth = colorDepth };
                dialog.UpdateSizes();
                Assert.True((bool)typeof(_c86_).GetMethod("_f1569_", Any).Invoke(window, new object[] { circ, options, extent, null, dialog, file }));
            }
        }
        finally
        {
            SharedResources._f252b_ = false;
            SharedResources.PDF = IntPtr.Zero;
            SynchronizationContext.SetSynchronizationContext(context);
        }
    }

    // An image export at 16 bits per pixel or fewer (GIF is always 8) opens with the symbols drawn
    // dark on white; at 16 bits it is drawn at 24 and reduced when written (libgdiplus draws on no 16-bit bitmap).
    [Theory]
    [InlineData("GIF", 8)]
    [InlineData("TIF", 4)]
    [InlineData("BMP", 16)]
    public void ReducedColourImageExportShowsTheSymbols(string format, int colorDepth)
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-export." + format);
        try
        {
            Export(format, colorDepth, file);
            using (var image = new Bitmap(file))
                Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).GetBrightness() < 0.5);
        }
        finally { File.Delete(file); }
    }

    // Exports the circuit as a parts list through the export command in the given format,
    // answering each message with Cancel; returns how many messages came.
    static int ExportPartsList(_c86_ window, FTCircuit circ, string format, string file)
    {
        int messages = 0;
        using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { messages++; box.DialogResult = DialogResult.Cancel; } };
            timer.Start();
            circ._f2124_ = FTCircuit._f2123_._ea6_;
            var options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            var dialog = new ExportCircuitForm(null, 100, 100, circ, -1L, null, true) { res = 100, format = format };
            typeof(_c86_).GetMethod("_f1569_", Any).Invoke(window, new object[] { circ, options, new RectangleD(0, 0, 100, 100), null, dialog, file });
        }
        return messages;
    }

    // A parts list whose PDF export fails (its editor here has no parts list control) tells of it
    // in the failure message, and drops the DrawPanel the export made.
    [Fact]
    public void FailedPartsListPdfExportTellsOfItAndDropsItsDrawPanel()
    {
        int messages;
        using (_c86_ window = MainWindow())
            messages = ExportPartsList(window, GalriViaCircuitTests.TwoConnectedSymbols(), "PDF", Path.Combine(Path.GetTempPath(), "evvivan-partslist.pdf"));
        try
        {
            Assert.Equal(1, messages);
            Assert.Null(SharedResources._f252d_);
        }
        finally { SharedResources._f252d_ = null; SharedResources.PDF = IntPtr.Zero; }
    }

    // A parts list exported to PNG writes its page with the list's column titles drawn, and stays a parts list.
    [Fact]
    public void PartsListPngExportWritesItsPage()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-partslist.png");
        try
        {
            using (_c86_ window = MainWindow())
            {
                window._f806_ = new _c20_(window, null);   // the library window, which the parts list control looks up
                FTCircuit circ = GalriViaCircuitTests.TwoConnectedSymbols();
                window._f10e5_[circ._f2141_(null)] = new System.Collections.Generic.List<_c1eb_._c1f1_>();   // its catalogue language, read
                ExportPartsList(window, circ, "PNG", file);
                Assert.Equal(FTCircuit._f2123_._ea6_, circ._f2124_);
            }
            using (var image = new Bitmap(file))
                Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).GetBrightness() < 0.5);
        }
        finally { File.Delete(file); }
    }

    // The page's picture is a run-length encoded RGB image; what the circuit draws makes some of it dark.
    [Fact]
    public void PdfExportPageShowsWhatTheCircuitDraws()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-export.pdf");
        try
        {
            Export("PDF", 24, file);
            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
            int length = int.Parse(pdf.Split(new[] { "/RunLengthDecode /Length " }, StringSplitOptions.None)[1].Split(' ')[0]);
            int start = pdf.IndexOf("stream\n", pdf.IndexOf("/RunLengthDecode")) + 7;
            bool dark = false;
            for (int i = start; i < start + length && pdf[i] != 128; )
            {
                int n = pdf[i];
                if (n < 128) { for (int k = 1; k <= n + 1; k++) dark |= pdf[i + k] < 128; i += n + 2; }
                else { dark |= pdf[i + 1] < 128; i += 2; }
            }
            Assert.True(dark);
        }
        finally { File.Delete(file); }
    }

    // The drawing holds the symbols' own lines besides the connection line, and reads back as a
    // component with those lines and the designations.
    [Fact]
    public void DxfExportHoldsTheSymbolLinesAndImportsBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-symbols.dxf");
        try
        {
            Export("DXF", 24, file);
            Assert.True(File.ReadAllLines(file).Count(l => l == "LINE") >= 6);   // 5 of the two symbols, the connection

            FTCircuit read = new _c15f_(null, null)._f2cbb_(file, null, 4, true, true, false);
            var prims = read.Components[0].GraphProps.Layers.Last()._f28a7_;
            Assert.True(prims.Length >= 8);
            Assert.Contains(prims, p => p._f2230_ != null && p._f2230_.Contains(((FTComponent)GalriViaCircuitTests.TwoConnectedSymbols().Components[0]).designation));
        }
        finally { File.Delete(file); }
    }

    // Load reads the languages from db/lang.db; the options dialog lists them and switches to the one chosen.
    [Fact]
    public void LanguageChoiceListsTheShippedLanguagesAndSwitches()
    {
        string before = SharedResources._f1110_;
        try
        {
            using (_c86_ window = MainWindow())
            {
                window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);   // as Load makes it, with the catalogue worker
                var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                worker.DoWork += (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), window, "_f131a_");
                worker.RunWorkerCompleted += (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), window, "_f131b_");
                typeof(_c86_).GetField("_f1244_", Any).SetValue(window, worker);
                SharedResources.language_list = new _c1eb_(null)._f37ec_(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "db", "lang.db"), out _cec_._sd_[] languages);
                typeof(_c86_).GetField("Languages", Any).SetValue(window, languages);
                string[] listed = null;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        _ca1_ dialog = Application.OpenForms.OfType<_ca1_>().FirstOrDefault();
                        if (dialog == null) return;
                        timer.Stop();
                        var combo = (ComboBox)Field(dialog, "comboBoxProgramLanguage");
                        listed = combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
                        combo.SelectedItem = combo.Items.Cast<_cec_._sd_>().First(l => l.ident == "DE");
                        ((Button)Field(dialog, "ButtonOK")).PerformClick();
                    };
                    timer.Start();
                    window._f14ba_(window, _ca1_._f190e_._e48_);
                }
                Assert.Contains("~P_LANGUAGE_ISO_ENUS", listed);
                Assert.Equal(6, listed.Length);
                Assert.Equal("DE", SharedResources._f1110_);
            }
        }
        finally { SharedResources._f1110_ = before; }
    }

    // A language file that is empty reads as no list; the reader does not throw.
    [Fact]
    public void EmptyLanguageFileReadsAsNoList()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
        File.WriteAllText(file, "");
        try { Assert.Null(new _c1eb_(null)._f37ec_(file, out _cec_._sd_[] languages)); }
        finally { File.Delete(file); }
    }

    // A catalogue read that fails in the background still ends in the completion handler: it
    // closes the waiting box instead of throwing on the missing result.
    [Fact]
    public void FailedCatalogueReadClosesTheWaitingBox()
    {
        using (_c86_ window = MainWindow())
        using (var box = new _c1e5_("~TitlePleaseWait"))
        {
            typeof(_c86_).GetField("_f10d8_", Any).SetValue(window, box);
            var done = new RunWorkerCompletedEventArgs(null, new IOException("xdki_EN.db"), false);
            typeof(_c86_).GetMethod("_f131b_", Any).Invoke(window, new object[] { window, done });
            Assert.Equal(DialogResult.OK, box.DialogResult);
        }
    }

    // Add-ons > connector list: one line "component:connector" per designated connector, written
    // where the save dialog points.
    [Fact]
    public void ConnectorListNamesEachDesignatedConnector()
    {
        string file = Path.Combine(Path.GetTempPath(), "evvivan-connectors.txt");
        try
        {
            using (_c86_ window = MainWindow())
            {
                // the list is of the active circuit window: the window shown, without its Load (the licence loop)
                window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
                window.Show();
                FTCircuit circ = window._f13a7_(null);
                Application.DoEvents();
                foreach (FTComponent c in GalriViaCircuitTests.TwoConnectedSymbols().Components.Cast<FTComponent>().ToList())
                {
                    c._f64e_ = true;   // as a circuit file reads a placed component
                    foreach (FTConnector cn in c) cn.designation = "1";
                    circ.Components.Add(c);
                }
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                        if (form == null) return;
                        timer.Stop();
                        object fileDialog = Field(form, "owner");
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
                    };
                    timer.Start();
                    typeof(_c86_).GetMethod("_f1671_", Any).Invoke(window, new object[] { null, EventArgs.Empty });
                }
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.All(lines, l => Assert.EndsWith(":1", l));
            }
        }
        finally { File.Delete(file); }
    }
}
