using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ElneRio;
using Microsoft.Win32;
using ServiceControllerExtended;
using Taltanor.PluginPrestaShop;
using Taltanor.Startup;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Dialogs
{
    public class DialogsTests
    {
        [Fact]
        public void StartUpSplashClosesByItself()
        {
            Stopwatch watch = Stopwatch.StartNew();
            new SplashForm(true, false).ShowDialog();
            Assert.True(watch.ElapsedMilliseconds < 10000);
        }

        [Fact]
        public void LoginAcceptsOnlyTheStoredNameAndPassword()
        {
            Parameters.FLUserName = "operator";
            Parameters.FLUserPassword = PasswordHash.GetPasswordHash("tajne");
            FLLoginForm form = new FLLoginForm();
            form.Show();
            Find<TextBox>(form, "tbUserName").Text = "operator";
            Find<TextBox>(form, "tbPassword").Text = "zle";

            List<string> shown = Answering(() => Find<Button>(form, "btLogin").PerformClick());
            Assert.Equal(new[] { "Błąd logowania: Nieprawidłowa nazwa użytkownika lub hasło." }, shown);
            Assert.False(form.CheckResult());
            Assert.True(form.Visible);

            Find<TextBox>(form, "tbPassword").Text = "tajne";
            Find<Button>(form, "btLogin").PerformClick();
            Assert.True(form.CheckResult());
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ProgressRunsTheSynchronisationAndClosesWithTheDatabaseErrorInBledy()
        {
            string url;
            using (Serve(n => "<response><success>true</success><engine>prestashop</engine></response>", out url))
            {
                PluginPrestaShop.Configure(NoServer, url, "key", 1, 1);
                Stopwatch watch = Stopwatch.StartNew();
                new ProgressBarForm(1, PluginPrestaShop.OperationType_SynchronizeAll).ShowDialog();
                Assert.True(watch.ElapsedMilliseconds < 60000);
            }
            // PrepareSendBuffer opens the database outside its try, so the run ends in an exception
            // that the form hands on in Bledy for the main window to report.
            Assert.Equal("Przygotowanie danych do wysyłki.", PluginPrestaShop.CurrentTaskName);
            Assert.NotEqual("", PluginPrestaShop.Bledy);
        }

        [Fact]
        public void RodoModeStaysUnsetWhenItCannotBeStored()
        {
            Parameters.RodoMode = 0;
            RODOParametersForm form = new RODOParametersForm(1, NoServer);
            form.Show();
            Find<RadioButton>(form, "rbRodoMode2").Checked = true;

            List<string> shown = Answering(() => Find<Button>(form, "btSave").PerformClick());
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd, ustawienia RODO nie zostały zapisane.", shown[0]);
            Assert.Equal(0, Parameters.RodoMode);
            form.Close();
        }

        [Fact]
        public void ResetRemovesTheConfigurationFile()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            string dataPath = DataPath(name);
            new StartUp("WFMAG", name, 10206, true).Configure();
            Assert.True(File.Exists(dataPath + "/Config.cfg"));

            ResetForm form = new ResetForm(0);
            form.Show();
            List<string> shown = Answering(() => Find<Button>(form, "btReset").PerformClick());

            Assert.Single(shown);
            Assert.StartsWith("Komunikat: Konfiguracja programu została usunięta.", shown[0]);
            Assert.False(File.Exists(dataPath + "/Config.cfg"));
            Directory.Delete(dataPath, true);
        }

        [Fact]
        public void RemoteQueryIsShownBeforeItRuns()
        {
            RemoteSqlForm form = new RemoteSqlForm(NoServer);
            form.Show();
            string url;
            using (Serve(n => "SELECT 1 AS x", out url))
            {
                Find<TextBox>(form, "tbAddress").Text = url + "zapytanie.sql";
                Find<Button>(form, "btDownload").PerformClick();
            }
            Assert.Equal("SELECT 1 AS x", Find<TextBox>(form, "tbQuery").Text);

            List<string> shown = Answering(() => Find<Button>(form, "btExecute").PerformClick());
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd w trakcie wykonywania zapytania.", shown[0]);
            form.Close();
        }

        [Fact]
        public void StartModeIsReadFromTheServiceRegistryKey()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            string keyName = "SYSTEM\\CurrentControlSet\\Services\\" + name;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName))
            {
                key.SetValue("Start", 4);
            }
            try
            {
                Assert.Equal(System.ServiceProcess.ServiceStartMode.Disabled, new ServiceControllerEx(name).StartMode);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(keyName);
            }
        }
    }
}
