using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class SqlQueryForm : Form
    {
        private string ConnectionString = "";

        public SqlQueryForm(string connectionString)
        {
            InitializeComponent();

            ConnectionString = connectionString;
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            Execute(ConnectionString, tbQuery.Text, dgvResult, lbResult);
        }

        /// <summary>
        /// Runs the query as it stands and shows its rows in the grid, or the error (also for RemoteSqlForm).
        /// </summary>
        internal static void Execute(string connectionString, string query, DataGridView dgvResult, Label lbResult)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            try
            {
                // Zapytanie wykonywane jest w bazie danych w takiej postaci, w jakiej zostało wpisane
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = query;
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
