using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElneRio;
using Taltanor.PluginPrestaShop;
using Xunit;

namespace Tests.LinkAndB2BForms
{
    public class LinkAndB2BFormsTests
    {
        private const string NoServer = "Data Source=127.0.0.1,1;Initial Catalog=x;User ID=a;Password=b;Connect Timeout=1";

        // Runs the action and answers every message box it opens with Yes (an OK box just closes),
        // returning "caption: text" of each.
        private static List<string> Answering(Action action)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form box = Application.OpenForms[i];
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(box.Text + ": " + text.GetValue(box));
                        box.DialogResult = DialogResult.Yes;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return shown;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Serves one fixed body on a free loopback port and records "query|body" of each request.
        private static HttpListener Serve(string body, List<string> requests, out string url)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        string posted = new StreamReader(context.Request.InputStream).ReadToEnd();
                        lock (requests)
                        {
                            requests.Add(context.Request.Url.Query + "|" + posted);
                        }
                        byte[] data = Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void ShowQuietly(Form form)
        {
            Answering(() => { form.Show(); Application.DoEvents(); });
        }

        [Fact]
        public void RemoveProductLinkLooksTheLinkUpBeforeAsking()
        {
            RemoveProductLinkForm form = new RemoveProductLinkForm(NoServer, 1);
            form.Show();
            Find<TextBox>(form, "tbSystemCode").Text = "ABC-1";

            List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick());

            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas wyszukiwania powiązania.", shown[0]);
            form.Close();
        }

        [Fact]
        public void RemoveProductLinkTakesAnEmptyVariantAsAllVariantsButRefusesAWrongOne()
        {
            RemoveProductLinkForm form = new RemoveProductLinkForm(NoServer, 1);
            form.Show();
            Find<RadioButton>(form, "rbByProduct").Checked = true;
            Assert.False(Find<Panel>(form, "pnSystemCode").Enabled);
            Find<TextBox>(form, "tbProductId").Text = "12";
            Find<TextBox>(form, "tbProductVariationId").Text = "x";

            List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick());
            Assert.Equal(new[] { "Błąd: Podaj ID wariantu produktu lub pozostaw puste pole." }, shown);

