using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Taltanor.PluginPrestaShop;

namespace ElneRio
{
    public partial class B2BDocumentRemoveForm : Form
    {
        private string ConnectionString = "";
        private int SourceId = 0;
        private int CompanyId = 0;

        public B2BDocumentRemoveForm(int sourceId, string connectionString, int companyId)
        {
            InitializeComponent();

            SourceId = sourceId;
            ConnectionString = connectionString;
            CompanyId = companyId;
        }

        private void B2BDocumentRemoveForm_Load(object sender, EventArgs e)
        {
            LoadCustomerList();
        }

        /// <summary>
        /// Lista kontrahentów firmy powiązanych z kontami klientów w sklepie (typ 201).
        /// </summary>
        private void LoadCustomerList()
        {
            LoadList(cbCustomer, ConnectionString, "SELECT DISTINCT [value] = ID_KONTRAHENTA, [display] = ISNULL(NAZWA,'') + ' (' + ISNULL(KOD_KONTRAHENTA,'') + ')' "
                                      + " FROM dbo.KONTRAHENT INNER JOIN dbo.yfi_ObjectLinks ON ol_SystemObjectId = ID_KONTRAHENTA AND ol_SourceId = @sourceId AND ol_ObjectType = 201 "
                                      + " WHERE ID_FIRMY = @companyId "
                                      + " ORDER BY [display] ", SourceId, CompanyId, "listy kontrahentów");
        }

        /// <summary>
        /// Wypełnia listę wynikiem zapytania (kolumny value i display) z parametrami @sourceId i @companyId;
        /// błąd odczytu pokazuje komunikatem i zwraca false. Wspólne dla formularzy B2B.
        /// </summary>
        internal static bool LoadList(ComboBox comboBox, string connectionString, string commandText, int sourceId, int companyId, string listName)
        {
            DataTable dt = new DataTable();

            SqlConnection myConnection = new SqlConnection(connectionString);
            try
            {
                myConnection.Open();
                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = commandText;
                myCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                myCommand.Parameters.Add("@companyId", SqlDbType.Int);
                myCommand.Parameters["@sourceId"].Value = sourceId;
                myCommand.Parameters["@companyId"].Value = companyId;
                SqlDataReader myReader = myCommand.ExecuteReader();
                dt.Load(myReader);
                myConnection.Close();
            }
            catch (Exception ex)
            {
                if (myConnection.State == ConnectionState.Open)
                    myConnection.Close();
                MessageBox.Show("Wystąpił błąd podczas odczytu " + listName + ".\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            comboBox.DataSource = dt;
            comboBox.DisplayMember = "display";
            comboBox.ValueMember = "value";
            comboBox.Refresh();
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cbCustomer.SelectedValue == null)
            {
                MessageBox.Show("Wybierz kontrahenta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int customerId = Convert.ToInt32(cbCustomer.SelectedValue);
            bool removeAll = rbRemoveAll.Checked;
            string dateFrom = dtpDateFrom.Value.ToString("yyyy-MM-dd");

            string msg = "Czy chcesz usunąć ze sklepu ";
            if (removeAll)
                msg = msg + "wszystkie dokumenty kontrahenta " + cbCustomer.Text + "?";
            else
                msg = msg + "dokumenty kontrahenta " + cbCustomer.Text + " od dnia " + dateFrom + "?";

            if (MessageBox.Show(msg, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Removedocuments tylko dopisuje do błędów, więc pokazywane są błędy tej operacji
                PluginPrestaShop.Bledy = "";

                Cursor = Cursors.WaitCursor;
                bool result = PluginPrestaShop.Removedocuments(customerId, removeAll, !removeAll, dateFrom);
                Cursor = Cursors.Default;

                if (result)
                {
                    MessageBox.Show("Dokumenty zostały usunięte ze sklepu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Operacja zakończyła się niepowodzeniem.\r\n" + PluginPrestaShop.Bledy, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void rbRemoveAll_CheckedChanged(object sender, EventArgs e)
        {
            dtpDateFrom.Enabled = !rbRemoveAll.Checked;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
