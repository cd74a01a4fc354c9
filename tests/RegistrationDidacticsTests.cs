/*
 * Starts the main program and what it launches the way a user reaches them. This covers a separate
 * process run with --register, the Didactics menu items clicked on a main window that MainWindow
 * builds without its licence-checking Load, the update checker run against a local HTTP listener,
 * and the database manager opened on a product file written for the test. Modal dialogs are driven
 * from inside their own message loops by Windows Forms timers or Application.Idle handlers. These
 * find the open form, act on it through reflection and close it, which lets the call that opened
 * it return.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using TortaTro;
using Xunit;

// Registration, didactics material, the update check and the database manager, as the main
// program starts them.
public class RegistrationDidacticsTests
{
    // The command lines of the running processes (Mono runs a program as "mono PROGRAM ARGS").
    static (int pid, string[] args)[] Processes() => Directory.GetDirectories("/proc")
        .Select(d => int.TryParse(Path.GetFileName(d), out int pid) ? pid : 0).Where(pid => pid > 0)
        .Select(pid => { try { return (pid, File.ReadAllText("/proc/" + pid + "/cmdline").Split('\0')); } catch { return (pid, new string[0]); } })
        .ToArray();

    [Fact]
    public void RegisterArgumentStartsTheRegistrationProgramBesideTheProgramInItsLanguage()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        // The working directory is a temporary folder. Finding the registration program by its
        // full path in the test's folder therefore shows it was looked up beside the program, not
        // in the working directory.
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "EvviVan.exe") + "\" --register") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() };
        using (Process main = Process.Start(start))
            Assert.True(main.WaitForExit(30000));   // the main program hands over and ends
        (int pid, string[] args) registration = default;
        // Polls /proc up to 100 times, 100 ms apart, about 10 s in all. It looks for a process
        // whose arguments include the registration program's full path; under Mono that path is an
        // argument, not the executable.
        for (int i = 0; i < 100 && registration.pid == 0; i++, Thread.Sleep(100))
            registration = Processes().FirstOrDefault(p => p.args.Any(a => a == Path.Combine(bin, "RegisterFluidSIM.exe")));
        Assert.NotEqual(0, registration.pid);
        try
        {
            // ENUS is the language argument the main program hands on.
            Assert.Contains("ENUS", registration.args);
            Thread.Sleep(2000);
            Assert.False(Process.GetProcessById(registration.pid).HasExited);   // its form is up
        }
        finally { Process.GetProcessById(registration.pid).Kill(); }
    }

    // The main window behind the licence check (its Load never runs), on the program's folder,
    // with the options and the worker that loads a file behind the wait dialog.
    internal static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        SharedResources._f257c_ = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');   // the constructor set it to the runner's folder
        // _f11e2_ is filled here so code that reads the options finds an object rather than null.
        window._f11e2_ = new _c86_._c88_(window, null, null);
        var worker = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };
        // The worker's handlers are bound by name to the window's own _f1509_ and _f150e_, so the
        // file loading behind the wait dialog runs the window's code. The worker is then stored in
        // the private field _f1248_ through reflection.
        worker.DoWork += (System.ComponentModel.DoWorkEventHandler)Delegate.CreateDelegate(typeof(System.ComponentModel.DoWorkEventHandler), window, "_f1509_");
        worker.RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(System.ComponentModel.RunWorkerCompletedEventHandler), window, "_f150e_");
        typeof(_c86_).GetField("_f1248_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(window, worker);
        return window;
    }

    [Fact]
    public void DidacticsItemsOpenTheirShippedPagesInCircuitWindows()
    {
        // BackgroundWorker posts its completion to the synchronization context current when it
        // starts, so a Windows Forms context is installed for the worker that loads the pages. The
        // previous context is restored in finally for later tests on this thread.
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            // Each menu item is paired with the page it should open and that page's component
            // count.
            using (_c86_ window = MainWindow())
                foreach (var (item, page, components) in new[] { ("MenuItemTutorial", "p1.ct", 3), ("MenuItemComponentLibrary", "p2.ct", 2), ("MenuItemDidacticsMaterial", "p3.ct", 2) })
                {
                    ((ToolStripMenuItem)typeof(_c86_).GetField(item, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(window)).PerformClick();
                    // The window opened last, at the end of _f10b2_, holds the opened page's
                    // circuit in _f288_.
                    FTCircuit opened = ((_c17_)window._f10b2_[window._f10b2_.Count - 1])._f288_;
                    Assert.Equal(Path.Combine(SharedResources._f257c_, "dida", "pneu", "en", page), opened.file_name);
                    Assert.Equal(components, opened.Components.Count);
                }
        }
        finally { SynchronizationContext.SetSynchronizationContext(context); }
    }

    // Didactics > sample circuits lists the circuits of the program's circ folder (the shipped
    // sample), found under its path as spelt (the tests' folder bin/Debug has capitals).
    [Fact]
    public void SampleCircuitsListTheCircuitsOfTheCircFolder()
    {
        using (_c86_ window = MainWindow())
        {
            // Only pneumatics is chosen, and _f1308_ rebuilds the domains and the Didactics menu
            // from that choice before the item is clicked.
            typeof(_c86_).GetField("_f1285_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(window, new[] { "pneu" });
            window._f1308_();
            ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemSampleCircuits", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(window)).PerformClick();
            // The opened list is kept in the window's SelectFilePreview field. Its fileView's
            // _fe24_ holds the full paths listed, here the one sample circuit.
            Form list = (Form)typeof(_c86_).GetField("SelectFilePreview", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(window);
            object view = list.GetType().GetField("fileView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
            Assert.Equal(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "circ", "sample.circ") }, (string[])view.GetType().GetField("_fe24_").GetValue(view));
            list.Close();
        }
    }

    // Didactics > presentation: the pages of the shipped pack dida/pneu/en/pneu.bin chosen in the
    // presentation dialog and saved as a presentation; its first page opens, next step the second.
    [Fact]
    public void PresentationOpensThePagesChosenFromTheDidacticsPackAndStepsThroughThem()
    {
        const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
        // A random name in the temp folder for the presentation file the save dialog writes;
        // finally deletes it whether the test passes or not.
        string shw = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".shw");
        try
        {
            using (_c86_ window = MainWindow())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var saveTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                typeof(_c86_).GetField("_f1285_", Any).SetValue(window, new[] { "pneu" });
                window._f1308_();
                // Removing works because a delegate made for the same window and method equals the
                // handler already attached.
                window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");   // shown without its Load (the licence loop): the pages open as its active children
                window.Show();
                saveTimer.Tick += (s, e) =>
                {
                    // Under Mono the save dialog is a form of type DialogForm whose private owner
                    // field is the FileDialog. The file name goes into its file name combo box,
                    // and its open/save button is pressed.
                    Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (save == null) return;
                    saveTimer.Stop();
                    object fileDialog = save.GetType().GetField("owner", Any).GetValue(save);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = shw;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
                };
                timer.Tick += (s, e) =>
                {
                    // The presentation dialog is modal, so this timer ticks inside its message
                    // loop. It finds the visible _c4c_ and adds every page under the second top
                    // node of the available tree. It then starts the save timer before pressing
                    // OK.
                    _c4c_ dialog = Application.OpenForms.OfType<_c4c_>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    var tree = (TreeView)typeof(_c4c_).GetField("treeViewAvailable", Any).GetValue(dialog);
                    foreach (TreeNode page in tree.Nodes[1].Nodes)
                    {
                        tree.SelectedNode = page;
                        ((Button)typeof(_c4c_).GetField("buttonAdd", Any).GetValue(dialog)).PerformClick();
                    }
                    saveTimer.Start();   // the save dialog's own loop runs it: this tick waits for it
                    dialog.ButtonOK.PerformClick();
                };
                timer.Start();
                ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemPresentation", Any).GetValue(window)).PerformClick();
                // The saved file starts with an empty line, then has one line per page, each path
                // relative to the install root and starting with a separator.
                Assert.Equal(new[] { "", "p1.ct", "p2.ct", "p3.ct" }.Select(p => p == "" ? p : Path.DirectorySeparatorChar + Path.Combine("dida", "pneu", "en", p)), File.ReadAllLines(shw));
                Assert.Equal(Path.Combine(SharedResources._f257c_, "dida", "pneu", "en", "p1.ct"), window._f1202_._f288_.file_name);
                ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemSimForward", Any).GetValue(window)).PerformClick();
                Assert.Equal(Path.Combine(SharedResources._f257c_, "dida", "pneu", "en", "p2.ct"), window._f1202_._f288_.file_name);
            }
        }
        finally { File.Delete(shw); }
    }

    // Didactics > presentation with pneumatics and electrics installed: the electrics pack
    // dida/et/en/et.bin opens beside pneu.bin and the dialog lists its pages as a group of their own.
    [Fact]
    public void PresentationListsThePagesOfTheElectricsPack()
    {
        const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
        using (_c86_ window = MainWindow())
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            typeof(_c86_).GetField("_f1285_", Any).SetValue(window, new[] { "pneu", "et" });
            window._f1308_();
            string[] pages = null;
            timer.Tick += (s, e) =>
            {
                _c4c_ dialog = Application.OpenForms.OfType<_c4c_>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                var tree = (TreeView)typeof(_c4c_).GetField("treeViewAvailable", Any).GetValue(dialog);
                // Top nodes from the third on hold the electrics group. Each page node's Tag
                // carries its path in a public field named file, read through reflection.
                pages = tree.Nodes.Cast<TreeNode>().Skip(2).SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => (string)n.Tag.GetType().GetField("file").GetValue(n.Tag)).ToArray();
                // Setting DialogResult to Cancel ends the modal loop without saving, so the
                // PerformClick below returns.
                dialog.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            ((ToolStripMenuItem)typeof(_c86_).GetField("MenuItemPresentation", Any).GetValue(window)).PerformClick();
            Assert.Equal(new[] { "p1.ct", "p2.ct", "p3.ct" }.Select(p => Path.Combine(SharedResources._f257c_, "dida", "et", "en", p)), pages);
        }
    }

    // Options > update tab > check for updates, as the main window runs it (_f10d4_/_f10d2_): a
    // check, and on "yes" a second check that downloads; against a local server in the template
    // the program gives (product, date, version, notes, file, address, MD5, the caller's timestamp).
    [Fact]
    public void UpdateCheckThenCheckAndDownloadFetchesTheUpdate()
    {
        // A listener on port 0 gets a free loopback port from the system. It is stopped at once so
        // the HttpListener can take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        byte[] installer = Encoding.ASCII.GetBytes("the new installer");
        // The installer's MD5, as lower-case hex without dashes, is sent in the check reply beside
        // the download address.
        string md5 = BitConverter.ToString(MD5.Create().ComputeHash(installer)).Replace("-", "").ToLower();
        var server = new HttpListener();
        server.Prefixes.Add(root);
        server.Start();
        new Thread(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once server.Close runs in finally, which ends this background
                // thread.
                try { c = server.GetContext(); } catch { return; }
                // /check answers the eight lines of the reply in order, echoing the timestamp from
                // the caller's query. Any other path gets the installer bytes.
                byte[] body = c.Request.Url.AbsolutePath == "/check" ? Encoding.ASCII.GetBytes(string.Join("\n", "Product", "2026-12-01", "99.0.0.0",
                    "notes", "update.bin", root + "update.bin", md5, c.Request.QueryString["timestamp"])) : installer;
                c.Response.ProtocolVersion = HttpVersion.Version10;   // as an HTTP/1.0 server that closes each connection
                c.Response.ContentLength64 = body.Length;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }) { IsBackground = true }.Start();
        // {0} to {3} take the four parts of the version and {4} the timestamp that the server
        // echoes back.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), url = root + "check?version={0}.{1}.{2}.{3}&timestamp={4}";
        // The reply template is read from the main window's private static ASUpdateReturnTemplate,
        // so the updater parses the same layout the program uses.
        string template = (string)typeof(_c86_).GetField("ASUpdateReturnTemplate", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        try
        {
            var updater = new AlroVor(null, typeof(AlroVor).Assembly.Location) { DownloadDirectory = dir };
            AlroVor.AlroVoDownloadCompletedEventArgs done = null;
            updater.AlroVoDownloadCompleted += (s, e) => done = e;
            Assert.True(updater.CheckUpdateSync(url, template, out bool failed));
            updater.CheckUpdateAsync(url, template, true);
            // The second check runs asynchronously with download on. The loop pumps messages every
            // 10 ms for up to 20 s until AlroVoDownloadCompleted has set done.
            for (DateTime end = DateTime.Now.AddSeconds(20); done == null && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            Assert.NotNull(done);
            Assert.Equal(installer, File.ReadAllBytes(Path.Combine(dir, "update.bin")));
        }
        finally { server.Close(); }
    }

    // The database manager (_f15fd_) lists the first product database in use, which the options
    // keep (_c8b_, from the registry): here a product database of two products.
    [Fact]
    public void DatabaseManagerListsTheProductDatabaseInUse()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        var products = new System.Data.DataSet("Products");
        // One table of two PartNo rows, written with its schema so the DataSet can be read back
        // with the same table and column.
        System.Data.DataTable table = products.Tables.Add("~Products");
        table.Columns.Add("PartNo");
        table.Rows.Add("100"); table.Rows.Add("200");
        products.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
        using (_c86_ window = MainWindow())
        {
            window._f806_ = new _c20_(window, SharedResources.SymbolSpecification);   // the library window, as Load makes it
            // _c8b_ is made with all null arguments; the file becomes the first entry of its list
            // _f11e7_.
            window._f11eb_ = new ManageDataBase._c8b_(null, null, null, null, null, null);
            window._f11eb_._f11e7_.Add(file);
            int listed = -1;
            EventHandler idle = (s, e) =>
            {
                // The manager is modal, so Application.Idle fires while its loop waits. Once the
                // form exists, the handler reads the row count of its first control and closes it,
                // which lets the invoke below return.
                var manager = Application.OpenForms.OfType<ManageDataBase._c98_>().FirstOrDefault();
                if (manager == null) return;
                listed = ((DataGridView)manager.Controls[0]).Rows.Count;
                manager.Close();
            };
            Application.Idle += idle;
            // _f15fd_ is a menu handler, called with a null sender and empty event args as a click
            // would call it.
            try { typeof(_c86_).GetMethod("_f15fd_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty }); }
            finally { Application.Idle -= idle; File.Delete(file); }
            Assert.Equal(2, listed);
        }
    }
}