            // An empty variant goes on to the database look-up (all links of the product).
            Find<TextBox>(form, "tbProductVariationId").Text = "";
            shown = Answering(() => Find<Button>(form, "button1").PerformClick());
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas wyszukiwania powiązania.", shown[0]);
            form.Close();
        }

        [Fact]
        public void CustomerLinksReportTheDatabaseErrorAndStayOpen()
        {
            CustomerLinksManagement form = new CustomerLinksManagement(NoServer, 1);

            List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); });
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy powiązań.", shown[0]);
            Assert.True(form.Visible);
            Assert.Equal(6, Find<DataGridView>(form, "dgvCustomerLinks").Columns.Count);

            shown = Answering(() => Find<Button>(form, "btExport").PerformClick());
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy powiązań.", shown[0]);
            form.Close();
        }

        [Fact]
        public void DocumentSendAddChecksTheChoiceThenQueuesInTheDatabase()
        {
            B2BDocumentSendAddForm form = new B2BDocumentSendAddForm(1, NoServer, 1);
            List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); });
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy kontrahentów.", shown[0]);

            Find<CheckBox>(form, "chDocuments").Checked = false;
            Find<CheckBox>(form, "chOrders").Checked = false;
            shown = Answering(() => Find<Button>(form, "button1").PerformClick());
            Assert.Equal(new[] { "Błąd: Zaznacz dokumenty handlowe lub zamówienia." }, shown);

            Find<CheckBox>(form, "chOrders").Checked = true;
            Find<DateTimePicker>(form, "dtpDateFrom").Value = DateTime.Today.AddDays(1);
            shown = Answering(() => Find<Button>(form, "button1").PerformClick());
            Assert.Equal(new[] { "Błąd: Data początkowa nie może być późniejsza od daty końcowej." }, shown);

            Find<DateTimePicker>(form, "dtpDateFrom").Value = DateTime.Today.AddDays(-7);
            shown = Answering(() => Find<Button>(form, "button1").PerformClick());
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd, dokumenty nie zostały dodane do eksportu.", shown[0]);
            form.Close();
        }

        private static B2BDocumentRemoveForm RemoveFormWithOneCustomer(string url)
        {
            PluginPrestaShop.Configure(NoServer, url, "key", 3, 1);
            B2BDocumentRemoveForm form = new B2BDocumentRemoveForm(3, NoServer, 1);
            ShowQuietly(form);
            // The customer list stands in for the one read from the database.
            DataTable dt = new DataTable();
            dt.Columns.Add("value", typeof(int));
            dt.Columns.Add("display", typeof(string));
            dt.Rows.Add(42, "Firma (F1)");
            ComboBox cbCustomer = Find<ComboBox>(form, "cbCustomer");
            cbCustomer.DataSource = dt;
            cbCustomer.DisplayMember = "display";
            cbCustomer.ValueMember = "value";
            return form;
        }

        [Fact]
        public void DocumentRemoveSendsTheCustomerAndDateToTheShop()
        {
            List<string> requests = new List<string>();
            string url;
            using (Serve("<?xml version=\"1.0\"?><response><success>true</success><message></message></response>", requests, out url))
            {
                B2BDocumentRemoveForm form = RemoveFormWithOneCustomer(url);
                Find<RadioButton>(form, "rbRemoveFromDate").Checked = true;
                Find<DateTimePicker>(form, "dtpDateFrom").Value = new DateTime(2024, 5, 6);

                List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick());

                Assert.Equal(new[] {
                    "Potwierdzenie: Czy chcesz usunąć ze sklepu dokumenty kontrahenta Firma (F1) od dnia 2024-05-06?",
                    "Komunikat: Dokumenty zostały usunięte ze sklepu." }, shown);
                Assert.Equal(new[] { "?key=key&method=removeDocuments|data[sourceId]=3&data[customerId]=42&data[removeAll]=0&data[dateFiler]=1&data[dateFrom]=2024-05-06" }, requests);
                form.Close();
            }
        }

        [Fact]
        public void DocumentRemoveShowsOnlyThisRefusalOfTheShop()
        {
            List<string> requests = new List<string>();
            string url;
            using (Serve("<?xml version=\"1.0\"?><response><success>false</success><message>Brak klienta</message></response>", requests, out url))
            {
                B2BDocumentRemoveForm form = RemoveFormWithOneCustomer(url);
                PluginPrestaShop.Bledy = "stary błąd";

                List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick());

                Assert.Equal(2, shown.Count);
                Assert.Equal("Błąd: Operacja zakończyła się niepowodzeniem.\r\nAdd documents remove: Invalid response\r\nBrak klienta", shown[1]);
                Assert.EndsWith("data[removeAll]=1&data[dateFiler]=0&data[dateFrom]=", requests[0]);
                form.Close();
            }
        }

        [Fact]
        public void CustomerAccountCreateRunsTheManualExportAndLogsItsErrors()
        {
            string log = Path.GetTempFileName();
            BraraTra.LogWriter.SetLogFilePath(log);
            List<string> requests = new List<string>();
            string url;
            using (Serve("<?xml version=\"1.0\"?><response><success>true</success><engine>prestashop</engine><message></message></response>", requests, out url))
            {
                PluginPrestaShop.Configure(NoServer, url, "key", 1, 1);
                B2BCustomerAccountCreateForm form = new B2BCustomerAccountCreateForm(1, NoServer, 1);
                List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); });
                Assert.Single(shown);
                Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy klasyfikacji kontrahentów.", shown[0]);

                shown = Answering(() => Find<Button>(form, "button1").PerformClick());

                Assert.Equal(2, shown.Count);
                Assert.StartsWith("Potwierdzenie: Czy chcesz utworzyć konta klientów w sklepie?", shown[0]);
                Assert.Equal("Błędy synchronizacji: Uwaga! Wystąpiły błędy w trakcie tworzenia kont klientów. Szczegóły zostały zapisane w logu.", shown[1]);
                // The manual export (operation -2) ran and stopped at the database.
                Assert.Equal("Eksport danych kontrahentów", PluginPrestaShop.CurrentTaskName);
                Assert.StartsWith("Błąd tworzenia konta klienta: ", File.ReadAllText(log, Encoding.GetEncoding(1250)));
                form.Close();
            }
            BraraTra.LogWriter.SetLogFilePath("");
            File.Delete(log);
        }
    }
}
