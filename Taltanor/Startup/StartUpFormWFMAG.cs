using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Taltanor.Startup
{
    /// <summary>
    /// Setup dialog for WF-MAG: lists the server's WF-MAG databases, lets the user pick the
    /// database and its company (dbo.FIRMA), runs the uninstall and install scripts and restarts
    /// the application; callers read the settings through the get methods.
    /// </summary>
    public partial class StartUpFormWFMAG : Form
    {
        /// <summary>
        /// 1 means the constructor got both a server and an authentication mode, so Load fills the
        /// form from them.
        /// </summary>
        private int InitializeMode = 0;
        private bool Result = false;
        /// <summary>
        /// -2 is set when no server was supplied, -1 after a failed or pending confirm, 0 on
        /// success.
        /// </summary>
        private int ErrorState = 0;

        private string DataSource = "";
        private string InitialCatalog = "";
        private string CompanyId = "";
        private string Authentication = "";
        private string SQLUser = "";
        private string SQLPassword = "";
        private string SqlConnectionString = "";

        private string InstallScript = ""; //sql script file name with extension
        private string UninstallScript = ""; //sql script file name

        /// <summary>
        /// WF-MAG keeps its company as an id in one database, so initialCatalog2 is not used.
        /// </summary>
        public StartUpFormWFMAG(string dataSource, string initialCatalog, string initialCatalog2, string companyId, string authentication, string sqlUser, string sqlPassword, string installScript, string uninstallScript)
        {
            InitializeComponent();

            DataSource = dataSource;
            InitialCatalog = initialCatalog;
            CompanyId = companyId;
            Authentication = authentication;
            SQLUser = sqlUser;
            SQLPassword = sqlPassword;
            UninstallScript = uninstallScript;
            InstallScript = installScript;

            if (DataSource.Equals(""))
            {
                ErrorState = -2;
            }

            if (!DataSource.Equals("") && !Authentication.Equals(""))
            {
                InitializeMode = 1;
            }
        }

        private void StartUpForm_Load(object sender, EventArgs e)
        {
            // Windows login is the default; FillForm may switch it to SQL login afterwards.
            rbAuthentication1.Checked = true;

            if (InitializeMode == 1)
            {
                FillForm();
            }
        }

        /// <summary>
        /// Pushes the stored settings into the controls, then lists databases with InitialCatalog
        /// preselected. A server that does not answer is reported and the form still opens, so
        /// the user can correct it.
        /// </summary>
        private void FillForm()
        {
            tbDataSource.Text = DataSource;

            if (Authentication.Equals("WINDOWS"))
            {
                rbAuthentication1.Checked = true;
                tbSQLUser.Text = "";
                tbSQLPassword.Text = "";
            }
            else
            {
                rbAuthentication2.Checked = true;
                tbSQLUser.Text = SQLUser;
                tbSQLPassword.Text = SQLPassword;
            }

            SetFieldsVisibility();

            ListDatabases(InitialCatalog);
        }

        /// <summary>
        /// Builds the connection string from the current controls. Without useMasterCatalog a
        /// database must already be selected. Sets Authentication to WINDOWS or MIXED.
        /// </summary>
        private string CreateConnectionString(bool useMasterCatalog = false, int connectionTimeout = 15)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            builder.DataSource = tbDataSource.Text;

            if (useMasterCatalog)
            {
                builder.InitialCatalog = "master";
            }
            else
            {
                builder.InitialCatalog = cbInitialCatalog.SelectedItem.ToString();
            }

            if (rbAuthentication1.Checked)
            {
                builder.IntegratedSecurity = true;
                Authentication = "WINDOWS";
            }
            else
            {
                builder.PersistSecurityInfo = true;
                builder.UserID = tbSQLUser.Text;
                builder.Password = tbSQLPassword.Text;
                Authentication = "MIXED";
            }

            builder.ConnectTimeout = connectionTimeout;

            return builder.ConnectionString;
        }

        private void rbAuthentication2_CheckedChanged(object sender, EventArgs e)
        {
            SetFieldsVisibility();
        }

        private void rbAuthentication1_CheckedChanged(object sender, EventArgs e)
        {
            SetFieldsVisibility();
        }

        private void SetFieldsVisibility()
        {
            if (rbAuthentication1.Checked)
            {
                tbSQLUser.Enabled = false;
                tbSQLPassword.Enabled = false;
            }
            else
            {
                tbSQLUser.Enabled = true;
                tbSQLPassword.Enabled = true;
                tbSQLUser.Focus();
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            ListDatabases();
        }

        /// <summary>
        /// Lists the databases and reports a failure in a message instead of throwing.
        /// </summary>
        private void ListDatabases(string selectedDBName = "")
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                GetDatabases(selectedDBName);
            }
            catch (SqlException exSql)
            {
                MessageBox.Show(GetSqlExceptionErrorDescription(exSql.Number) + "\r\n" + exSql.Number.ToString(), "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception)
            {
                MessageBox.Show("Program nie może nawiązać połączenia z bazą danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists the online databases that hold the WF-MAG tables dbo.FIRMA, dbo.ARTYKUL and
        /// dbo.KONTRAHENT. Selecting one loads its companies.
        /// </summary>
        private void GetDatabases(string selectedDBName = "")
        {
            cbCompany.DataSource = null;
            cbInitialCatalog.Items.Clear();
            string ConnectionString = CreateConnectionString(true);

            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();

            //This is nested connection because inside the while loop, the reader is in use
            SqlConnection conn2 = new SqlConnection(ConnectionString);
            conn2.Open();

            SqlCommand cmd2 = conn2.CreateCommand();
            cmd2.CommandType = CommandType.Text;
            cmd2.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[FIRMA]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                               " AND EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[ARTYKUL]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                               " AND EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[KONTRAHENT]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                               " BEGIN SELECT 1; END " +
                               " ELSE BEGIN SELECT 0; END ";

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT name FROM master.dbo.sysdatabases WHERE databasepropertyex( name, 'status' ) = 'ONLINE' order by name";

            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    conn2.ChangeDatabase(reader["name"].ToString());
                }
                catch (SqlException)
                {
                    continue;
                }

                if (Convert.ToInt32(cmd2.ExecuteScalar().ToString()) > 0)
                {
                    cbInitialCatalog.Items.Add(reader["name"].ToString());
                }
            }
            reader.Close();
            reader.Dispose();

            if (!selectedDBName.Equals(""))
            {
                cbInitialCatalog.SelectedItem = selectedDBName;
            }
            else if (cbInitialCatalog.Items.Count > 0)
            {
                cbInitialCatalog.SelectedIndex = 0;
            }

            conn.Close();
            conn2.Close();
        }

        private void cbInitialCatalog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbInitialCatalog.SelectedItem == null)
            {
                return;
            }

            try
            {
                GetCompanies(CompanyId);
            }
            catch (Exception)
            {
                MessageBox.Show("Program nie może odczytać listy firm z wybranej bazy danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the companies of the selected database; the stored company is preselected when
        /// present, otherwise the first one.
        /// </summary>
        private void GetCompanies(string selectedCompanyId)
        {
            cbCompany.DataSource = null;

            DataTable companies = new DataTable();
            using (SqlConnection conn = new SqlConnection(CreateConnectionString(false)))
            {
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT ID_FIRMY, NAZWA FROM dbo.FIRMA ORDER BY NAZWA", conn);
                adapter.Fill(companies);
            }

            cbCompany.DisplayMember = "NAZWA";
            cbCompany.ValueMember = "ID_FIRMY";
            cbCompany.DataSource = companies;

            for (int i = 0; i < companies.Rows.Count; i++)
            {
                if (companies.Rows[i]["ID_FIRMY"].ToString().Equals(selectedCompanyId))
                {
                    cbCompany.SelectedIndex = i;
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // -1 marks a confirm that started but has not succeeded; it becomes 0 only after both
            // scripts run.
            ErrorState = -1;

            if (cbInitialCatalog.SelectedItem == null)
            {
                if (cbInitialCatalog.Items.Count > 0)
                {
                    MessageBox.Show("Wybierz bazę danych", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Ustaw parametry połączenia, aby wybrać bazę danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.Cursor = Cursors.Default;
                return;
            }

            if (cbCompany.SelectedValue == null)
            {
                MessageBox.Show("Wybierz firmę", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Cursor = Cursors.Default;
                return;
            }

            string ConnectionString = CreateConnectionString(false);

            if (CheckConnectionString(ConnectionString, cbCompany.SelectedValue))
            {
                SaveSettings(ConnectionString);

                // The uninstall script runs before the install script; both are taken from the
                // application's startup folder and either failure aborts with no restart.
                if (!UninstallScript.Equals(""))
                {
                    if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + UninstallScript, false))
                    {
                        string errors = SqlScriptLoader.GetErrors();
                        MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguracja nie została zapisana.\r\n" + Application.StartupPath + "\\" + UninstallScript + "\r\n" + errors, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (!InstallScript.Equals(""))
                {
                    if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + InstallScript, false))
                    {
                        string errors2 = SqlScriptLoader.GetErrors();
                        MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguracja nie została zapisana.\r\n" + Application.StartupPath + "\\" + InstallScript + "\r\n" + errors2, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                MessageBox.Show("Ustawienia zostały zapisane.\nDo dalszej pracy wymagany jest restart programu.\nProgram uruchomi się teraz ponownie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Result = true;
                ErrorState = 0;
                this.DialogResult = DialogResult.OK;
                this.Cursor = Cursors.Default;

                // Restart is requested before Close; DialogResult, Result and ErrorState are set
                // first so the caller can still read them.
                Application.Restart();

                this.Close();
            }
            else
            {
                MessageBox.Show("Ustawione parametry połączenia są nieprawidłowe.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns true only if the connection opens and the chosen company exists in dbo.FIRMA;
        /// any exception yields false.
        /// </summary>
        private bool CheckConnectionString(string ConnectionString, object companyId)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "IF EXISTS(SELECT ID_FIRMY FROM dbo.FIRMA WHERE ID_FIRMY = @companyId) BEGIN SELECT 1; END ELSE BEGIN SELECT 0; END";
                    cmd.Parameters.AddWithValue("@companyId", companyId);

                    if (Convert.ToInt32(cmd.ExecuteScalar().ToString()) > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        private bool SaveSettings(string connectionString)
        {
            SqlConnectionString = connectionString;

            DataSource = tbDataSource.Text.Trim();
            InitialCatalog = cbInitialCatalog.SelectedItem.ToString();
            CompanyId = cbCompany.SelectedValue.ToString();

            if (rbAuthentication1.Checked)
            {
                Authentication = "WINDOWS";
                SQLUser = "";
                SQLPassword = "";
            }
            else
            {
                Authentication = "MIXED";
                SQLUser = tbSQLUser.Text.Trim();
                SQLPassword = tbSQLPassword.Text.Trim();
            }

            return true;
        }

        public bool getResult()
        {
            return Result;
        }
        public string getDataSource()
        {
            return DataSource;
        }
        public string getInitialCatalog()
        {
            return InitialCatalog;
        }
        public string getCompanyId()
        {
            return CompanyId;
        }
        public string getAuthenticationMode()
        {
            return Authentication;
        }
        public string getSQLUser()
        {
            return SQLUser;
        }
        public string getSQLPassword()
        {
            return SQLPassword;
        }
        public string getConnectionString()
        {
            return SqlConnectionString;
        }

        public int getErrorState()
        {
            return ErrorState;
        }

        private string GetSqlExceptionErrorDescription(int errorNumber)
        {
            string result = "Podane parametry połączenia są nieprawidłowe.\n";

            switch (errorNumber)
            {
                case 547:
                case 2627:
                case 2601:
                    result += "Błąd serwera.\n";
                    break;
                case -1:
                case 2:
                case 53:
                    result += "Nie można nawiązać połączenia z serwerem.\n";
                    break;
                case 4060:
                    result += "Nieprawidłowa baza danych.\n";
                    break;
                case 18452:
                case 18456:
                    result += "Nieprawidłowy użytkownik lub hasło / dane autoryzacji.\n";
                    break;
                case 10054:
                    result += "Połączenie zostało odrzucone.\n";
                    break;
            }

            return result;
        }
    }
}
