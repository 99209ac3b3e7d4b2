/*
 * Checks and then inserts a new link between a warehouse article, found by its catalogue index,
 * and a shop product with an optional variation, stored in dbo.yfi_ProductLinks for the source
 * passed to the constructor. Load fills the unit list and sets the default rate. The button
 * handler uses one connection and runs its steps in order: the article check, the optional
 * conversion checks, parsing of the IDs and a duplicate-link check. A shared err flag gates each
 * step, so the insert runs only when no step failed. On success the dialog returns OK; otherwise
 * it stays open with Cancel as its result.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;



namespace ElneRio
{
    public partial class ProductLinkAddForm : Form
    {
        /// <summary>
        /// Set once by the constructor; both the click handler and LoadUnitList open their own
        /// connections from it.
        /// </summary>
        private string ConnectionString = "";
        /// <summary>
        /// Written literally into each lookup and into the insert, so links are kept apart per
        /// source.
        /// </summary>
        private int SourceId = 0;
        /// <summary>
        /// The trimmed catalogue index typed by the user; the insert stores this field, while the
        /// local systemCode only carries the code read from a conflicting link.
        /// </summary>
        private string SystemCode = "";

        /// <summary>
        /// Parsed from the text boxes on each click; a variation of 0 means a product without
        /// variants.
        /// </summary>
        private int ProductId = 0;
        private int ProductVariationId = 0;


        public ProductLinkAddForm(string connectionString, int sourceId)
        {
            InitializeComponent();

            ConnectionString = connectionString;
            SourceId = sourceId;

            // Preset so that any close other than a successful insert reports Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;

        }

        private void button1_Click(object sender, EventArgs e)
        {
            bool err = false;
            bool ok = false;
            int systemProductId = 0;
            int linkedProductId = 0;
            string systemCode = "";
            string productName = "";

            bool withConversion = false;
            bool setUnit = false;
            bool setRate = false;

            // The unit list's empty value means no unit change, so setUnit is true only when a
            // real unit is selected.
            string unit = cbUnit.SelectedValue.ToString();

            if(!unit.Equals(""))
                setUnit = true;

            string rate = tbQuantityRate.Text.Trim();
           
            decimal rateDec = 0;

            // A blank or unparsable rate leaves rateDec at 0, which counts as a rate change; for
            // example "abc" gives 0, so setRate is true and a conversion link is then refused.
            try
            {
                rateDec = Convert.ToDecimal(rate);
            }
            catch { }

            // A rate of exactly 1 means quantities are not converted.
            if (rateDec != 1)
                setRate = true;


            if (chWithConversion.Checked)
            {
                withConversion = true;
            }

            // polaczenie z baza
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            // This one connection serves every check and the insert, and it is closed at the end
            // of the handler.
            myConnection.Open();

            // sprawdz towar
            SystemCode = tbSystemCode.Text.Trim();
            if (SystemCode.Equals(""))
            {
                MessageBox.Show("Podaj indeks katalogowy towaru.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                err = true;
            }
            else
            {
                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandType = CommandType.Text;
                // The LEFT JOIN keeps articles that have no link for this source, and their
                // productId comes back as 0; only the first row read is used.
                myCommand.CommandText = "SELECT [systemId]=ID_ARTYKULU, [code]=INDEKS_KATALOGOWY, [name]=NAZWA, [productId]=ISNULL(pl_ProductId,0), [variationId]=ISNULL(pl_ProductVariationId,0) FROM dbo.ARTYKUL LEFT JOIN dbo.yfi_ProductLinks ON ID_ARTYKULU = pl_SystemProductId AND pl_SourceId = " + SourceId.ToString() + " WHERE INDEKS_KATALOGOWY LIKE @symbol AND ID_MAGAZYNU = @magazyn";
                myCommand.Parameters.Add("@symbol", SqlDbType.VarChar, 32);
                myCommand.Parameters.Add("@magazyn", SqlDbType.Int);
                myCommand.Parameters["@symbol"].Value = SystemCode;
                myCommand.Parameters["@magazyn"].Value = Parameters.DocumentWarehouseId;

                SqlDataReader myReader = myCommand.ExecuteReader();
                if (myReader.HasRows)
                {
                    myReader.Read();
                    systemProductId = Convert.ToInt32(myReader["systemId"]);
                    productName = myReader["name"].ToString();
                    linkedProductId = Convert.ToInt32(myReader["productId"]);
                }
                // The reader is closed before the next command runs on the same connection.
                myReader.Close();
                myReader.Dispose();

                // systemProductId stays 0 when no row matched the index in the document warehouse.
                if (systemProductId==0)
                {
                    MessageBox.Show("W bazie nie ma towaru o indeksie " + SystemCode + ".", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    err = true;
                }
                // An article already linked for this source is refused unless a conversion link is
                // being made, which allows a further link for the same article.
                if (!err && linkedProductId > 0 & !withConversion)
                {
                    MessageBox.Show("Towar o indeksie " + SystemCode + " jest już powiązany z produktem w sklepie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    err = true;
                }

                if (!err && withConversion)
                {
                    // Checked only when the rate differs from 1, so a rate of 1 passes, while 0 or
                    // a negative rate, including a failed parse, is refused.
                    if (setRate && rateDec<=0)
                    {
                        MessageBox.Show("Współczynnik przeliczania ilości musi być większy od 0 i być liczbą całkowitą lub dziesiętną.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        err = true;
                    }

                    if (setUnit)
                    {
                        if (myConnection.State != ConnectionState.Open) myConnection.Open();
                        SqlCommand myCommandUnit = myConnection.CreateCommand();
                        myCommandUnit.CommandType = CommandType.Text;
                        // The chosen unit must be among the article's unit records; a count of 0
                        // refuses it.
                        myCommandUnit.CommandText = "SELECT COUNT(*) FROM dbo.tw_JednMiary WHERE jm_IdTowar = @systemProductId AND jm_IdJednMiary LIKE @unit";
                        myCommandUnit.Parameters.Add("@systemProductId", SqlDbType.Int);
                        myCommandUnit.Parameters.Add("@unit", SqlDbType.VarChar, 20);
                        myCommandUnit.Parameters["@systemProductId"].Value = systemProductId;
                        myCommandUnit.Parameters["@unit"].Value = unit;
                        int res = Convert.ToInt32(myCommandUnit.ExecuteScalar());

                        if (res == 0)
                        {
                            MessageBox.Show("Wybrana jednostka miary nie jest zdefiniowana jako dodatkowa jednostka dla towaru o kodzie " + SystemCode + ".", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            err = true;
                        }
                    }
                }
            }

            // sprawdz produkt/warianty
            if (!err)
            {
                // walidacja product id
                try
                {
                    ProductId = Convert.ToInt32(tbProductId.Text.Trim());
                }
                catch (Exception)
                {
                    ProductId = 0;
                }
                if (ProductId <= 0)
                {
                    MessageBox.Show("Podaj ID produktu w sklepie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    err = true;
                }

                // walidacja product variation id
                if (!err)
                {
                    try
                    {
                        // An empty box means variation 0; text that does not convert to an integer
                        // becomes -1 and is refused by the check below.
                        if(tbProductVariationId.Text.Equals(""))
                            ProductVariationId = 0;
                        else
                            ProductVariationId = Convert.ToInt32(tbProductVariationId.Text.Trim());
                    }
                    catch (Exception)
                    {
                        ProductVariationId = -1;
                    }
                    if (ProductVariationId < 0)
                    {
                        MessageBox.Show("Podaj ID wariantu produktu lub pozostaw puste pole.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        err = true;
                    }
                }

                if (!err)
                {
                    // Resets the values this lookup fills, so a miss leaves linkedProductId at 0.
                    systemCode = "";
                    productName = "";
                    linkedProductId = 0;
                    SqlCommand myCommand = myConnection.CreateCommand();
                    myCommand.CommandType = CommandType.Text;
                    // Looks for a link with the same source, product and variation; the LEFT JOIN
                    // to ARTYKUL still finds links whose article no longer exists, and those give
                    // systemId 0.
                    myCommand.CommandText = "SELECT [systemId]=ISNULL(ID_ARTYKULU,0), [code]=ISNULL(INDEKS_KATALOGOWY,''), [name]=ISNULL(NAZWA,''), [productId]=pl_ProductId FROM dbo.yfi_ProductLinks LEFT JOIN ARTYKUL ON ID_ARTYKULU = pl_SystemProductId WHERE pl_SourceId = " + SourceId.ToString() + " AND pl_ProductId = " + ProductId.ToString() + " AND pl_ProductVariationId = " + ProductVariationId.ToString();

                    SqlDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.HasRows)
                    {
                        myReader.Read();
                        // Overwrites the article id from the first lookup only when a conflicting
                        // link exists, and that case sets err and blocks the insert; on a miss the
                        // insert keeps the id found earlier.
                        systemProductId = Convert.ToInt32(myReader["systemId"]);
                        systemCode = myReader["code"].ToString();
                        linkedProductId = Convert.ToInt32(myReader["productId"]);
                    }
                    myReader.Close();
                    myReader.Dispose();

                    if (linkedProductId > 0)
                    {
                        string mess = "Product o ID " + ProductId.ToString();
                        if (ProductVariationId > 0)
                        {
                            mess += " i wariancie " + ProductVariationId.ToString();
                        }
                        if (systemProductId > 0)
                        {
                            mess += " jest powiązany z towarem o indeksie " + systemCode + ".";
                        }
                        else
                        {
                            mess += " jest powiązany z towarem, który nie istnieje w bazie.";
                        }

                        MessageBox.Show(mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        err = true;

                    }
                }
            }

            // utworz powiazanie
            if (!err && systemProductId > 0 && ProductId > 0)
            {
                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandType = CommandType.Text;
                // Shop id, product type, foreign key and flag are written as 0 and the attribute
                // as an empty string; @systemCode fills both code columns, and the timestamp is
                // the server's current time.
                myCommand.CommandText = " INSERT INTO [dbo].[yfi_ProductLinks] ([pl_SourceId], [pl_ShopId], [pl_ProductId], [pl_ProductVariationId], [pl_ProductType], [pl_SystemProductId], [pl_SystemProductType], [pl_ProductCode], [pl_SystemCode], [pl_ForeignKey1], [pl_Flag1], [pl_Attribute1], [pl_TimeStamp])"
                                      + " VALUES (" + SourceId.ToString() + ", 0, " + ProductId.ToString() + ", " + ProductVariationId.ToString() + ", 0, " + systemProductId.ToString() + ", 0, @systemCode, @systemCode, 0, 0, '', GETDATE() )";
                myCommand.Parameters.Add("@systemCode", SqlDbType.VarChar, 32);

                myCommand.Parameters["@systemCode"].Value = SystemCode;

                try
                {
                    // Success needs at least one affected row; a failing insert shows a general
                    // error message and leaves ok false.
                    if (myCommand.ExecuteNonQuery() > 0)
                    {
                        MessageBox.Show("Powiązanie zostało dodane.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ok = true;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpiły błędy, powiązanie nie zostało dodane.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (myConnection.State == ConnectionState.Open)
                myConnection.Close();

            // The dialog closes only after a successful insert; any error keeps it open so the
            // user can correct the input.
            if (ok)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #region "Helpers"

        private void ProductLinkAddForm_Load(object sender, EventArgs e)
        {
            LoadUnitList();

            // Default rate of one, written with a comma as the decimal separator; the panel stays
            // disabled until the conversion checkbox is ticked.
            tbQuantityRate.Text = "1,000000";
            pnConversion.Enabled = false;
        }


        private void LoadUnitList()
        {
            DataTable dt = new DataTable();

            SqlConnection myConnection = new SqlConnection(ConnectionString);
            myConnection.Open();
            SqlCommand myCommand = myConnection.CreateCommand();
            // The query returns only the single placeholder row with an empty value, so the list
            // holds just the no-change choice.
            myCommand.CommandText = "SELECT [value] = '', [display] = '(nieaktywne)', [lp] = 1 "
                                  + " ORDER BY [lp], [display] ";

            myCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = myCommand.ExecuteReader();
            dt.Load(myReader);
            if (myConnection.State == ConnectionState.Open)
                myConnection.Close();

            cbUnit.DataSource = dt;
            cbUnit.DisplayMember = "display";
            cbUnit.ValueMember = "value";
            cbUnit.Refresh();
            // Index 0 makes SelectedValue the empty string, which the click handler reads as no
            // unit change.
            cbUnit.SelectedIndex = 0;
        }

        private void chWithConversion_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the panel's enabled state equal to the checkbox state.
            if (chWithConversion.Checked)
                pnConversion.Enabled = true;
            else
                pnConversion.Enabled = false;
        }

        #endregion



    }
}
