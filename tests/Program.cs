using System.Threading;
using Xunit.Runner.InProc.SystemConsole;

namespace XMIView.Tests
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            // Run leaves a thread pool item that starts a timer; Mono 6.8 aborts (SIGABRT) when
            // it shuts down while that timer is being made, so the timer gets time to start.
            Thread.Sleep(500);
            return result;
        }
    }
}
