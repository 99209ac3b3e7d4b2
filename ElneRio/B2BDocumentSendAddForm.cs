using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ElneRio
{
    public partial class B2BDocumentSendAddForm : Form
    {
        // Typy obiektów w buforze wysyłki (yfi_SendBuffer) dla dokumentów B2B
        private const int ObjectType_Document = 601;
        private const int ObjectType_Order = 602;

        private string ConnectionString = "";
        private int SourceId = 0;
        private int CompanyId = 0;

        public B2BDocumentSendAddForm(int sourceId, string connectionString, int companyId)
        {
            InitializeComponent();

            SourceId = sourceId;
            ConnectionString = connectionString;
            CompanyId = companyId;
        }

        private void B2BDocumentSendAddForm_Load(object sender, EventArgs e)
        {
            dtpDateFrom.Value = DateTime.Today.AddMonths(-1);
            dtpDateTo.Value = DateTime.Today;

            LoadCustomerList();
        }

        /// <summary>
        /// Lista kontrahentów firmy powiązanych z kontami klientów w sklepie (typ 201).
        /// </summary>
        private void LoadCustomerList()
        {
            if (B2BDocumentRemoveForm.LoadList(cbCustomer, ConnectionString, "SELECT [value] = 0, [display] = '(wszyscy kontrahenci)', [lp] = 0 "
                                      + " UNION SELECT [value] = ID_KONTRAHENTA, [display] = ISNULL(NAZWA,'') + ' (' + ISNULL(KOD_KONTRAHENTA,'') + ')', [lp] = 1 "
                                      + " FROM dbo.KONTRAHENT INNER JOIN dbo.yfi_ObjectLinks ON ol_SystemObjectId = ID_KONTRAHENTA AND ol_SourceId = @sourceId AND ol_ObjectType = 201 "
                                      + " WHERE ID_FIRMY = @companyId "
                                      + " ORDER BY [lp], [display] ", SourceId, CompanyId, "listy kontrahentów"))
            {
                cbCustomer.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!chDocuments.Checked && !chOrders.Checked)
            {
                MessageBox.Show("Zaznacz dokumenty handlowe lub zamówienia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dtpDateFrom.Value.Date > dtpDateTo.Value.Date)
            {
                MessageBox.Show("Data początkowa nie może być późniejsza od daty końcowej.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int customerId = 0;
            if (cbCustomer.SelectedValue != null)
            {
                customerId = Convert.ToInt32(cbCustomer.SelectedValue);
            }

            int result = 0;

            SqlConnection myConnection = new SqlConnection(ConnectionString);
            try
            {
                Cursor = Cursors.WaitCursor;
                myConnection.Open();

                if (chDocuments.Checked)
                {
                    result += QueueDocuments(myConnection, "DOKUMENT_HANDLOWY", "ID_DOKUMENTU_HANDLOWEGO", "DATA_WYSTAWIENIA", ObjectType_Document, customerId,
                        Parameters.B2BDocumentListUseFilter, Parameters.B2BDocumentListFilter);
                }
                if (chOrders.Checked)
                {
                    result += QueueDocuments(myConnection, "ZAMOWIENIE", "ID_ZAMOWIENIA", "DATA", ObjectType_Order, customerId,
                        Parameters.B2BDocumentList2UseFilter, Parameters.B2BDocumentList2Filter);
                }

                myConnection.Close();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                if (myConnection.State == ConnectionState.Open)
                    myConnection.Close();
                MessageBox.Show("Wystąpił błąd, dokumenty nie zostały dodane do eksportu.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Operacja została wykonana. Zaznaczono " + result.ToString() + " dokumentów do eksportu.\r\nDokumenty zostaną wysłane do sklepu przy najbliższej synchronizacji danych.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Dodaje do bufora wysyłki dokumenty z magazynu dokumentów z podanego zakresu dat,
        /// wystawione dla kontrahentów powiązanych z kontami w sklepie (lub dla jednego z nich).
        /// Dokumenty już czekające w buforze są pomijane. Warunek SQL z parametrów B2B jest
        /// dołączany tak, jak przy jego testowaniu w parametrach programu.
        /// </summary>
        private int QueueDocuments(SqlConnection myConnection, string table, string idColumn, string dateColumn, int objectType, int customerId, bool useFilter, string filter)
        {
            SqlCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandTimeout = 600;
            myCommand.CommandText = "INSERT INTO dbo.yfi_SendBuffer ([sb_Type] ,[sb_SourceId] ,[sb_ShopId] ,[sb_ObjectType] ,[sb_ObjectId] ,[sb_ObjectId2] ,[sb_ObjectId3] ,[sb_ObjectCode] ,[sb_State]) "
                                  + " SELECT 1, @sourceId, 0, @objectType, " + idColumn + ", 0, 0, '', 0 FROM dbo." + table
                                  + " WHERE ID_MAGAZYNU = @warehouseId AND " + dateColumn + " BETWEEN @dateFrom AND @dateTo "
                                  + " AND EXISTS (SELECT 1 FROM dbo.yfi_ObjectLinks WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_SystemObjectId = " + table + ".ID_KONTRAHENTA) "
                                  + " AND NOT EXISTS (SELECT 1 FROM dbo.yfi_SendBuffer WHERE sb_SourceId = @sourceId AND sb_ObjectType = @objectType AND sb_ObjectId = " + table + "." + idColumn + ") ";
            if (customerId > 0)
            {
                myCommand.CommandText = myCommand.CommandText + " AND ID_KONTRAHENTA = @customerId ";
            }
            if (useFilter)
            {
                myCommand.CommandText = myCommand.CommandText + " AND (" + filter + ")";
            }

            myCommand.Parameters.Add("@sourceId", SqlDbType.Int);
            myCommand.Parameters.Add("@objectType", SqlDbType.Int);
            myCommand.Parameters.Add("@warehouseId", SqlDbType.Int);
            myCommand.Parameters.Add("@dateFrom", SqlDbType.Int);
            myCommand.Parameters.Add("@dateTo", SqlDbType.Int);
            myCommand.Parameters.Add("@customerId", SqlDbType.Int);
            myCommand.Parameters["@sourceId"].Value = SourceId;
            myCommand.Parameters["@objectType"].Value = objectType;
            myCommand.Parameters["@warehouseId"].Value = Parameters.DocumentWarehouseId;
            myCommand.Parameters["@dateFrom"].Value = ToSystemDate(dtpDateFrom.Value);
            myCommand.Parameters["@dateTo"].Value = ToSystemDate(dtpDateTo.Value);
            myCommand.Parameters["@customerId"].Value = customerId;

            return myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Data w zapisie WF-MAG: liczba dni od 28.12.1800.
        /// </summary>
        private static int ToSystemDate(DateTime date)
        {
            return (date.Date - new DateTime(1800, 12, 28)).Days;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
