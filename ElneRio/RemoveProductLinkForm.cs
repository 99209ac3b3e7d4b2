using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Taltanor.PluginPrestaShop;

namespace ElneRio
{
    public partial class RemoveProductLinkForm : Form
    {
        private string ConnectionString = "";
        private int SourceId = 0;

        public RemoveProductLinkForm(string connectionString, int sourceId)
        {
            InitializeComponent();

            ConnectionString = connectionString;
            SourceId = sourceId;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int systemProductId = 0;
            int productId = 0;
            int productVariationId = 0;
            string msg = "";

            SqlConnection myConnection = new SqlConnection(ConnectionString);

            try
            {
                if (rbBySystemCode.Checked)
                {
                    // wyszukanie powiazania po indeksie towaru
                    string systemCode = tbSystemCode.Text.Trim();
                    if (systemCode.Equals(""))
                    {
                        MessageBox.Show("Podaj indeks katalogowy towaru.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    myConnection.Open();
                    SqlCommand myCommand = myConnection.CreateCommand();
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = "SELECT [systemId]=ID_ARTYKULU, [code]=INDEKS_KATALOGOWY, [name]=NAZWA, [productId]=ISNULL(pl_ProductId,0), [variationId]=ISNULL(pl_ProductVariationId,0) FROM dbo.ARTYKUL LEFT JOIN dbo.yfi_ProductLinks ON ID_ARTYKULU = pl_SystemProductId AND pl_SourceId = @sourceId WHERE INDEKS_KATALOGOWY LIKE @symbol AND ID_MAGAZYNU = @magazyn";
                    myCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                    myCommand.Parameters.Add("@symbol", SqlDbType.VarChar, 32);
                    myCommand.Parameters.Add("@magazyn", SqlDbType.Int);
                    myCommand.Parameters["@sourceId"].Value = SourceId;
                    myCommand.Parameters["@symbol"].Value = systemCode;
                    myCommand.Parameters["@magazyn"].Value = Parameters.DocumentWarehouseId;

                    SqlDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.HasRows)
                    {
                        myReader.Read();
                        systemProductId = Convert.ToInt32(myReader["systemId"]);
                        productId = Convert.ToInt32(myReader["productId"]);
                        productVariationId = Convert.ToInt32(myReader["variationId"]);
                    }
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();

                    if (systemProductId == 0)
                    {
                        MessageBox.Show("W bazie nie ma towaru o indeksie " + systemCode + ".", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (productId == 0)
                    {
                        MessageBox.Show("Towar o indeksie " + systemCode + " nie jest powiązany z produktem w sklepie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    msg = "Czy chcesz usunąć powiązanie dla towaru o indeksie " + systemCode + " (produkt ID " + productId.ToString();
                    if (productVariationId > 0)
                    {
                        msg = msg + ", wariant ID " + productVariationId.ToString();
                    }
                    msg = msg + ")?";
                }
                else
                {
                    // wyszukanie powiazania po ID produktu (i wariantu) w sklepie
                    try
                    {
                        productId = Convert.ToInt32(tbProductId.Text.Trim());
                    }
                    catch (Exception)
                    {
                        productId = 0;
                    }
                    if (productId <= 0)
                    {
                        MessageBox.Show("Podaj ID produktu w sklepie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Puste pole wariantu oznacza wszystkie powiązania produktu: RemoveProductLink
                    // usuwa je wtedy dla wariantu -1 i towaru -1.
                    if (tbProductVariationId.Text.Trim().Equals(""))
                    {
                        productVariationId = -1;
                        systemProductId = -1;
                    }
                    else
                    {
                        try
                        {
                            productVariationId = Convert.ToInt32(tbProductVariationId.Text.Trim());
                        }
                        catch (Exception)
                        {
                            productVariationId = -1;
                        }
                        if (productVariationId < 0)
                        {
                            MessageBox.Show("Podaj ID wariantu produktu lub pozostaw puste pole.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    myConnection.Open();
                    SqlCommand myCommand = myConnection.CreateCommand();
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = "SELECT [code]=ISNULL(INDEKS_KATALOGOWY,'') FROM dbo.yfi_ProductLinks LEFT JOIN dbo.ARTYKUL ON ID_ARTYKULU = pl_SystemProductId WHERE pl_SourceId = @sourceId AND pl_ProductId = @productId";
                    myCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                    myCommand.Parameters.Add("@productId", SqlDbType.Int);
                    myCommand.Parameters["@sourceId"].Value = SourceId;
                    myCommand.Parameters["@productId"].Value = productId;
                    if (productVariationId >= 0)
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND pl_ProductVariationId = @productVariationId";
                        myCommand.Parameters.Add("@productVariationId", SqlDbType.Int);
                        myCommand.Parameters["@productVariationId"].Value = productVariationId;
                    }

                    string codes = "";
                    int linksNum = 0;
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (linksNum > 0)
                        {
                            codes = codes + ", ";
                        }
                        codes = codes + myReader["code"].ToString();
                        linksNum++;
                    }
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();

                    string product = "Produkt o ID " + productId.ToString();
                    if (productVariationId >= 0)
                    {
                        product = product + " i wariancie " + productVariationId.ToString();
                    }

                    if (linksNum == 0)
                    {
                        MessageBox.Show(product + " nie jest powiązany z towarem w bazie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    msg = "Czy chcesz usunąć powiązanie dla produktu o ID " + productId.ToString();
                    if (productVariationId >= 0)
                    {
                        msg = msg + ", wariant ID " + productVariationId.ToString();
                    }
                    else
                    {
                        msg = msg + " (wszystkie warianty)";
                    }
                    msg = msg + "?\r\nPowiązane towary: " + codes;
                }
            }
            catch (Exception ex)
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
                MessageBox.Show("Wystąpił błąd podczas wyszukiwania powiązania.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(msg, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                bool result = PluginPrestaShop.RemoveProductLink(productId, productVariationId, systemProductId);
                Cursor = Cursors.Default;

                if (result)
                {
                    MessageBox.Show("Powiązanie zostało usunięte.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Wystąpił błąd podczas usuwania powiązania.\r\n" + PluginPrestaShop.Bledy, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void rbBySystemCode_CheckedChanged(object sender, EventArgs e)
        {
            pnSystemCode.Enabled = rbBySystemCode.Checked;
            pnProduct.Enabled = !rbBySystemCode.Checked;
        }
    }
}
