using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Dialogs
{
    /// <summary>
    /// Starts ElneRio.exe as the README does and answers its windows with xdotool on the test display
    /// (window names are matched by their ASCII parts).
    /// </summary>
    public class ProgramStartTests
    {
        private static readonly string ProgramName = ElneRio.ProgramInfo.ProgramName;

        // Runs the steps against a started ElneRio.exe, which is killed afterwards if it still runs.
        private static void WithProgram(Action<Process> steps)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(ElneRio.MainForm).Assembly.Location + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(info))
            {
                try
                {
                    steps(program);
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        private static string Xdotool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        private static void WaitForWindowAndPress(string title, string key)
        {
            for (int i = 0; i < 120 && Xdotool("search --name \"" + title + "\"") == ""; i++)
            {
                Thread.Sleep(500);
            }
            Assert.NotEqual("", Xdotool("search --name \"" + title + "\""));
            Thread.Sleep(500);
            Xdotool("key " + key);
        }

        [Fact]
        public void WithoutConfigurationItAsksToConfigureAndOpensTheWfmagConnectionForm()
        {
            using (ConfigSetAside(ProgramName))
            {
                WithProgram(program =>
                {
                    WaitForWindowAndPress("czenie z podmiotem$", "Return");
                    WaitForWindowAndPress("^Konfiguracja po", "Escape");
                });
            }
        }

        [Fact]
        public void WithAServerThatDoesNotAnswerItReportsOffersTheResetAndExitsWithOne()
        {
            using (ConfigSetAside(ProgramName))
            {
                WriteConfig(ProgramName, DeadServer, 1);
                WithProgram(program =>
                {
                    WaitForWindowAndPress("d programu$", "Return");
                    WaitForWindowAndPress("Reset konfiguracji", "Escape");
                    Assert.True(program.WaitForExit(20000));
                    Assert.Equal(1, program.ExitCode);
                });
                Assert.True(File.Exists(DataPath(ProgramName) + "/Config.cfg"));
            }
        }
    }
}
