using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static Tests.TestSupport;

namespace Tests.CalvoBex
{
    public class CalvoBexTests
    {
        private static readonly string ProgramName = ElneRio.ProgramInfo.ProgramName;

        private class Service : global::CalvoBex.CalvoBex
        {
            public void Start() { OnStart(new string[0]); }
            public void Tick() { OnTimer(this, EventArgs.Empty); }
            public void End() { OnStop(); }
        }

        // Starts the service, runs its first tick (within the time allowed) and stops it; gives
        // the event log entries in the order written.
        private static string[] FirstTick(Service service, int seconds)
        {
            string dir = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            service.Start();
            Assert.True(Task.Run(() => service.Tick()).Wait(TimeSpan.FromSeconds(seconds)), "the first tick did not end");
            service.End();

            string[] messages = Directory.GetFiles(dir, "*.log", SearchOption.AllDirectories)
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                .Select(f => File.ReadAllText(f)).ToArray();
            Assert.Contains("została uruchomiona", messages[0]);
            Assert.Contains("została zatrzymana", messages.Last());
            Assert.All(messages, m => Assert.Contains("Source: " + ElneRio.ProgramInfo.ServiceName, m));
            return messages;
        }

        [Fact]
        public void WithoutConfigurationTheFirstTickLogsItAndTheMissingLicence()
        {
            string[] messages;
            Service service = new Service();
            using (ConfigSetAside(ProgramName))
            {
                messages = FirstTick(service, 60);
            }

            Assert.Equal(ElneRio.ProgramInfo.ServiceName, service.ServiceName);
            Assert.Contains(messages, m => m.Contains("nie jest prawidłowo skonfigurowany"));
            Assert.Contains(messages, m => m.Contains("Brak prawidłowej licencji"));
        }

        [Fact]
        public void WithAServerThatDoesNotAnswerTheFirstTickEndsAsNotConfigured()
        {
            string[] messages;
            using (ConfigSetAside(ProgramName))
            {
                WriteConfig(ProgramName, DeadServer, 1);
                messages = FirstTick(new Service(), 120);
            }

            Assert.Contains(messages, m => m.Contains("nie jest prawidłowo skonfigurowany"));
        }
    }
}
