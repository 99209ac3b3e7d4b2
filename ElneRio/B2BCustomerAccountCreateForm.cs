using System;
using System.Windows.Forms;
using Taltanor.PluginPrestaShop;

namespace ElneRio
{
    public partial class B2BCustomerAccountCreateForm : Form
    {
        private string ConnectionString = "";
        private int SourceId = 0;
        private int CompanyId = 0;

        public B2BCustomerAccountCreateForm(int sourceId, string connectionString, int companyId)
        {
            InitializeComponent();

            SourceId = sourceId;
            ConnectionString = connectionString;
            CompanyId = companyId;
        }

        private void B2BCustomerAccountCreateForm_Load(object sender, EventArgs e)
        {
            LoadCategoryList();
        }

        /// <summary>
        /// Klasyfikacje kontrahentów firmy; 0 oznacza wszystkich kontrahentów.
        /// </summary>
        private void LoadCategoryList()
        {
            if (B2BDocumentRemoveForm.LoadList(cbCategory, ConnectionString, "SELECT [value] = 0, [display] = '(wszystkie)', [lp] = 0 "
                                      + " UNION SELECT [value] = ID_KLASYFIKACJI, [display] = ISNULL(NAZWA,''), [lp] = 1 FROM dbo.KLASYFIKACJA_KONTRAHENTA WHERE ID_FIRMY = @companyId "
                                      + " ORDER BY [lp], [display] ", SourceId, CompanyId, "listy klasyfikacji kontrahentów"))
            {
                cbCategory.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int categoryId = 0;
            if (cbCategory.SelectedValue != null)
            {
                categoryId = Convert.ToInt32(cbCategory.SelectedValue);
            }
            int method = (rbMethod1.Checked ? 1 : 0);
            int withCategory = (chWithCategory.Checked ? 1 : 0);

            string statement = "Czy chcesz utworzyć konta klientów w sklepie?\r\nKonta zostaną utworzone dla niezablokowanych kontrahentów z adresem e-mail, którzy nie mają jeszcze konta w sklepie.";
            if (MessageBox.Show(statement, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            PluginPrestaShop.KontaKlientowKonfiguracja(categoryId, 0, method, withCategory);

            ProgressBarForm progressBarForm = new ProgressBarForm(SourceId, PluginPrestaShop.OperationType_CustomerAccountCreateManual);
            progressBarForm.ShowDialog();
            progressBarForm.Dispose();

            if (PluginPrestaShop.Bledy.Length > 0)
            {
                BraraTra.LogWriter.Write(PluginPrestaShop.Bledy, false, false);
                MessageBox.Show("Uwaga! Wystąpiły błędy w trakcie tworzenia kont klientów. Szczegóły zostały zapisane w logu.", "Błędy synchronizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Tworzenie kont klientów przebiegło pomyślnie." + PluginPrestaShop.Komunikaty, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
