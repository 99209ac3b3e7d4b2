using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Taltanor.Startup;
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
        private static readonly string ConfigDir = DataPath(ElneRio.ProgramInfo.ProgramName);

        private static Process Start()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(ElneRio.MainForm).Assembly.Location + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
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
            if (Directory.Exists(ConfigDir))
            {
                Directory.Delete(ConfigDir, true);
            }
            using (Process program = Start())
            {
                WaitForWindowAndPress("czenie z podmiotem$", "Return");
                WaitForWindowAndPress("^Konfiguracja po", "Escape");
                program.Kill();
            }
        }

        [Fact]
        public void WithAServerThatDoesNotAnswerItReportsOffersTheResetAndExitsWithOne()
        {
            Directory.CreateDirectory(ConfigDir);
            Crypto.EncryptToFile(ConfigDir + "/Config.cfg",
                "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Configuration><ProgramName>" + ElneRio.ProgramInfo.ProgramName + "</ProgramName>" +
                "<ProgramVersion>10206</ProgramVersion><Initialized>true</Initialized><DataSource>127.0.0.1,1</DataSource>" +
                "<AuthenticationMode>SQL</AuthenticationMode><SQLUser>u</SQLUser><SQLPassword>p</SQLPassword>" +
                "<InitialCatalog>db</InitialCatalog><InitialCatalog2/><CompanyId>1</CompanyId></Configuration>");
            using (Process program = Start())
            {
                WaitForWindowAndPress("d programu$", "Return");
                WaitForWindowAndPress("Reset konfiguracji", "Escape");
                Assert.True(program.WaitForExit(20000));
                Assert.Equal(1, program.ExitCode);
            }
            Assert.True(File.Exists(ConfigDir + "/Config.cfg"));
            Directory.Delete(ConfigDir, true);
        }
    }
}
