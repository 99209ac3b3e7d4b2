using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Taltanor.Http;

namespace ElneRio
{
    public partial class RemoteSqlForm : Form
    {
        private string ConnectionString = "";

        public RemoteSqlForm(string connectionString)
        {
            InitializeComponent();

            ConnectionString = connectionString;
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Pobranie treści zapytania spod podanego adresu - zapytanie jest pokazywane przed wykonaniem
            string query = FWebRequest.GetFromURL(tbAddress.Text.Trim());
            Cursor.Current = Cursors.Default;

            tbQuery.Text = query;
            btExecute.Enabled = !query.Equals("");
            dgvResult.DataSource = null;
            lbResult.Text = "";

            if (query.Equals(""))
            {
                MessageBox.Show("Nie udało się pobrać zapytania.\r\n" + FWebRequest.GetErrors(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            SqlConnection sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                // Pobrane zapytanie wykonywane jest w bazie danych w takiej postaci, w jakiej zostało pokazane
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = tbQuery.Text;
                SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                dt.Load(sqlReader);
                sqlReader.Close();
                sqlConnection.Close();

                dgvResult.DataSource = dt;
                lbResult.Text = "Liczba wierszy: " + dt.Rows.Count.ToString();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                dgvResult.DataSource = null;
                lbResult.Text = "";
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Wystąpił błąd w trakcie wykonywania zapytania.\r\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
