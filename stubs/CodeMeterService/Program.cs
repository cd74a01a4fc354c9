// Stand-in for the CodeMeter licence service (CodeMeter.exe). The main program only checks that a
// process named CodeMeter runs, starts this one when none does and ends it when it quits. No
// licence container is attached, so the licence runtime stand-in refuses every request.
using System.Threading;

namespace CodeMeter
{
    public static class Service
    {
        public static void Main()
        {
            // Runs until it is ended, as the service does.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
