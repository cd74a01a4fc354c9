using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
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
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "EvviVan.exe") + "\" --register") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() };
        using (Process main = Process.Start(start))
            Assert.True(main.WaitForExit(30000));   // the main program hands over and ends
        (int pid, string[] args) registration = default;
        for (int i = 0; i < 100 && registration.pid == 0; i++, Thread.Sleep(100))
            registration = Processes().FirstOrDefault(p => p.args.Any(a => a == Path.Combine(bin, "RegisterFluidSIM.exe")));
        Assert.NotEqual(0, registration.pid);
        try
        {
            Assert.Contains("ENUS", registration.args);
            Thread.Sleep(2000);
            Assert.False(Process.GetProcessById(registration.pid).HasExited);   // its form is up
        }
        finally { Process.GetProcessById(registration.pid).Kill(); }
    }

    // The main window behind the licence check (its Load never runs), on the program's folder,
    // with the options and the worker that loads a file behind the wait dialog.
    static _c86_ MainWindow()
    {
        var window = new _c86_(new string[0]);
        SharedResources._f257c_ = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');   // the constructor set it to the runner's folder
        window._f11e2_ = new _c86_._c88_(window, null, null);
        var worker = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };
        worker.DoWork += (System.ComponentModel.DoWorkEventHandler)Delegate.CreateDelegate(typeof(System.ComponentModel.DoWorkEventHandler), window, "_f1509_");
        worker.RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(System.ComponentModel.RunWorkerCompletedEventHandler), window, "_f150e_");
        typeof(_c86_).GetField("_f1248_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(window, worker);
        return window;
    }

    [Fact]
    public void DidacticsItemsOpenTheirShippedPagesInCircuitWindows()
    {
        SynchronizationContext context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            using (_c86_ window = MainWindow())
                foreach (var (item, page, components) in new[] { ("MenuItemTutorial", "p1.ct", 3), ("MenuItemComponentLibrary", "p2.ct", 2), ("MenuItemDidacticsMaterial", "p3.ct", 2) })
                {
                    ((ToolStripMenuItem)typeof(_c86_).GetField(item, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(window)).PerformClick();
                    FTCircuit opened = ((_c17_)window._f10b2_[window._f10b2_.Count - 1])._f288_;
                    Assert.Equal(Path.Combine(SharedResources._f257c_, "dida", "pneu", "en", page), opened.file_name);
                    Assert.Equal(components, opened.Components.Count);
                }
        }
        finally { SynchronizationContext.SetSynchronizationContext(context); }
    }
}
