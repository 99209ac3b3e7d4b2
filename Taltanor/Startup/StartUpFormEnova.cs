/*
 * Collects SQL Server connection settings in a dialog and saves them once the chosen database
 * passes a check. Constructor values can prefill the form on load. "Connect" lists the server's
 * online databases, keeping those whose dbo.CfgAttributes table has a 'NIP' row. "Confirm"
 * rebuilds the connection string for the selected database and checks it again. It then stores the
 * values in fields, optionally runs uninstall and install scripts, and restarts the application.
 * The caller reads the outcome through the get* methods; ErrorState and Result tell it whether
 * confirmation finished.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Taltanor.Startup
{
    public partial class StartUpFormEnova : Form
    {
        /// <summary>
        /// Set to 1 by the constructors only when both data source and authentication are
        /// non-empty; StartUpForm_Load then prefills the form from the stored values.
        /// </summary>
        private int InitializeMode = 0;
        private bool Result = false;
        /// <summary>
        /// Reports progress to the caller: -2 when built without a data source, -1 once Confirm is
        /// pressed, and 0 only after a fully successful save. A failed confirm therefore leaves -1.
        /// </summary>
        private int ErrorState = 0;


        private string DataSource = "";
        private string InitialCatalog = "";
        private string Authentication = "";
        private string SQLUser = "";
        private string SQLPassword = "";
        private string SqlConncetionString = "";

        private string InstallScript = ""; //sql script file name with extension
        private string UninstallScript = ""; //sql script file name

        public StartUpFormEnova()
        {
            InitializeComponent();

            // With no settings given, the form starts in the "no data source" state until Confirm
            // changes it.
            ErrorState = -2;
        }

        public StartUpFormEnova(string dataSource, string initialCatalog, string authentication, string sqlUser, string sqlPassword)
        {
            InitializeComponent();

            DataSource = dataSource;
            InitialCatalog = initialCatalog;
            Authentication = authentication;
            SQLUser = sqlUser;
            SQLPassword = sqlPassword;

            if (DataSource.Equals(""))
            {
                ErrorState = -2;
            }

            // Example: dataSource "SRV" with authentication "" leaves InitializeMode at 0, so the
            // form opens empty apart from the default radio choice.
            if (!DataSource.Equals("") && !Authentication.Equals(""))
            {
                InitializeMode = 1;
            }
        }

        public StartUpFormEnova(string dataSource, string initialCatalog, string authentication, string sqlUser, string sqlPassword, string installScript, string uninstallSript)
        {
            InitializeComponent();

            DataSource = dataSource;
            InitialCatalog = initialCatalog;
            Authentication = authentication;
            SQLUser = sqlUser;
            SQLPassword = sqlPassword;
            UninstallScript = uninstallSript;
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
            // Windows authentication is the default; FillForm may switch it to SQL authentication
            // right after.
            rbAuthentication1.Checked = true;

            if (InitializeMode == 1)
            {
                FillForm();
            }
        }

        private void FillForm()
        {
            tbDataSource.Text = DataSource;

            // Any value other than exactly "WINDOWS" is treated as SQL authentication and fills
            // the user and password boxes.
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

            // Passing the saved catalog makes GetDatabases reselect it after reloading the list.
            GetDatabases(InitialCatalog);
        }

        /// <summary>
        /// Builds from the current control values, not the stored fields. With useMasterCatalog
        /// false it reads cbInitialCatalog.SelectedItem, so a database must be selected first;
        /// btnConfirm_Click checks this before calling. It also overwrites the Authentication field
        /// to match the radio button. ConnectTimeout is in seconds.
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
                // PersistSecurityInfo keeps the password readable in the connection string after
                // the connection opens.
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


        /// <summary>
        /// Both radio handlers call this, and switching options raises CheckedChanged on both
        /// buttons, so it can run twice per click; the result is the same either way.
        /// </summary>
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
                // In SQL mode the cursor moves to the user name box so credentials can be typed at
                // once.
                tbSQLUser.Focus();
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Exceptions from GetDatabases, such as a failed Open, end up here; SQL errors
                // show a mapped description plus the raw error number.
                GetDatabases();
            }
            catch (System.Data.SqlClient.SqlException exSql)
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
        /// Connects to master with the form's current settings and lists every online database. For
        /// each one it switches the second connection to that database and runs cmd2. Only
        /// databases where the check returns 1 are added to the combo box.
        /// </summary>
        private void GetDatabases(string selectedDBName="")
        {
            cbInitialCatalog.Items.Clear();
            string ConnectionString = CreateConnectionString(true);

            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();

            //This is nested connection because inside the while loop, the reader is in use
            SqlConnection conn2 = new SqlConnection(ConnectionString);
            conn2.Open();

            SqlCommand cmd2 = conn2.CreateCommand();
            cmd2.CommandType = CommandType.Text;
            // Returns 1 only when dbo.CfgAttributes exists as a user table and holds a row named
            // 'NIP'; otherwise 0. The existence test means a database without the table is simply
            // skipped rather than raising an error.
            cmd2.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[CfgAttributes]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                                     " BEGIN " +
                                     "\t    IF EXISTS (SELECT StrValue FROM [dbo].[CfgAttributes] WHERE Name LIKE 'NIP') " +
                                     "\t    BEGIN SELECT 1;  " +
                                     "\tEND " +
                                     "\t    ELSE BEGIN SELECT 0; END " +
                                     " END " +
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
                    // Databases the login cannot switch into are skipped instead of aborting the
                    // whole listing.
                    continue;
                }

                if (Convert.ToInt32(cmd2.ExecuteScalar().ToString()) > 0)
                {
                    cbInitialCatalog.Items.Add(reader["name"].ToString());
                }
            }
            reader.Close();
            reader.Dispose();

            // Example: items ["A","B"] with selectedDBName "" selects index 0, "A"; with "B" the
            // saved name is selected instead.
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

        /// <summary>
        /// The steps run in a fixed order: require a selection, build and check the connection
        /// string, store settings, run the uninstall script, then the install script, then restart.
        /// Any failed step shows a message and returns with Result still false.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            ErrorState = -1;


            // With nothing selected, the message depends on whether the list was ever filled, i.e.
            // whether Connect succeeded.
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

            string ConnectionString = CreateConnectionString(false);

            
            if (CheckConnectionString(ConnectionString))
            {
                // Runs before the scripts, so if a script fails, the getters already return the
                // new values even though Result stays false.
                SaveSettings(ConnectionString);

                if (!UninstallScript.Equals("")) //load uninstallscript
                {
                    // Script names are resolved relative to the application's startup folder and
                    // run against the selected database's connection string.
                    if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + UninstallScript, false))
                    {
                        MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguruacja nie została zapisana.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                }

                if (!InstallScript.Equals("")) //load installscript
                {
                    if (!SqlScriptLoader.LoadFile(ConnectionString, Application.StartupPath + "\\" + InstallScript, false))
                    {
                        MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguruacja nie została zapisana.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                }

                MessageBox.Show("Ustawienia zostały zapisane.\nDo dalszej pracy wymagany jest restart programu.\nProgram uruchomi się teraz ponownie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Result = true;
                ErrorState = 0;
                this.DialogResult = DialogResult.OK;
                this.Cursor = Cursors.Default;

                // Result, ErrorState and DialogResult are set before the restart so the values are
                // already in place if the caller reads them.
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
        /// Opens the selected database and returns true only if its CfgAttributes table has a 'NIP'
        /// row. This query does not test that the table exists, so a missing table raises an
        /// exception, which is caught and yields false, as does any connection failure.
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
                    cmd.CommandText = "IF EXISTS(SELECT StrValue FROM [dbo].[CfgAttributes] WHERE Name LIKE 'NIP') BEGIN SELECT 1; END ELSE BEGIN SELECT 0; END";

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

        /// <summary>
        /// Stores what the form currently shows into the fields the getters return. Data source,
        /// user and password are trimmed here, while the connection string passed in was built from
        /// the untrimmed text.
        /// </summary>
        private bool SaveSettings(string connectionString)
        {
              
            SqlConncetionString = connectionString;

            DataSource = tbDataSource.Text.Trim();
            InitialCatalog = cbInitialCatalog.SelectedItem.ToString();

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

        /// <summary>
        /// Getters for the caller to read after the dialog closes; they return the constructor
        /// values until SaveSettings runs.
        /// </summary>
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
            return SqlConncetionString;
        }

        public int getErrorState()
        {
            return ErrorState;
        }

        /// <summary>
        /// Always starts with the generic "invalid parameters" line and appends one specific line
        /// for the listed error numbers; other numbers get only the generic line. Example: 4060
        /// yields the generic line followed by the invalid-database line.
        /// </summary>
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
