using System;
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
            // Pobrane zapytanie wykonywane jest w bazie danych w takiej postaci, w jakiej zostało pokazane
            SqlQueryForm.Execute(ConnectionString, tbQuery.Text, dgvResult, lbResult);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
