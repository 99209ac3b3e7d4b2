using System.Collections.Generic;
using System.Windows.Forms;
using Taltanor.Startup;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Startup
{
    public class StartUpFormsTests
    {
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

                List<string> shown = Answering(() => Find<Button>(form, "btnConnect").PerformClick());

                Assert.Single(shown);
                Assert.StartsWith("Błąd programu: Podane parametry połączenia są nieprawidłowe.", shown[0]);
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
                List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); });

                Assert.Single(shown);
                Assert.True(form.Visible);
                Assert.Equal(DeadServer, Find<TextBox>(form, "tbDataSource").Text);
                Assert.True(Find<RadioButton>(form, "rbAuthentication2").Checked);
                form.Close();
            }
        }
    }
}
