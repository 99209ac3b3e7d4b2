using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Taltanor.Startup
{
    /// <summary>
    /// Setup dialog for Comarch Optima: lists the server's Optima company databases, lets the user
    /// pick the company database and an optional second one, runs the uninstall and install
    /// scripts in each and restarts the application; callers read the settings through the get
    /// methods.
    /// </summary>
    public partial class StartUpFormOptima : Form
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
        private string InitialCatalog2 = "";
        private string Authentication = "";
        private string SQLUser = "";
        private string SQLPassword = "";
        private string SqlConnectionString = "";

        private string InstallScript = ""; //sql script file name with extension
        private string UninstallScript = ""; //sql script file name

        public StartUpFormOptima(string dataSource, string initialCatalog, string initialCatalog2, string authentication, string sqlUser, string sqlPassword, string installScript, string uninstallScript)
        {
            InitializeComponent();

            DataSource = dataSource;
            InitialCatalog = initialCatalog;
            InitialCatalog2 = initialCatalog2;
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
        /// Pushes the stored settings into the controls, then lists databases with both catalogs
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

            ListDatabases(InitialCatalog, InitialCatalog2);
        }

        /// <summary>
        /// Builds the connection string to the given database from the current controls. Sets
        /// Authentication to WINDOWS or MIXED.
        /// </summary>
        private string CreateConnectionString(string initialCatalog, int connectionTimeout = 15)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            builder.DataSource = tbDataSource.Text;
            builder.InitialCatalog = initialCatalog;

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
        private void ListDatabases(string selectedDBName = "", string selectedDBName2 = "")
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                GetDatabases(selectedDBName, selectedDBName2);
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
        /// Lists the online databases that hold the Optima company tables CDN.Kontrahenci and
        /// CDN.Towary. The second list starts with an empty entry for "no second company".
        /// </summary>
        private void GetDatabases(string selectedDBName = "", string selectedDBName2 = "")
        {
            cbInitialCatalog.Items.Clear();
            cbInitialCatalog2.Items.Clear();
            cbInitialCatalog2.Items.Add("");
            string ConnectionString = CreateConnectionString("master");

            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();

            //This is nested connection because inside the while loop, the reader is in use
            SqlConnection conn2 = new SqlConnection(ConnectionString);
            conn2.Open();

            SqlCommand cmd2 = conn2.CreateCommand();
            cmd2.CommandType = CommandType.Text;
            cmd2.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[CDN].[Kontrahenci]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                               " AND EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[CDN].[Towary]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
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
                    cbInitialCatalog2.Items.Add(reader["name"].ToString());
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
            cbInitialCatalog2.SelectedItem = selectedDBName2;

            conn.Close();
            conn2.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // -1 marks a confirm that started but has not succeeded; it becomes 0 only after the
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

            string ConnectionString = CreateConnectionString(cbInitialCatalog.SelectedItem.ToString());
            string ConnectionString2 = "";
            if (cbInitialCatalog2.SelectedItem != null && !cbInitialCatalog2.SelectedItem.ToString().Equals(""))
            {
                ConnectionString2 = CreateConnectionString(cbInitialCatalog2.SelectedItem.ToString());
            }

            if (CheckConnectionString(ConnectionString) && (ConnectionString2.Equals("") || CheckConnectionString(ConnectionString2)))
            {
                SaveSettings(ConnectionString);

                // The scripts run in the company database and, when chosen, in the second one.
                if (!LoadScripts(ConnectionString) || (!ConnectionString2.Equals("") && !LoadScripts(ConnectionString2)))
                {
                    this.Cursor = Cursors.Default;
                    return;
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
        /// Runs the uninstall script and then the install script from the application's startup
        /// folder; on a failure shows the errors and returns false.
        /// </summary>
        private bool LoadScripts(string ConnectionString)
        {
            if (!UninstallScript.Equals(""))
            {
                if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + UninstallScript, false))
                {
                    string errors = SqlScriptLoader.GetErrors();
                    MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguracja nie została zapisana.\r\n" + Application.StartupPath + "\\" + UninstallScript + "\r\n" + errors, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            if (!InstallScript.Equals(""))
            {
                if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + InstallScript, false))
                {
                    string errors2 = SqlScriptLoader.GetErrors();
                    MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguracja nie została zapisana.\r\n" + Application.StartupPath + "\\" + InstallScript + "\r\n" + errors2, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only if the connection opens and the database holds the Optima company
        /// tables; any exception yields false.
        /// </summary>
        private bool CheckConnectionString(string ConnectionString)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[CDN].[Kontrahenci]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                                      " AND EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[CDN].[Towary]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                                      " BEGIN SELECT 1; END ELSE BEGIN SELECT 0; END";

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
            InitialCatalog2 = cbInitialCatalog2.SelectedItem == null ? "" : cbInitialCatalog2.SelectedItem.ToString();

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
        public string getInitialCatalog2()
        {
            return InitialCatalog2;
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
