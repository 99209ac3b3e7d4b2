using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Taltanor.Startup;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Startup
{
    public class FirstStartTests
    {
        [Fact]
        public void FirstStartAsksToConfigureNow()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            List<string> messages = null;
            // Reads each message box and closes every dialog that Configure opens.
            OnStaThread(() => messages = Answering(() => new StartUp("WFMAG", name, 10206).Configure(), DialogResult.None, true));
            Directory.Delete(DataPath(name), true);

            Assert.EndsWith("WF-MAG.\nSkonfiguruj teraz połączenie do właściwej bazy.", messages.First());
        }
    }
}
