using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class RODOParametersForm : Form
    {
        private string ConnectionString = "";
        private int SourceId = 1;

        public RODOParametersForm(int sourceId, string connectionString)
        {
            InitializeComponent();

            SourceId = sourceId;
            ConnectionString = connectionString;

            rbRodoMode1.Checked = Parameters.RodoMode == 1;
            rbRodoMode2.Checked = Parameters.RodoMode == 2;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            int rodoMode = 0;
            if (rbRodoMode1.Checked)
            {
                rodoMode = 1;
            }
            if (rbRodoMode2.Checked)
            {
                rodoMode = 2;
            }

            if (rodoMode == 0)
            {
                MessageBox.Show("Wybierz tryb obsługi RODO.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SqlConnection sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                // Zapis parametru paRodoMode dla źródła danych (tak jak zapisywane są pozostałe parametry)
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "dbo.yfi_pParameterSave";

                sqlCommand.Parameters.Add("@paSourceId", SqlDbType.Int);
                sqlCommand.Parameters.Add("@paShopId", SqlDbType.Int);
                sqlCommand.Parameters.Add("@paType", SqlDbType.Int);
                sqlCommand.Parameters.Add("@paName", SqlDbType.VarChar, 50);
                sqlCommand.Parameters.Add("@paValue", SqlDbType.NVarChar, 255);
                sqlCommand.Parameters.Add("@paDescription", SqlDbType.NVarChar, 255);

                sqlCommand.Parameters["@paSourceId"].Value = SourceId;
                sqlCommand.Parameters["@paShopId"].Value = 0;
                sqlCommand.Parameters["@paType"].Value = 0;
                sqlCommand.Parameters["@paName"].Value = "paRodoMode";
                sqlCommand.Parameters["@paValue"].Value = rodoMode.ToString();
                sqlCommand.Parameters["@paDescription"].Value = "Tryb obsługi RODO";

                sqlCommand.ExecuteNonQuery();
                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                MessageBox.Show("Wystąpił błąd, ustawienia RODO nie zostały zapisane.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Parameters.RodoMode = rodoMode;
            MessageBox.Show("Ustawienia RODO zostały zapisane.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
