using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Enterprise.Tests.Start
{
    // J1: the program starts as it ships (under Mono, on the test's X display): splash, brand,
    // Remoting configuration, main window; the window stays up after its login timer has fired.
    public class MainWindowTests
    {
        private const string Title = "ValnoLia Client - Store Management System";

        [Fact]
        public void TheProgramStartsAndKeepsItsMainWindowOpen()
        {
            var bin = Path.Combine(ActionMapTests.Root, "048_ValnoLiaClientLauncher", "bin", "Debug");
            var start = new ProcessStartInfo("mono", "ValnoLia.Client.Launcher.exe")
            {
                WorkingDirectory = bin,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var program = Process.Start(start))
            {
                try
                {
                    var shown = false;
                    for (var i = 0; i < 120 && !shown && !program.HasExited; i++)
                    {
                        Thread.Sleep(1000);
                        shown = WindowTitles().Contains("\"" + Title + "\"");
                    }
                    Assert.True(shown, program.HasExited ? program.StandardError.ReadToEnd() : "no main window");

                    Thread.Sleep(5000);
                    Assert.False(program.HasExited, program.HasExited ? program.StandardError.ReadToEnd() : null);
                }
                finally
                {
                    if (!program.HasExited)
                    {
                        program.Kill();
                    }
                }
            }
        }

        private static string WindowTitles()
        {
            using (var tree = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var text = tree.StandardOutput.ReadToEnd();
                tree.WaitForExit();
                return text;
            }
        }
    }
}
