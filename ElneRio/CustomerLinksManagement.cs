using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class CustomerLinksManagement : Form
    {
        private string ConnectionString = "";
        private int SourceId;
        private int TotalPages;
        int ResultPerPage = 250;
        int CurrentPage = 1;

        public CustomerLinksManagement(string connectionString, int sourceId)
        {
            InitializeComponent();
            ConnectionString = connectionString;
            SourceId = sourceId;
        }

        private void CustomerLinksManagement_Load(object sender, EventArgs e)
        {
            RefreshResults();
        }

        private int CountCustomerLinks()
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 60;
            cmd.CommandText = "SELECT COUNT(*) FROM dbo.yfi_ObjectLinks WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201";
            cmd.Parameters.Add("@sourceId", SqlDbType.Int);
            cmd.Parameters["@sourceId"].Value = SourceId;
            int sresult = Convert.ToInt32(cmd.ExecuteScalar());
            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
            return sresult;
        }

        /// <summary>
        /// Powiązania kont klientów (typ 201) z kontrahentami, rekordy od first do last.
        /// </summary>
        private DataTable GetCustomerLinks(int first, int last)
        {
            DataTable dt = new DataTable();

            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 60;
            cmd.CommandText = "SELECT [Kod], [Nazwa], [NIP], [Email], [ID sklep] FROM ("
                            + " SELECT [RowNum] = ROW_NUMBER() OVER (ORDER BY ISNULL(k.NAZWA,''), ol_ObjectId), [Kod] = ISNULL(k.KOD_KONTRAHENTA,''), [Nazwa] = ISNULL(k.NAZWA,''), [NIP] = ISNULL(k.NIP,''), [Email] = ISNULL(k.ADRES_EMAIL,''), [ID sklep] = ol_ObjectId"
                            + " FROM dbo.yfi_ObjectLinks LEFT JOIN dbo.KONTRAHENT k ON k.ID_KONTRAHENTA = ol_SystemObjectId"
                            + " WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 ) t"
                            + " WHERE [RowNum] BETWEEN @first AND @last ORDER BY [RowNum]";
            cmd.Parameters.Add("@sourceId", SqlDbType.Int);
            cmd.Parameters.Add("@first", SqlDbType.Int);
            cmd.Parameters.Add("@last", SqlDbType.Int);
            cmd.Parameters["@sourceId"].Value = SourceId;
            cmd.Parameters["@first"].Value = first;
            cmd.Parameters["@last"].Value = last;

            SqlDataReader reader = cmd.ExecuteReader();
            dt.Load(reader);
            reader.Close();
            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
            return dt;
        }

        private void RefreshResults()
        {
            try
            {
                // Liczba rekordów do przetwarzania
                int result = CountCustomerLinks();
                // Obliczenie liczby stron
                int pageCount = (int)Math.Ceiling((decimal)result / ResultPerPage);

                if (TotalPages != pageCount)
                {
                    // Jeśli zmieniła się liczba stron, aktualizuj combo boxa
                    cbPageList.Items.Clear();

                    for (int a = 1; a <= pageCount; a++)
                    {
                        cbPageList.Items.Add(a);
                    }

                    cbPageList.Refresh();
                }

                TotalPages = pageCount;
                if (CurrentPage > TotalPages) { CurrentPage = 1; }
                cbPageList.SelectedItem = CurrentPage;

                // Oblicznie numeru pierwszego i ostatniego rekordu strony
                int firstRecord = ResultPerPage * (CurrentPage - 1) + 1;
                int lastRecord = firstRecord + ResultPerPage - 1;

                dgvCustomerLinks.DataSource = GetCustomerLinks(firstRecord, lastRecord);

                if (lastRecord > result) { lastRecord = result; }

                // Aktualizacja informacji o rekordach
                lbInfo.Text = "Wszystkich elementów: " + result.ToString() + ". Wyświetlana strona wyników " + CurrentPage.ToString() + " z " + TotalPages.ToString() + ". Rekordy od " + firstRecord.ToString() + " do " + lastRecord.ToString() + ".";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas odczytu listy powiązań.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int rowsNum = dgvCustomerLinks.Rows.Count;
            for (int a = 0; a < rowsNum; a++)
            {
                dgvCustomerLinks[0, a].Value = false;
            }

            dgvCustomerLinks.Refresh();
        }

        private void btFirstPage_Click(object sender, EventArgs e)
        {
            CurrentPage = 1;
            RefreshResults();
        }

        private void btPreviousPage_Click(object sender, EventArgs e)
        {
            if (CurrentPage > 1)
            {
                CurrentPage--;
                RefreshResults();
            }
        }

        private void btNextPage_Click(object sender, EventArgs e)
        {
            if (CurrentPage < TotalPages)
            {
                CurrentPage++;
                RefreshResults();
            }
        }

        private void btLastPage_Click(object sender, EventArgs e)
        {
            if (CurrentPage < TotalPages)
            {
                CurrentPage = TotalPages;
                RefreshResults();
            }
        }

        private void btSelectPage_Click(object sender, EventArgs e)
        {
            int newPage = 0;
            try
            {
                newPage = Convert.ToInt32(cbPageList.SelectedItem);
                if (newPage > 0 & newPage <= TotalPages)
                {
                    CurrentPage = newPage;
                    RefreshResults();
                }
            }
            catch { }
        }

        private void dgvCustomerLinks_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvCustomerLinks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Kolumna zaznaczenia jest tylko do odczytu, więc wartość zmienia się tutaj
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvCustomerLinks[0, e.RowIndex].Value = !Convert.ToBoolean(dgvCustomerLinks[0, e.RowIndex].Value);
                dgvCustomerLinks.EndEdit();
            }
        }

        private void btRemoveSelected_Click(object sender, EventArgs e)
        {
            int failedCount = 0;

            if (MessageBox.Show("Czy chcesz usunąć zaznaczone powiązania?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;

                SqlConnection conn = new SqlConnection(ConnectionString);
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "DELETE FROM [dbo].[yfi_ObjectLinks] WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_ObjectId = @customerId";
                    cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmd.Parameters.Add("@customerId", SqlDbType.Int);
                    cmd.Parameters["@sourceId"].Value = SourceId;

                    int rowsNum = dgvCustomerLinks.Rows.Count;
                    for (int a = 0; a < rowsNum; a++)
                    {
                        if (Convert.ToBoolean(dgvCustomerLinks.Rows[a].Cells[0].Value))
                        {
                            cmd.Parameters["@customerId"].Value = Convert.ToInt32(dgvCustomerLinks.Rows[a].Cells[5].Value);
                            if (cmd.ExecuteNonQuery() == 0)
                            {
                                failedCount++;
                            }
                        }
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    failedCount++;
                }

                RefreshResults();

                Cursor = Cursors.Default;

                if (failedCount == 0)
                {
                    MessageBox.Show("Powiązanie zostało usunięte");
                }
                else
                {
                    MessageBox.Show("Wystąpił błąd podczas usuwania powiązania", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            DataTable dt;
            try
            {
                // Lista jest odczytywana z bazy w całości, nie tylko bieżąca strona
                dt = GetCustomerLinks(1, int.MaxValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas odczytu listy powiązań.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lista powiązań jest pusta.");
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Kod;Nazwa;NIP;E-mail;ID klienta w sklepie;");

            foreach (DataRow row in dt.Rows)
            {
                for (int a = 0; a < 5; a++)
                {
                    sb.Append("\"" + row[a].ToString() + "\";");
                }
                sb.AppendLine("");
            }

            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            saveFileDialog1.Filter = "Plik CSV|*.csv";
            saveFileDialog1.FileName = "ElneRio-powiazania kont klientów.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, sb.ToString(), System.Text.Encoding.GetEncoding(1250));
                    MessageBox.Show("Lista została zapisana do pliku.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił nieoczekiwany błąd. Lista nie została zapisana.", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
