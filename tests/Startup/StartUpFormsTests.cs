using System;
using System.Reflection;
using System.Windows.Forms;
using Taltanor.Startup;
using Xunit;

namespace Tests.Startup
{
    public class StartUpFormsTests
    {
        // A server that never answers: nothing listens on port 1.
        private const string DeadServer = "127.0.0.1,1";

        /// <summary>
        /// Runs the action and closes the first message box it opens; returns "caption|text" of
        /// that box, or null when none appeared.
        /// </summary>
        private static string CloseMessageBox(Action action)
        {
            string seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        timer.Stop();
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen = f.Text + "|" + (text == null ? "" : (string)text.GetValue(f));
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void WfmagFormOpensForAFreshConfiguration()
        {
            // As StartUp.ConfigureWFMAG calls it on a first start (empty Config.cfg).
            using (StartUpFormWFMAG form = new StartUpFormWFMAG("", "", "", "", "", "", "", "Install.enc.sql", "Uninstall.enc.sql"))
            {
                form.Show();
                Application.DoEvents();

                Assert.True(form.Visible);
                Assert.True(Find<RadioButton>(form, "rbAuthentication1").Checked);
                Assert.False(Find<TextBox>(form, "tbSQLUser").Enabled);
                Assert.Equal(-2, form.getErrorState());
                form.Close();
            }
        }

        [Fact]
        public void WfmagConnectToADeadServerReportsItAndKeepsTheFormUnconfigured()
        {
            using (StartUpFormWFMAG form = new StartUpFormWFMAG("", "", "", "", "", "", "", "Install.enc.sql", "Uninstall.enc.sql"))
            {
                form.Show();
                Application.DoEvents();
                Find<TextBox>(form, "tbDataSource").Text = DeadServer;
                Find<RadioButton>(form, "rbAuthentication2").Checked = true;
                Find<TextBox>(form, "tbSQLUser").Text = "a";
                Find<TextBox>(form, "tbSQLPassword").Text = "b";

                string message = CloseMessageBox(() => Find<Button>(form, "btnConnect").PerformClick());

                Assert.NotNull(message);
                Assert.StartsWith("Błąd programu|Podane parametry połączenia są nieprawidłowe.", message);
                Assert.Equal(0, Find<ComboBox>(form, "cbInitialCatalog").Items.Count);
                Assert.Equal(-2, form.getErrorState());
                Assert.False(form.getResult());
                form.Close();
            }
        }

        [Fact]
        public void WfmagFormOpensWhenTheStoredServerDoesNotAnswer()
        {
            // As StartUp.ConfigureWFMAG calls it with a stored configuration (Configure(true)).
            using (StartUpFormWFMAG form = new StartUpFormWFMAG(DeadServer, "x", "", "1", "MIXED", "a", "b", "Install.enc.sql", "Uninstall.enc.sql"))
            {
                string message = CloseMessageBox(() => { form.Show(); Application.DoEvents(); });

                Assert.NotNull(message);
                Assert.True(form.Visible);
                Assert.Equal(DeadServer, Find<TextBox>(form, "tbDataSource").Text);
                Assert.True(Find<RadioButton>(form, "rbAuthentication2").Checked);
                form.Close();
            }
        }
    }
}
