/*
 * Shows the product links stored for one source id in a read-only grid, 250 rows per page, and
 * lets the user page through them, delete links one at a time or in bulk, export them all to a
 * semicolon-separated file, or open a form to add one. Row counts come from a count stored
 * procedure, and each page is filled by the table adapter with source id, page size and page
 * number. CurrentPage and TotalPages are shared by every handler. RefreshResults always recounts
 * and clamps the page before filling, so every change of page or data goes through it.
 */
using Taltanor.PluginPrestaShop;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class ProductLinksManagement : Form
    {
        /// <summary>
        /// Used by the direct SqlConnection calls, and copied into the table adapter in the
        /// constructor so both read the same database.
        /// </summary>
        private string ConnectionString = "";
        private int SourceId;
        private int Results;
        /// <summary>
        /// Starts at 0, so the first recount always rebuilds the page list unless there are no
        /// rows.
        /// </summary>
        private int TotalPages;
        int ResultPerPage = 250;
        /// <summary>
        /// One-based page number passed as the page number to the fill and count logic.
        /// </summary>
        int CurrentPage = 1;

        public ProductLinksManagement(string connectionString, int sourceId)
        {
            InitializeComponent();
            ConnectionString = connectionString;
            SourceId = sourceId;
            // Without this the adapter would fill from whatever connection string it was built
            // with, not the one given to the form.
            this.productLinksListTableAdapter.Connection.ConnectionString = ConnectionString;
        }

        private void ProductLinksManagement_Load(object sender, EventArgs e)
        {
            RefreshResults();
        }

        private int CountProductLinks()
        {

            // Opens a fresh connection per call; the scalar from dbo.yfi_pProductLinksCount is
            // converted with Convert.ToInt32 and returned as the number of links for SourceId.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            conn.Open();
            System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 60;
            cmd.CommandText = "dbo.yfi_pProductLinksCount";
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
        /// Recounts rows, rebuilds the page list when needed, clamps CurrentPage and writes the
        /// summary label; it must run before Fill so the page passed there is in range.
        /// </summary>
        private void RecalculateResults()
        {
            // Liczba rekordów do przetwarzania
            int result = CountProductLinks();
            // Obliczenie liczby stron
            int pageCount = (int)Math.Ceiling((decimal)result / ResultPerPage);

            // The combo box is rebuilt only when the page count changes, so the list survives
            // refreshes that keep the same number of pages.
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
            // A page past the end, for example after deletions shrink the list, falls back to page
            // 1 rather than to the last page.
            if (CurrentPage > TotalPages) { CurrentPage = 1; }
            // Items were added as boxed ints, so assigning the int CurrentPage selects the
            // matching entry by value.
            cbPageList.SelectedItem = CurrentPage;

            int firstRecord = 1;
            int lastRecord = 1;

            // Oblicznie numeru pierwszego rekordu danej strony
            firstRecord = ResultPerPage * (CurrentPage - 1) + 1;

            // Obliczenie numeru ostatniego rekordu stony
            lastRecord = firstRecord + ResultPerPage - 1;
            // Example: 501 rows give ceil(501/250) = 3 pages; page 3 starts at 250*2+1 = 501 and
            // its end 750 is cut to 501. With 0 rows, pageCount is 0, CurrentPage stays 1 and the
            // label reads records 1 to 0.
            if (lastRecord > result) { lastRecord = result; }

            // Aktualizacja informacji o rekordach
            lbInfo.Text = "Wszystkich elementów: " + result.ToString() + ". Wyświetlana strona wyników " + CurrentPage.ToString() + " z " + TotalPages.ToString() + ". Rekordy od " + firstRecord.ToString() + " do " + lastRecord.ToString() + ".";
        }

        private void RefreshResults()
        {
            // Aktualizacja wyników
            RecalculateResults();
            // ClearBeforeFill is set on the adapter, so this replaces the previous page's rows
            // instead of appending.
            this.productLinksListTableAdapter.Fill(parametersDataSet.ProductLinksList, SourceId, ResultPerPage, CurrentPage);

            int rowsNum = dgvProductLinks.Rows.Count;
            // The check-box column is unbound, so every reload resets it to false; this gives each
            // row a bool that the unboxing cast in dgvProductLinks_CellContentClick can read.
            for (int a = 0; a < rowsNum; a++)
            {
                dgvProductLinks[0, a].Value = false;
            }

            dgvProductLinks.Refresh();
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
            // Does nothing when already on the last page, avoiding a needless reload.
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
                // With no selection Convert.ToInt32(null) gives 0, which the range check ignores;
                // any conversion exception is swallowed by the empty catch.
                newPage = Convert.ToInt32(cbPageList.SelectedItem);
                if (newPage > 0 & newPage <= TotalPages)
                {
                    CurrentPage = newPage;
                    RefreshResults();
                }
            }
            catch { }
        }

        /// <summary>
        /// Handling the event with an empty body stops the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dgvProductLinks_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvProductLinks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 8 is the "Usun" link column; columns 3 and 4 are bound to "ID sklep" and "ID
            // Wariantu", and column 1 to "Symbol".
            if (e.ColumnIndex == 8)
            {
                // Usuwanie produktu
                int productId = 0;
                int productVariationId = 0;
                try
                {
                    // A DBNull or non-numeric cell throws and is caught, leaving the id at 0; a
                    // variant id of 0 is then treated as having no variant.
                    productId = Convert.ToInt32(dgvProductLinks.Rows[e.RowIndex].Cells[3].Value);
                    productVariationId = Convert.ToInt32(dgvProductLinks.Rows[e.RowIndex].Cells[4].Value);
                }
                catch { }

                // Rows without a positive product id get no prompt and no delete.
                if (productId > 0)
                {
                    string symbol = dgvProductLinks.Rows[e.RowIndex].Cells[1].Value.ToString();

                    string msg = "Czy chcesz usunąć powiązanie ";
                    // Example: symbol "A1", product 12, variant 3 gives "... dla towaru o symbolu
                    // A1 (produkt ID 12, wariant ID 3)?"; without a symbol only the product id
                    // and, if positive, the variant id are named.
                    if (!symbol.Equals(""))
                    {
                        msg = msg + " dla towaru o symbolu " + symbol;
                        msg = msg + " (produkt ID " + productId;
                        if (productVariationId > 0)
                        {
                            msg = msg + ", wariant ID " + productVariationId;
                        }
                        msg = msg + ")";
                    }
                    else
                    {
                        msg = msg + " dla produktu o ID " + productId;
                        if (productVariationId > 0)
                        {
                            msg = msg + ", wariant ID " + productVariationId;
                        }
                    }
                    msg = msg + "?";

                    if (MessageBox.Show(msg, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // RemoveProductLink reloads the page itself on success, so the grid
                        // already reflects the removal when the message appears.
                        if (RemoveProductLink(productId, productVariationId))
                        {
                            MessageBox.Show("Powiązanie zostało usunięte");
                        }
                        else
                        {
                            MessageBox.Show("Wystąpił błąd podczas usuwania powiązania", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            if (e.ColumnIndex == 0)
            {
                // The grid is read-only, so the check box cannot toggle on its own; the click
                // handler flips the stored bool directly.
                dgvProductLinks[0, e.RowIndex].Value = !(Boolean)dgvProductLinks[0, e.RowIndex].Value;
                dgvProductLinks.EndEdit();
            }
        }

        /// <summary>
        /// Delegates to PluginPrestaShop.RemoveProductLink with the ids and a third argument of 0;
        /// noRefresh lets bulk deletion postpone the reload until all rows are processed.
        /// </summary>
        private bool RemoveProductLink(int productId, int productVariationId, bool noRefresh = false)
        {
            if (PluginPrestaShop.RemoveProductLink(productId, productVariationId, 0))
            {
                if (!noRefresh)
                {
                    RefreshResults();
                }
                return true;
            }
            else
                return false;
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            // The count sizes the single page requested below, and an empty list stops the export
            // before any query or file dialog.
            int recordsNum = CountProductLinks();

            if (recordsNum == 0)
            {
                MessageBox.Show("Lista powiązań jest pusta.");
                return;
            }

            StringBuilder sb = new StringBuilder();

            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            conn.Open();
            System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 60;
            cmd.CommandText = "dbo.yfi_pProductLinksList";
            cmd.Parameters.Add("@sourceId", SqlDbType.Int);
            cmd.Parameters.Add("@pageSize", SqlDbType.Int);
            cmd.Parameters.Add("@pageNumber", SqlDbType.Int);
            cmd.Parameters["@sourceId"].Value = SourceId;
            // Reuses the paging procedure as one page of count plus 100 rows, so the whole list
            // comes back in one read.
            cmd.Parameters["@pageSize"].Value = recordsNum + 100;
            cmd.Parameters["@pageNumber"].Value = 1;

            System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();

            // Seven header names each ending in ';', matching the seven reader columns written per
            // row in the same order.
            sb.AppendLine("Symbol;Nazwa;ID sklep;ID wariantu;Symbol sklep;Nazwa sklep;Opis wariantu;");

            while (reader.Read())
            {
                // Each value is wrapped in double quotes as-is and followed by ';', so a row also
                // ends with a trailing separator.
                sb.Append("\"" + reader[0].ToString() + "\";");
                sb.Append("\"" + reader[1].ToString() + "\";");
                sb.Append("\"" + reader[2].ToString() + "\";");
                sb.Append("\"" + reader[3].ToString() + "\";");
                sb.Append("\"" + reader[4].ToString() + "\";");
                sb.Append("\"" + reader[5].ToString() + "\";");
                sb.Append("\"" + reader[6].ToString() + "\";");
                sb.AppendLine("");
            }

            reader.Close();
            reader.Dispose();

            if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }

            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            saveFileDialog1.Filter = "Plik CSV|*.csv";
            saveFileDialog1.FileName = "ElneRio-powiazania produktów.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Written with code page 1250 rather than the default UTF-8.
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, sb.ToString(), System.Text.Encoding.GetEncoding(1250));
                    MessageBox.Show("Lista została zapisana do pliku.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił nieoczekiwany błąd. Lista nie została zapisana.", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            saveFileDialog1.Dispose();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btRemoveSelected_Click(object sender, EventArgs e)
        {
            int failedCount = 0;

            if (MessageBox.Show("Czy chcesz usunąć zaznaczone powiązania?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;

                // Only the rows of the current page are examined; a null or unreadable check cell
                // counts as unchecked.
                int rowsNum = dgvProductLinks.Rows.Count;
                for (int a = 0; a < rowsNum; a++)
                {
                    bool chk = false;
                    try
                    {
                        chk = Convert.ToBoolean(dgvProductLinks.Rows[a].Cells[0].Value);
                    }
                    catch { }

                    if (chk)
                    {
                        // Usuwanie produktu
                        int productId = 0;
                        int productVariationId = 0;
                        try
                        {
                            productId = Convert.ToInt32(dgvProductLinks.Rows[a].Cells[3].Value);
                            productVariationId = Convert.ToInt32(dgvProductLinks.Rows[a].Cells[4].Value);
                        }
                        catch { }

                        // noRefresh keeps the grid rows in place while the loop indexes them; one
                        // reload follows at the end.
                        if (!RemoveProductLink(productId, productVariationId, true))
                        {
                            failedCount++;
                        }
                    }
                }

                RefreshResults();

                Cursor = Cursors.Default;

                // One summary message is shown for the whole batch; any failure gives the error
                // message, however many links succeeded.
                if (failedCount == 0)
                {
                    MessageBox.Show("Powiązanie zostało usunięte");
                }
                else
                {
                    failedCount++;
                    MessageBox.Show("Wystąpił błąd podczas usuwania powiązania", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ProductLinkAddForm pf = new ProductLinkAddForm(ConnectionString, SourceId);
            // The page reloads after the modal add form closes, whatever the form's result.
            pf.ShowDialog();
            pf.Dispose();
            RefreshResults();
        }

        private void zaznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marks every row of the current page only; the next reload clears these marks again.
            int rowsNum = dgvProductLinks.Rows.Count;
            for (int a = 0; a < rowsNum; a++)
            {
                dgvProductLinks.Rows[a].Cells[0].Value = true;
            }
        }
        private void odznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowsNum = dgvProductLinks.Rows.Count;
            for (int a = 0; a < rowsNum; a++)
            {
                dgvProductLinks.Rows[a].Cells[0].Value = false;
            }
        }

    }
}
