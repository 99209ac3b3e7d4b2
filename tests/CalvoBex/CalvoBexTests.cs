using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using static Tests.TestSupport;

namespace Tests.CalvoBex
{
    public class CalvoBexTests
    {
        private class Service : global::CalvoBex.CalvoBex
        {
            public void Start() { OnStart(new string[0]); }
            public void Tick() { OnTimer(this, EventArgs.Empty); }
            public void End() { OnStop(); }
        }

        [Fact]
        public void WithoutConfigurationTheFirstTickLogsItAndTheMissingLicence()
        {
            string dir = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            string configDir = DataPath(ElneRio.ProgramInfo.ProgramName);
            if (Directory.Exists(configDir))
            {
                Directory.Delete(configDir, true);
            }

            Service service = new Service();
            service.Start();
            service.Tick();
            service.End();

            string[] messages = Directory.GetFiles(dir, "*.log", SearchOption.AllDirectories)
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                .Select(f => File.ReadAllText(f)).ToArray();
            Assert.Contains("została uruchomiona", messages[0]);
            Assert.Contains(messages, m => m.Contains("nie jest prawidłowo skonfigurowany"));
            Assert.Contains(messages, m => m.Contains("Brak prawidłowej licencji"));
            Assert.Contains("została zatrzymana", messages.Last());
            Assert.All(messages, m => Assert.Contains("Source: " + ElneRio.ProgramInfo.ServiceName, m));
        }
    }
}
