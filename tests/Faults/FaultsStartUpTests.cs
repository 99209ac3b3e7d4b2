using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Taltanor.Startup;
using Xunit;

namespace Tests.Faults
{
    public class FaultsStartUpTests
    {
        [Fact]
        public void FirstStartAsksToConfigureNow()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            List<string> messages = new List<string>();
            Thread ui = new Thread(() =>
            {
                // Reads each message box and closes every dialog that Configure opens.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null) messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                new StartUp("WFMAG", name, 10206).Configure();
                timer.Stop();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Taltanor/" + name, true);

            Assert.EndsWith("WF-MAG.\nSkonfiguruj teraz połączenie do właściwej bazy.", messages.First());
        }
    }
}
