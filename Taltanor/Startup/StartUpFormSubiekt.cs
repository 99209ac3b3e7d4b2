/*
 * A dialog that collects SQL Server connection settings, lists the server's online databases that
 * carry an 'inspdm' or 'inspdmQuattro' extended property set to 'true', checks the chosen one and
 * can run uninstall and install scripts against it. When a constructor gets both a data source and
 * an authentication mode, the Load handler fills the form and lists databases at once. Otherwise
 * the user fills in the server, presses Connect to list databases, then Confirm. Confirm builds
 * the connection string, checks it and copies the inputs into fields. It then runs the scripts,
 * sets the result and restarts the application. The public getters return those fields afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Taltanor.Startup
{
	public class StartUpFormSubiekt : Form
	{
		/// <summary>
		/// Set to 1 only when a constructor receives a non-empty data source and authentication
		/// mode. The Load handler then prefills the form.
		/// </summary>
		private int InitializeMode;

		/// <summary>
		/// Becomes true only at the end of a successful Confirm, after every script has run.
		/// </summary>
		private bool Result;

		/// <summary>
		/// -2 when no data source is known, -1 once Confirm is pressed, 0 after a full success.
		/// Confirm's failure paths leave it at -1.
		/// </summary>
		private int ErrorState;

		private string DataSource;

		private string InitialCatalog;

		/// <summary>
		/// "WINDOWS" or "MIXED" as written by this class. FillForm treats any value other than
		/// "WINDOWS" as SQL authentication.
		/// </summary>
		private string Authentication;

		private string SQLUser;

		private string SQLPassword;

		private string SqlConncetionString;

		/// <summary>
		/// A file name relative to Application.StartupPath. An empty value skips that script step
		/// in Confirm.
		/// </summary>
		private string InstallScript;

		private string UninstallScript;

		private IContainer components;

		private Button btnConfirm;

		private GroupBox groupBox2;

		private ComboBox cbInitialCatalog;

		private Button btnConnect;

		private GroupBox groupBox1;

		private Label label4;

		private Label label3;

		private TextBox tbSQLPassword;

		private TextBox tbSQLUser;

		private RadioButton rbAuthentication2;

		private RadioButton rbAuthentication1;

		private Label label2;

		private TextBox tbDataSource;

		private Label label1;

		public StartUpFormSubiekt()
		{
			this.DataSource = "";
			this.InitialCatalog = "";
			this.Authentication = "";
			this.SQLUser = "";
			this.SQLPassword = "";
			this.SqlConncetionString = "";
			this.InstallScript = "";
			this.UninstallScript = "";
			this.InitializeComponent();
			// No stored data source exists, so the dialog starts at -2 until Confirm succeeds.
			this.ErrorState = -2;
		}

		public StartUpFormSubiekt(string dataSource, string initialCatalog, string authentication, string sqlUser, string sqlPassword)
		{
			this.DataSource = "";
			this.InitialCatalog = "";
			this.Authentication = "";
			this.SQLUser = "";
			this.SQLPassword = "";
			this.SqlConncetionString = "";
			this.InstallScript = "";
			this.UninstallScript = "";
			this.InitializeComponent();
			this.DataSource = dataSource;
			this.InitialCatalog = initialCatalog;
			this.Authentication = authentication;
			this.SQLUser = sqlUser;
			this.SQLPassword = sqlPassword;
			if (this.DataSource.Equals(""))
			{
				this.ErrorState = -2;
			}
			// Prefilling needs both a server and an authentication mode. Without them the user
			// starts from an empty form.
			if (!this.DataSource.Equals("") && !this.Authentication.Equals(""))
			{
				this.InitializeMode = 1;
			}
		}

		public StartUpFormSubiekt(string dataSource, string initialCatalog, string authentication, string sqlUser, string sqlPassword, string installScript, string uninstallSript)
		{
			this.DataSource = "";
			this.InitialCatalog = "";
			this.Authentication = "";
			this.SQLUser = "";
			this.SQLPassword = "";
			this.SqlConncetionString = "";
			this.InstallScript = "";
			this.UninstallScript = "";
			this.InitializeComponent();
			this.DataSource = dataSource;
			this.InitialCatalog = initialCatalog;
			this.Authentication = authentication;
			this.SQLUser = sqlUser;
			this.SQLPassword = sqlPassword;
			this.UninstallScript = uninstallSript;
			this.InstallScript = installScript;
			if (this.DataSource.Equals(""))
			{
				this.ErrorState = -2;
			}
			if (!this.DataSource.Equals("") && !this.Authentication.Equals(""))
			{
				this.InitializeMode = 1;
			}
		}

		private void StartUpForm_Load(object sender, EventArgs e)
		{
			// Windows authentication is the default. Setting it fires CheckedChanged, and FillForm
			// may switch to SQL authentication afterwards.
			this.rbAuthentication1.Checked = true;
			if (this.InitializeMode == 1)
			{
				this.FillForm();
			}
		}

		private void FillForm()
		{
			this.tbDataSource.Text = this.DataSource;
			if (this.Authentication.Equals("WINDOWS"))
			{
				this.rbAuthentication1.Checked = true;
				this.tbSQLUser.Text = "";
				this.tbSQLPassword.Text = "";
			}
			else
			{
				this.rbAuthentication2.Checked = true;
				this.tbSQLUser.Text = this.SQLUser;
				this.tbSQLPassword.Text = this.SQLPassword;
			}
			this.SetFieldsVisibility();
			// Lists the databases again using the restored credentials. If the saved catalog is
			// among them, it is reselected.
			this.GetDatabases(this.InitialCatalog);
		}

		/// <summary>
		/// Builds the connection string from the current form inputs, not from the stored fields.
		/// With useMasterCatalog it targets master, as needed for listing databases. Otherwise it
		/// reads the combo box selection, so a selection must exist. It also records the chosen
		/// mode in Authentication.
		/// </summary>
		private string CreateConnectionString(bool useMasterCatalog = false, int connectionTimeout = 15)
		{
			SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
			sqlConnectionStringBuilder.DataSource = this.tbDataSource.Text;
			if (useMasterCatalog)
			{
				sqlConnectionStringBuilder.InitialCatalog = "master";
			}
			else
			{
				sqlConnectionStringBuilder.InitialCatalog = this.cbInitialCatalog.SelectedItem.ToString();
			}
			if (this.rbAuthentication1.Checked)
			{
				sqlConnectionStringBuilder.IntegratedSecurity = true;
				this.Authentication = "WINDOWS";
			}
			else
			{
				// The builder quotes the values where needed, so a ';' in the user or password
				// stays part of that value.
				sqlConnectionStringBuilder.PersistSecurityInfo = true;
				sqlConnectionStringBuilder.UserID = this.tbSQLUser.Text;
				sqlConnectionStringBuilder.Password = this.tbSQLPassword.Text;
				this.Authentication = "MIXED";
			}
			// Seconds to wait for the server; both callers pass 15.
			sqlConnectionStringBuilder.ConnectTimeout = connectionTimeout;
			return sqlConnectionStringBuilder.ConnectionString;
		}

		private void rbAuthentication2_CheckedChanged(object sender, EventArgs e)
		{
			this.SetFieldsVisibility();
		}

		private void rbAuthentication1_CheckedChanged(object sender, EventArgs e)
		{
			this.SetFieldsVisibility();
		}

		/// <summary>
		/// The credential boxes are editable only under SQL authentication, and focus moves to the
		/// user box. Both radio handlers call this, so it runs for each button on a switch and
		/// reads only the current state.
		/// </summary>
		private void SetFieldsVisibility()
		{
			if (this.rbAuthentication1.Checked)
			{
				this.tbSQLUser.Enabled = false;
				this.tbSQLPassword.Enabled = false;
			}
			else
			{
				this.tbSQLUser.Enabled = true;
				this.tbSQLPassword.Enabled = true;
				this.tbSQLUser.Focus();
			}
		}

		/// <summary>
		/// A failure is shown in a message box. A SqlException adds a reason from
		/// GetSqlExceptionErrorDescription and the server error number.
		/// </summary>
		private void btnConnect_Click(object sender, EventArgs e)
		{
			base.Cursor = Cursors.WaitCursor;
			try
			{
				this.GetDatabases("");
			}
			catch (SqlException ex)
			{
				MessageBox.Show(this.GetSqlExceptionErrorDescription(ex.Number) + "\r\n" + ex.Number.ToString(), "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception)
			{
				MessageBox.Show("Program nie może nawiązać połączenia z bazą danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Lists every online database and keeps those where the probe returns a value above 0. It
		/// then selects selectedDBName, or else the first entry. Two connections are needed because
		/// the reader keeps the first one busy while the second switches database and runs the
		/// probe.
		/// </summary>
		private void GetDatabases(string selectedDBName = "")
		{
			this.cbInitialCatalog.Items.Clear();
			string connectionString = this.CreateConnectionString(true, 15);
			SqlConnection sqlConnection = new SqlConnection(connectionString);
			sqlConnection.Open();
			SqlConnection sqlConnection2 = new SqlConnection(connectionString);
			sqlConnection2.Open();
			SqlCommand probeCommand = sqlConnection2.CreateCommand();
			probeCommand.CommandType = CommandType.Text;
			// Returns 1 if the current database has an extended property named inspdm or
			// inspdmQuattro with value 'true', else 0. With all arguments NULL,
			// fn_listextendedproperty lists database-level properties.
			probeCommand.CommandText = "IF EXISTS (SELECT name, value FROM fn_listextendedproperty( NULL, NULL, NULL, NULL, NULL, NULL, NULL )  WHERE (name = 'inspdm' or name = 'inspdmQuattro') and convert(sysname, value) = 'true' )\t BEGIN  SELECT 1;   END  ELSE  BEGIN  SELECT 0; END";
			SqlCommand listCommand = sqlConnection.CreateCommand();
			listCommand.CommandType = CommandType.Text;
			listCommand.CommandText = "SELECT name FROM master.dbo.sysdatabases WHERE databasepropertyex( name, 'status' ) = 'ONLINE' order by name";
			SqlDataReader sqlDataReader = listCommand.ExecuteReader();
			while (sqlDataReader.Read())
			{
				// The probe runs in the current database of the second connection, so
				// ChangeDatabase must come first. A database the login cannot enter is skipped.
				try
				{
					sqlConnection2.ChangeDatabase(sqlDataReader["name"].ToString());
					if (Convert.ToInt32(probeCommand.ExecuteScalar().ToString()) > 0)
					{
						this.cbInitialCatalog.Items.Add(sqlDataReader["name"].ToString());
					}
				}
				catch (SqlException)
				{
				}
			}
			sqlDataReader.Close();
			sqlDataReader.Dispose();
			// The list was cleared at the start, so a name that is not in the results leaves
			// nothing selected.
			if (!selectedDBName.Equals(""))
			{
				this.cbInitialCatalog.SelectedItem = selectedDBName;
			}
			else if (this.cbInitialCatalog.Items.Count > 0)
			{
				this.cbInitialCatalog.SelectedIndex = 0;
			}
			sqlConnection.Close();
			sqlConnection2.Close();
		}

		private void btnConfirm_Click(object sender, EventArgs e)
		{
			base.Cursor = Cursors.WaitCursor;
			// Marks a confirm attempt. Only the full success path below sets it to 0.
			this.ErrorState = -1;
			// This check must come before CreateConnectionString, which reads the selection. The
			// message differs depending on whether Connect has filled the list.
			if (this.cbInitialCatalog.SelectedItem == null)
			{
				if (this.cbInitialCatalog.Items.Count > 0)
				{
					MessageBox.Show("Wybierz bazę danych", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show("Ustaw parametry połączenia, aby wybrać bazę danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				base.Cursor = Cursors.Default;
				return;
			}
			string connectionString = this.CreateConnectionString(false, 15);
			// The fields are updated before any script runs.
			if (this.CheckConnectionString(connectionString))
			{
				this.SaveSettings(connectionString);
				// The uninstall script runs before the install script, both against the chosen
				// database. A failure returns early with Result false and ErrorState -1, but
				// SaveSettings has already updated the fields.
				if (!this.UninstallScript.Equals(""))
				{
					if (!SqlScriptLoader.LoadFile(connectionString, Application.StartupPath + "\\" + this.UninstallScript, false))
					{
						string errors = SqlScriptLoader.GetErrors();
						MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguruacja nie została zapisana.\r\n" + Application.StartupPath + "\\" + this.UninstallScript + "\r\n" + errors, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						base.Cursor = Cursors.Default;
						return;
					}
				}
				if (!this.InstallScript.Equals(""))
				{
					if (!SqlScriptLoader.LoadFile(connectionString, Application.StartupPath + "\\" + this.InstallScript, false))
					{
						string errors2 = SqlScriptLoader.GetErrors();
						MessageBox.Show("Wystąpił błąd podczas przetwarzania skryptów instalacyjnych. Konfiguruacja nie została zapisana.\r\n" + Application.StartupPath + "\\" + this.InstallScript + "\r\n" + errors2, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						base.Cursor = Cursors.Default;
						return;
					}
				}
				MessageBox.Show("Ustawienia zostały zapisane.\nDo dalszej pracy wymagany jest restart programu.\nProgram uruchomi się teraz ponownie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.Result = true;
				this.ErrorState = 0;
				this.DialogResult = DialogResult.OK;
				base.Cursor = Cursors.Default;
				// Restart is requested before Close. The dialog still ends with DialogResult OK.
				Application.Restart();
				this.Close();
			}
			else
			{
				MessageBox.Show("Ustawione parametry połączenia są nieprawidłowe.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns true only if the connection opens and dbo.adr__ewid has a row with adr_TypAdresu
		/// equal to 8. Any exception, including a missing table or failed login, yields false.
		/// </summary>
		private bool CheckConnectionString(string ConnectionString)
		{
			try
			{
				SqlConnection sqlConnection = new SqlConnection(ConnectionString);
				sqlConnection.Open();
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				sqlCommand.CommandType = CommandType.Text;
				sqlCommand.CommandText = "IF EXISTS(SELECT TOP 1 adr_Id FROM dbo.adr__ewid WHERE adr_TypAdresu = 8) BEGIN SELECT 1; END ELSE BEGIN SELECT 0; END";
				if (Convert.ToInt32(sqlCommand.ExecuteScalar().ToString()) > 0)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Copies the form inputs into the fields returned by the getters. The data source, user
		/// and password are stored trimmed, and the result is always true.
		/// </summary>
		private bool SaveSettings(string connectionString)
		{
			this.SqlConncetionString = connectionString;
			this.DataSource = this.tbDataSource.Text.Trim();
			this.InitialCatalog = this.cbInitialCatalog.SelectedItem.ToString();
			if (this.rbAuthentication1.Checked)
			{
				this.Authentication = "WINDOWS";
				this.SQLUser = "";
				this.SQLPassword = "";
			}
			else
			{
				this.Authentication = "MIXED";
				this.SQLUser = this.tbSQLUser.Text.Trim();
				this.SQLPassword = this.tbSQLPassword.Text.Trim();
			}
			return true;
		}

		public bool getResult()
		{
			return this.Result;
		}

		public string getDataSource()
		{
			return this.DataSource;
		}

		public string getInitialCatalog()
		{
			return this.InitialCatalog;
		}

		public string getAuthenticationMode()
		{
			return this.Authentication;
		}

		public string getSQLUser()
		{
			return this.SQLUser;
		}

		public string getSQLPassword()
		{
			return this.SQLPassword;
		}

		public string getConnectionString()
		{
			return this.SqlConncetionString;
		}

		public int getErrorState()
		{
			return this.ErrorState;
		}

		/// <summary>
		/// Appends a short reason for the listed numbers to a base message. Other numbers get only
		/// the base message. For example, 4060 gives the base line followed by the invalid-database
		/// line.
		/// </summary>
		private string GetSqlExceptionErrorDescription(int errorNumber)
		{
			string text = "Podane parametry połączenia są nieprawidłowe.\n";
			switch (errorNumber)
			{
				case -1:
				case 2:
				case 53:
					text += "Nie można nawiązać połączenia z serwerem.\n";
					break;
				case 547:
				case 2601:
				case 2627:
					text += "Błąd serwera.\n";
					break;
				case 4060:
					text += "Nieprawidłowa baza danych.\n";
					break;
				case 18452:
				case 18456:
					text += "Nieprawidłowy użytkownik lub hasło / dane autoryzacji.\n";
					break;
				case 10054:
					text += "Połączenie zostało odrzucone.\n";
					break;
			}
			return text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls and wires the Load handler, both button Click handlers
		/// and both radio CheckedChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StartUpFormSubiekt));
			this.btnConfirm = new Button();
			this.groupBox2 = new GroupBox();
			this.cbInitialCatalog = new ComboBox();
			this.btnConnect = new Button();
			this.groupBox1 = new GroupBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.tbSQLPassword = new TextBox();
			this.tbSQLUser = new TextBox();
			this.rbAuthentication2 = new RadioButton();
			this.rbAuthentication1 = new RadioButton();
			this.label2 = new Label();
			this.tbDataSource = new TextBox();
			this.label1 = new Label();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.btnConfirm.Location = new Point(22, 364);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new Size(294, 25);
			this.btnConfirm.TabIndex = 19;
			this.btnConfirm.Text = "4. Zatwierdź";
			this.btnConfirm.UseVisualStyleBackColor = true;
			this.btnConfirm.Click += this.btnConfirm_Click;
			this.groupBox2.Controls.Add(this.cbInitialCatalog);
			this.groupBox2.Location = new Point(12, 284);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(320, 62);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "3. Wybierz bazę Subiekta GT";
			this.cbInitialCatalog.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbInitialCatalog.FormattingEnabled = true;
			this.cbInitialCatalog.Location = new Point(10, 31);
			this.cbInitialCatalog.Name = "cbInitialCatalog";
			this.cbInitialCatalog.Size = new Size(294, 21);
			this.cbInitialCatalog.TabIndex = 12;
			this.btnConnect.Location = new Point(22, 244);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new Size(294, 23);
			this.btnConnect.TabIndex = 17;
			this.btnConnect.Text = "2. Połącz z serwerem";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += this.btnConnect_Click;
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.tbSQLPassword);
			this.groupBox1.Controls.Add(this.tbSQLUser);
			this.groupBox1.Controls.Add(this.rbAuthentication2);
			this.groupBox1.Controls.Add(this.rbAuthentication1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.tbDataSource);
			this.groupBox1.Location = new Point(12, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(320, 195);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1. Połączenie z serwerem baz danych";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(32, 172);
			this.label4.Name = "label4";
			this.label4.Size = new Size(39, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Hasło:";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(29, 146);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Użytkownik:";
			this.tbSQLPassword.Location = new Point(113, 169);
			this.tbSQLPassword.Name = "tbSQLPassword";
			this.tbSQLPassword.Size = new Size(157, 20);
			this.tbSQLPassword.TabIndex = 9;
			this.tbSQLUser.Location = new Point(113, 143);
			this.tbSQLUser.Name = "tbSQLUser";
			this.tbSQLUser.Size = new Size(157, 20);
			this.tbSQLUser.TabIndex = 7;
			this.rbAuthentication2.AutoSize = true;
			this.rbAuthentication2.Location = new Point(10, 117);
			this.rbAuthentication2.Name = "rbAuthentication2";
			this.rbAuthentication2.Size = new Size(203, 17);
			this.rbAuthentication2.TabIndex = 5;
			this.rbAuthentication2.TabStop = true;
			this.rbAuthentication2.Text = "Autoryzacja SQL (Użytkownik i hasło)";
			this.rbAuthentication2.UseVisualStyleBackColor = true;
			this.rbAuthentication2.CheckedChanged += this.rbAuthentication2_CheckedChanged;
			this.rbAuthentication1.AutoSize = true;
			this.rbAuthentication1.Location = new Point(10, 98);
			this.rbAuthentication1.Name = "rbAuthentication1";
			this.rbAuthentication1.Size = new Size(220, 17);
			this.rbAuthentication1.TabIndex = 4;
			this.rbAuthentication1.TabStop = true;
			this.rbAuthentication1.Text = "Autoryzacja przez domenę NT (Windows)";
			this.rbAuthentication1.UseVisualStyleBackColor = true;
			this.rbAuthentication1.CheckedChanged += this.rbAuthentication1_CheckedChanged;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(7, 36);
			this.label2.Name = "label2";
			this.label2.Size = new Size(275, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Adres serwera MS SQL najczęsciej (LOCAL)\\INSERTGT";
			this.tbDataSource.Location = new Point(10, 55);
			this.tbDataSource.Name = "tbDataSource";
			this.tbDataSource.Size = new Size(294, 20);
			this.tbDataSource.TabIndex = 3;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(200, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Ustaw prawidłowe parametry połączenia";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(345, 406);
			base.Controls.Add(this.btnConfirm);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.btnConnect);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "StartUpForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Konfiguracja połączenia do bazy danych";
			base.Load += this.StartUpForm_Load;
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
