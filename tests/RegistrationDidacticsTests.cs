using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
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
}
