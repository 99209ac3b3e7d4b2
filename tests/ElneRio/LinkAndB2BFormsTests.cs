using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ElneRio;
using Taltanor.PluginPrestaShop;
using Xunit;
using static Tests.TestSupport;

namespace Tests.LinkAndB2BForms
{
    public class LinkAndB2BFormsTests
    {
        private static void ShowQuietly(Form form)
        {
            Answering(() => { form.Show(); Application.DoEvents(); }, DialogResult.Yes);
        }

        [Fact]
        public void RemoveProductLinkLooksTheLinkUpBeforeAsking()
        {
            RemoveProductLinkForm form = new RemoveProductLinkForm(NoServer, 1);
            form.Show();
            Find<TextBox>(form, "tbSystemCode").Text = "ABC-1";

            List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);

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

            List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);
            Assert.Equal(new[] { "Błąd: Podaj ID wariantu produktu lub pozostaw puste pole." }, shown);

            // An empty variant goes on to the database look-up (all links of the product).
            Find<TextBox>(form, "tbProductVariationId").Text = "";
            shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas wyszukiwania powiązania.", shown[0]);
            form.Close();
        }

        [Fact]
        public void CustomerLinksReportTheDatabaseErrorAndStayOpen()
        {
            CustomerLinksManagement form = new CustomerLinksManagement(NoServer, 1);

            List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); }, DialogResult.Yes);
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy powiązań.", shown[0]);
            Assert.True(form.Visible);
            Assert.Equal(6, Find<DataGridView>(form, "dgvCustomerLinks").Columns.Count);

            shown = Answering(() => Find<Button>(form, "btExport").PerformClick(), DialogResult.Yes);
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy powiązań.", shown[0]);
            form.Close();
        }

        [Fact]
        public void DocumentSendAddChecksTheChoiceThenQueuesInTheDatabase()
        {
            B2BDocumentSendAddForm form = new B2BDocumentSendAddForm(1, NoServer, 1);
            List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); }, DialogResult.Yes);
            Assert.Single(shown);
            Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy kontrahentów.", shown[0]);

            Find<CheckBox>(form, "chDocuments").Checked = false;
            Find<CheckBox>(form, "chOrders").Checked = false;
            shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);
            Assert.Equal(new[] { "Błąd: Zaznacz dokumenty handlowe lub zamówienia." }, shown);

            Find<CheckBox>(form, "chOrders").Checked = true;
            Find<DateTimePicker>(form, "dtpDateFrom").Value = DateTime.Today.AddDays(1);
            shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);
            Assert.Equal(new[] { "Błąd: Data początkowa nie może być późniejsza od daty końcowej." }, shown);

            Find<DateTimePicker>(form, "dtpDateFrom").Value = DateTime.Today.AddDays(-7);
            shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);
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
            using (Serve(n => "<?xml version=\"1.0\"?><response><success>true</success><message></message></response>", out url, requests))
            {
                B2BDocumentRemoveForm form = RemoveFormWithOneCustomer(url);
                Find<RadioButton>(form, "rbRemoveFromDate").Checked = true;
                Find<DateTimePicker>(form, "dtpDateFrom").Value = new DateTime(2024, 5, 6);

                List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);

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
            using (Serve(n => "<?xml version=\"1.0\"?><response><success>false</success><message>Brak klienta</message></response>", out url, requests))
            {
                B2BDocumentRemoveForm form = RemoveFormWithOneCustomer(url);
                PluginPrestaShop.Bledy = "stary błąd";

                List<string> shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);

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
            using (Serve(n => "<?xml version=\"1.0\"?><response><success>true</success><engine>prestashop</engine><message></message></response>", out url, requests))
            {
                PluginPrestaShop.Configure(NoServer, url, "key", 1, 1);
                B2BCustomerAccountCreateForm form = new B2BCustomerAccountCreateForm(1, NoServer, 1);
                List<string> shown = Answering(() => { form.Show(); Application.DoEvents(); }, DialogResult.Yes);
                Assert.Single(shown);
                Assert.StartsWith("Błąd: Wystąpił błąd podczas odczytu listy klasyfikacji kontrahentów.", shown[0]);

                shown = Answering(() => Find<Button>(form, "button1").PerformClick(), DialogResult.Yes);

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
