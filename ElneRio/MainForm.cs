/*
 * Sets up and drives the main window. The constructor runs a fixed startup chain: it reads
 * connection settings from startup, checks the connection and the license, loads Parameters for
 * the chosen source id, requires a RODO mode and an optional user login, turns on module flags
 * from the license, compares versions and configures the shop plugin. Any failing step ends the
 * process. After that, menu handlers open modal forms, run SQL directly against the database, or
 * start plugin operations through ProgressBarForm. ConnectionString, SourceId, CompanyId and the
 * module flags live in fields and are copied into the static ProgramInfo and Parameters, which
 * other code reads. LoadSourceParameters re-reads Parameters and reapplies those flags whenever
 * the connection or the selected store changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using Taltanor.Startup;
using BraraTra;
using ServiceControllerExtended;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Text;

namespace ElneRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Filled from startup in the constructor and again after a successful reconfiguration from
        /// the connection menu; every SQL command and child form here uses it.
        /// </summary>
        private string ConnectionString = "";
        /// <summary>
        /// Set once in the constructor from startup.
        /// </summary>
        private string ProgramDataPath = "";
        private StartUp startup;
        /// <summary>
        /// Maps store id to store name; filled from MultiStoreTools only when the MultiStore module
        /// is licensed, then copied into the store combo box.
        /// </summary>
        private Dictionary<Int32, String> StoreList = new Dictionary<int, string>();
        /// <summary>
        /// Company id from startup, used as ID_FIRMY in the SQL filters and passed to the plugin
        /// configuration and the B2B forms.
        /// </summary>
        private int CompanyId;
        /// <summary>
        /// Id of the store currently in use. It starts at 1, is replaced by the license's SourcedId
        /// when that is greater than 1, and changes when another store is picked. Parameters, the
        /// log export query and most child forms are keyed by it.
        /// </summary>
        private int SourceId = 1;
        /// <summary>
        /// Source id as fixed at startup. The RODO form is always opened with this value, so the
        /// RODO settings stay tied to the starting source even after a different store is selected.
        /// </summary>
        private int InitialSourceId = 1;
        private string SourceName = "";
        /// <summary>
        /// Assigned only when ShowProgramStatus finds the service by name; while it is null the
        /// status label shows the "no information" text.
        /// </summary>
        private ServiceController serviceController;
        /// <summary>
        /// The module flags are set once from the license in the constructor. LoadSourceParameters
        /// copies them back into Parameters after each reload, so switching store or connection
        /// keeps the licensed modules active.
        /// </summary>
        private bool ModuleB2B;
        /// <summary>
        /// When true, the store label and combo box are shown and the window title gets a
        /// MultiStore suffix.
        /// </summary>
        private bool MultiStore;
        private bool ModuleAsystent;
        private bool ModuleShopAdvancedStock;
        private bool ModuleStockManagerReservations;
        private bool ModuleB2BPriceRules;
        private bool ModuleB2BDocumentDelivery;
        private MultiStoreTools mst;
        /// <summary>
        /// Becomes true only at the very end of the constructor. Binding the combo box's DataSource
        /// during construction can raise SelectedIndexChanged; this flag makes the handler and
        /// ReconfigureSource ignore such early events.
        /// </summary>
        private bool Initialized;

        public MainForm()
        {
            // Controls must exist before the menu items below are hidden.
            InitializeComponent();
            // The B2B menu and the customer date reset stay hidden unless the B2B license check
            // later in the constructor shows them again.
            operacjeB2BToolStripMenuItem.Visible = false;
            zerujDateSynchronizacjiKlientówToolStripMenuItem.Visible = false;
            // The splash is modal with auto-close on, so construction waits until it closes.
            ShowSplash(true, false);
            startup = new StartUp(ProgramInfo.SystemName, ProgramInfo.ProgramName, ProgramInfo.ProgramVersion);
            // Here Configure is called with false; the connection menu and the version mismatch
            // path call it with true.
            bool couldBeConfigured = startup.Configure(false);
            if (couldBeConfigured)
            {
                // The settings go both into this form's fields and into the static ProgramInfo;
                // Parameters.GetParameters below is given ProgramInfo.ConnectionString, so these
                // copies must come first.
                ConnectionString = startup.GetConnectionString();
                ProgramDataPath = startup.GetProgramDataPath();
                CompanyId = startup.GetCompanyId();
                ProgramInfo.CompanyId = CompanyId;
                ProgramInfo.ConnectionString = startup.GetConnectionString();
                ProgramInfo.ProgramDataPath = startup.GetProgramDataPath();
                ProgramInfo.LogFilePath = startup.GetLogFilePath();
                // The log path is set before any LogWriter.Write call in this class can run.
                BraraTra.LogWriter.SetLogFilePath(ProgramInfo.LogFilePath);
                // If the database can't be reached, the reset form is shown and the process ends
                // with exit code 1.
                bool connected = startup.CheckConnection();
                if (!connected)
                {
                    MessageBox.Show("Program nie jest poprawnie skonfigurowany. Dalsze działanie jest niemożliwe.\nUruchom ponownie program i dokonaj konfiguracji.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ResetForm rs = new ResetForm(0);
                    rs.ShowDialog();
                    rs.Dispose();
                    // Application.Exit returns and would let the constructor go on;
                    // Environment.Exit(1) ends the process at once.
                    Application.Exit();
                    Environment.Exit(1);
                }
            }
            else
            {
                MessageBox.Show("Program nie jest poprawnie skonfigurowany. Dalsze działanie jest niemożliwe.\nUruchom ponownie program i dokonaj konfiguracji.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                Environment.Exit(1);
            }

            // A failed license check also shows the reset form and ends the process.
            if (!LicenseCheck.CheckLicense(true))
            {
                ResetForm rs = new ResetForm(0);
                rs.ShowDialog();
                Application.Exit();
                Environment.Exit(1);
            }
            else if (LicenseCheck.SourcedId > 1)
            {
                SourceId = LicenseCheck.SourcedId;
                ProgramInfo.SourceId = SourceId;
                InitialSourceId = SourceId;
            }

            // Odczyt parametrów programu
            Parameters.GetParameters(ProgramInfo.ConnectionString, SourceId, 0);
            // Sets InitialSourceId again after the parameters are read, to the same SourceId.
            InitialSourceId = SourceId;

            // Sprawdź parametry RODO
            if (Parameters.RodoMode != 1 && Parameters.RodoMode != 2)
            {
                // Any RodoMode other than 1 or 2 opens the RODO form. The mode is checked again
                // after the form closes, and the program can continue only if the form left it at
                // 1 or 2.
                MessageBox.Show("Uwaga. Przed dalszą pracą należy ustawić parametry obsługi RODO.");
                RODOParametersForm rodoForm = new RODOParametersForm(InitialSourceId, ConnectionString);
                rodoForm.ShowDialog();
                if (Parameters.RodoMode != 1 && Parameters.RodoMode != 2)
                {
                    MessageBox.Show("Nie wybrano trybu obsługi RODO. Działanie programu zostanie zakończone.");
                    Application.Exit();
                    Environment.Exit(1);
                }
            }

            // The login form appears only when the parameter turns on user authentication; a
            // failed CheckResult ends the process.
            if (Parameters.FLUserAuthentication == true)
            {
                FLLoginForm flLoginForm = new FLLoginForm();
                flLoginForm.ShowDialog();
                if (flLoginForm.CheckResult() == false)
                {
                    MessageBox.Show("Brak autoryzacji użytkownika. Działanie programu zostanie zakończone.");
                    Application.Exit();
                    Environment.Exit(1);
                }
            }

            // Also set after each reload in LoadSourceParameters.
            Parameters.PrepareSendBuffer = true;
            SourceName = Parameters.ShopName;

            // Obsługa MultiStore
            if (LicenseCheck.ModuleMultiStore)
            {
                // The combo box shows "name" and returns "id" as SelectedValue. For example, a
                // store pair (2, "B") becomes a row id 2, name "B"; picking it gives
                // ReconfigureSource the value 2.
                MultiStore = true;
                StoreList.Clear();
                // The same LimitedClients value later sets the upper bound that ReconfigureSource
                // accepts.
                mst = new MultiStoreTools(ConnectionString, LicenseCheck.LimitedClients);
                StoreList = mst.getStoreList();
                cbShopList.Items.Clear();
                DataTable storeTable = new DataTable();
                storeTable.Columns.Add("id", typeof(Int32));
                storeTable.Columns.Add("name", typeof(String));
                foreach (KeyValuePair<Int32, String> pair in StoreList)
                {
                    cbShopList.Items.Add(pair);
                    storeTable.Rows.Add(new Object[] { pair.Key, pair.Value });
                }
                cbShopList.DataSource = storeTable;
                cbShopList.ValueMember = "id";
                cbShopList.DisplayMember = "name";
                cbShopList.Refresh();
            }

            if (MultiStore)
            {
                lbShopName.Visible = true;
                cbShopList.Visible = true;
            }

            // Moduł B2B
            if (LicenseCheck.ModuleB2B)
            {
                // With B2B licensed, its menu and the customer sync date reset become visible and
                // the title gets a B2B suffix.
                ModuleB2B = true;
                Parameters.ModuleB2B = true;
                operacjeB2BToolStripMenuItem.Visible = true;
                zerujDateSynchronizacjiKlientówToolStripMenuItem.Visible = true;
                this.Text = this.Text + " (B2B)";
            }

            if (LicenseCheck.CheckLicenseModule("ElneRioAsystent"))
            {
                // Each optional module sets both the form field and the matching Parameters flag,
                // so that LoadSourceParameters can restore Parameters from the fields later.
                ModuleAsystent = true;
                Parameters.ModuleAsystent = true;
            }

            if (LicenseCheck.CheckLicenseModule("B2BPriceRules"))
            {
                Parameters.ModuleB2BPriceRules = true;
                ModuleB2BPriceRules = true;
            }

            if (LicenseCheck.CheckLicenseModule("B2BDocumentDelivery"))
            {
                ModuleB2BDocumentDelivery = true;
                Parameters.ModuleB2BDocumentDelivery = true;
            }

            if (LicenseCheck.CheckLicenseModule("ShopAdvancedStock"))
            {
                ModuleShopAdvancedStock = true;
                Parameters.ModuleShopAdvancedStock = true;
            }

            if (LicenseCheck.CheckLicenseModule("StockManagerReservations"))
            {
                ModuleStockManagerReservations = true;
                Parameters.ModuleStockManagerReservations = true;
            }

            if (MultiStore)
            {
                // The B2B suffix is added first, so with both licenses the title ends in " (B2B)
                // (MultiStore)".
                this.Text = this.Text + " (MultiStore)";
            }

            // Sprawdź zgodność wersji programu z wersją bazy danych
            if (!Parameters.VersionOnInstall.Equals(Parameters.CurrentVersion) && !Parameters.CurrentVersion.Equals(""))
            {
                // The check fires only when CurrentVersion is non-empty and differs from
                // VersionOnInstall; an empty CurrentVersion skips it. The user then saves the
                // connection again and the process ends, so the program must be started again.
                MessageBox.Show("Program wykrył zmianę wersji bazy danych programu.\r\nZapisz połączenie z bazą danych.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                startup.Configure(true);
                Application.Exit();
                Environment.Exit(1);
            }

            // Konfiguracja biblioteki dostępu do sklepu
            Taltanor.PluginPrestaShop.PluginPrestaShop.Configure(ProgramInfo.ConnectionString, Parameters.ShopUrl, Parameters.ShopAuthKey, SourceId, CompanyId);

            // From here on, store selection events are acted upon.
            Initialized = true;
        }

        /// <summary>
        /// Refreshes the three status labels: shop address, database with server, and the
        /// background service state. It runs on form load, after the parameters form closes and at
        /// the end of LoadSourceParameters.
        /// </summary>
        private void ShowProgramStatus()
        {
            string shopUrl = Parameters.ShopUrl;
            // A null or empty address, or the placeholder text "Adres sklepu", is shown as
            // "nieustawiony".
            if (shopUrl == null || shopUrl.Equals("Adres sklepu") || shopUrl.Equals(""))
            {
                shopUrl = "nieustawiony";
            }
            lbShopUrl.Text = shopUrl;

            string serverName = "";
            string databaseName = "";

            SqlConnection Connection = new SqlConnection(ConnectionString);
            Connection.Open();
            SqlCommand Command = Connection.CreateCommand();
            Command.CommandType = CommandType.Text;
            Command.CommandTimeout = 15;
            // Returns one row with the server name, the database name and the company name looked
            // up by CompanyId; only the first two columns go to the label.
            Command.CommandText = "SELECT @@SERVERNAME as [serwer], DB_NAME() as [baza], ISNULL((SELECT TOP 1 NAZWA FROM dbo.FIRMA WHERE ID_FIRMY = " + CompanyId.ToString() + "),'') as [podmiot]";
            SqlDataReader sqlReader = Command.ExecuteReader();
            if (sqlReader.HasRows)
            {
                sqlReader.Read();
                serverName = sqlReader[0].ToString();
                databaseName = sqlReader[1].ToString();
            }
            // With no row the names stay empty and the label reads " ()".
            lbDatabaseName.Text = databaseName + " (" + serverName + ")";
            if (Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }

            // Every installed service is scanned for an exact name match.
            var services = ServiceController.GetServices();
            string serviceStatus = "";

            foreach (var service in services)
            {
                if (service.ServiceName == "CalvoBex PrestaShop-WFMAG")
                {
                    serviceController = new ServiceController("CalvoBex PrestaShop-WFMAG");
                    ServiceControllerEx Service = new ServiceControllerEx("CalvoBex PrestaShop-WFMAG");
                    // Running shows as started; any other status shows as stopped. The start mode
                    // then adds a suffix, e.g. running and automatic gives "Uruchomiona
                    // (uruchamiana automatycznie)". Modes other than the three listed add nothing.
                    if (Service.Status == ServiceControllerStatus.Running)
                    {
                        serviceStatus = "Uruchomiona";
                    }
                    else
                    {
                        serviceStatus = "Zatrzymana";
                    }
                    switch (Service.StartMode)
                    {
                        case ServiceStartMode.Automatic:
                            serviceStatus = serviceStatus + " (uruchamiana automatycznie)";
                            break;
                        case ServiceStartMode.Manual:
                            serviceStatus = serviceStatus + " (uruchamiana ręcznie)";
                            break;
                        case ServiceStartMode.Disabled:
                            serviceStatus = serviceStatus + " (wyłączona)";
                            break;
                    }
                }
            }
            // A null controller means no service with that name was found.
            if (serviceController == null)
            {
                serviceStatus = "brak informacji";
            }
            lbServiceStatus.Text = serviceStatus;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ShowProgramStatus();
        }

        private void btSynchronize_Click(object sender, EventArgs e)
        {
            // The modal progress form runs a full synchronisation for the current SourceId. The
            // plugin's static Bledy text is read only after the dialog closes; a non-empty text is
            // written to the log and reported as an error.
            ProgressBarForm progressBarForm = new ProgressBarForm(SourceId, Taltanor.PluginPrestaShop.PluginPrestaShop.OperationType_SynchronizeAll);
            progressBarForm.ShowDialog();
            if (Taltanor.PluginPrestaShop.PluginPrestaShop.Bledy.Length > 0)
            {
                BraraTra.LogWriter.Write(Taltanor.PluginPrestaShop.PluginPrestaShop.Bledy, false, false);
                MessageBox.Show("Uwaga!. Wystąpiły błędy w trakcie synchronizacji. Szczegóły zostały zapisane w logu.", "Błędy synchronizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Synchronizacja przebiegła pomyślnie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void parametryProgramuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // After the parameters form, the status labels and the plugin configuration are
            // refreshed so a changed shop address or key takes effect without a restart.
            ParametersForm parametersForm = new ParametersForm(ConnectionString, SourceId, CompanyId, MultiStore);
            parametersForm.ShowDialog();
            ShowProgramStatus();

            // Konfiguracja biblioteki dostępu do sklepu
            Taltanor.PluginPrestaShop.PluginPrestaShop.Configure(ConnectionString, Parameters.ShopUrl, Parameters.ShopAuthKey, SourceId, CompanyId);
        }

        private void polaczenieZBazaDanychToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // On success, the connection settings, company id and parameters are reread and the
            // shop plugin is reconfigured; on failure, Application.Exit is called without
            // Environment.Exit.
            if (startup.Configure(true))
            {
                ConnectionString = startup.GetConnectionString();
                CompanyId = startup.GetCompanyId();
                ProgramInfo.CompanyId = CompanyId;
                ProgramInfo.ConnectionString = startup.GetConnectionString();
                ProgramInfo.LogFilePath = startup.GetLogFilePath();
                LoadSourceParameters();
            }
            else
            {
                MessageBox.Show("Program nie jest poprawnie skonfigurowany. Dalsze działanie jest niemożliwe.\nUruchom ponownie program i dokonaj konfiguracji.", "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        private void zamknijToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the program log file in Notepad. A missing file is first created empty so Notepad
        /// has something to open; any exception, e.g. from an unwritable path, is shown as a
        /// message.
        /// </summary>
        private void logProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo logFile = new FileInfo(ProgramInfo.LogFilePath);
                if (!logFile.Exists)
                {
                    FileStream fs = File.Create(ProgramInfo.LogFilePath);
                    fs.Close();
                    fs.Dispose();
                    Process notepad = new Process();
                    notepad.StartInfo.FileName = "notepad.exe";
                    notepad.StartInfo.Arguments = ProgramInfo.LogFilePath;
                    notepad.Start();
                }
                else
                {
                    if (logFile.Exists)
                    {
                        Process notepad = new Process();
                        notepad.StartInfo.FileName = "notepad.exe";
                        notepad.StartInfo.Arguments = ProgramInfo.LogFilePath;
                        notepad.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void oProgramieToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowSplash(false, true);
        }

        /// <summary>
        /// Returns the MD5 hash as lower-case hex, two characters per byte, so 32 characters for
        /// the 16-byte hash; a byte 0x0A becomes "0a". Any exception gives an empty string.
        /// </summary>
        public static string MD5Hash(byte[] data)
        {
            try
            {
                MD5 md5 = MD5.Create();
                byte[] hashData = md5.ComputeHash(data);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashData.Length; i++)
                {
                    sb.Append(hashData[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Shows the splash modally; the About menu passes autoClose false and showLicense true.
        /// </summary>
        private void ShowSplash(bool autoClose = true, bool showLicense = false)
        {
            SplashForm splashForm = new SplashForm(autoClose, showLicense);
            splashForm.ShowDialog();
        }

        /// <summary>
        /// The process ends with exit code 1 once the reset form closes, whatever was chosen in it.
        /// </summary>
        private void zresetujKonfiguracjęProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetForm resetForm = new ResetForm(0);
            resetForm.ShowDialog();
            Application.Exit();
            Environment.Exit(1);
        }

        private void wczytajSkryptSerwisowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The filter only offers .sql files.
            OpenFileDialog Okno = new OpenFileDialog();
            Okno.Filter = "Skrypt | *.sql";
            DialogResult DR = Okno.ShowDialog();
            // CheckFileExists is the dialog's option, true by default, under which the dialog only
            // accepts existing files.
            if (DR == DialogResult.OK && Okno.CheckFileExists)
            {
                // On failure the loader's errors are written to the log and a general error is
                // shown.
                bool result = SqlScriptLoader.LoadFile(ConnectionString, Okno.FileName, false);
                if (result)
                {
                    MessageBox.Show("Skrypt został uruchomiony pomyślnie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string errors = SqlScriptLoader.GetErrors();
                    BraraTra.LogWriter.Write("Błąd uruchomienia skryptu serwisowego.\r\n" + errors, true, true);
                    MessageBox.Show("Wystąpił błąd w trakcie uruchamiania skryptu. Szczegóły zostały zapisane w logu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Okno.Dispose();
        }

        private void zerujDateSynchronizacjiProduktówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, the product last synchronisation date is set to a fixed early
            // timestamp string, which, as the message says, makes the next synchronisation update
            // every product from the shop.
            DialogResult answer = MessageBox.Show("Czy chcesz wyzerować datę ostatniej synchronizacji produktów?\r\nOperacja wywoła aktualizację wszystkich produktów ze sklepu przy najbliższej synchronizacji.", "Potwierdzenie operacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                Parameters.ProductLastSynchronizationDate = "1901-01-01 00:00:01";
                MessageBox.Show("Data została wyzerowana.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports the synchronisation log of the current SourceId to a text file. Rows come in
        /// time order, then by id. A header line is written whenever the first 16 characters of the
        /// date text change, so rows from the same minute share one header. This expects the date
        /// text to be at least 16 characters long.
        /// </summary>
        private void zapiszLogDoPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            SqlConnection Connection = new SqlConnection(ConnectionString);
            Connection.Open();
            SqlCommand Command = Connection.CreateCommand();
            Command.CommandType = CommandType.Text;
            Command.CommandTimeout = 15;
            Command.CommandText = "SELECT * FROM dbo.yfi_Log WHERE lg_SourceId = " + SourceId.ToString() + " ORDER BY lg_DateTime, lg_Id ";
            SqlDataReader sqlReader = Command.ExecuteReader();

            string dataRow;
            string data = "";
            while (sqlReader.Read())
            {
                dataRow = sqlReader["lg_DateTime"].ToString().Substring(0, 16);
                if (!data.Equals(dataRow))
                {
                    sb.AppendLine("\r\n# " + dataRow + " #\r\n");
                    data = dataRow;
                }
                sb.AppendLine(sqlReader["lg_Message"].ToString());
            }
            sqlReader.Close();
            sqlReader.Dispose();
            if (Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }
            // Even one log row makes the buffer non-empty; with no rows the user only gets the
            // "empty log" message.
            if (sb.Length > 0)
            {
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The dialog suggests the desktop and a default file name; writing errors are
                // caught and reported, while the SQL part above has no such handling.
                saveFileDialog1.FileName = "ElneRio-log.txt";
                DialogResult dialogResult = saveFileDialog1.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    try
                    {
                        File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                        MessageBox.Show("Log został zapisany do pliku.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Wystąpił nieoczekiwany błąd. Log nie został zapisany.", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Log jest pusty", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void wyczyscLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, TRUNCATE empties the whole yfi_Log table, for all sources,
            // unlike the export above, which reads only the current SourceId.
            DialogResult answer = MessageBox.Show("Czy chcesz wyczyścić zawartość logu synchronizacji produktów?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SqlConnection Connection = new SqlConnection(ConnectionString);
                Connection.Open();
                SqlCommand Command = Connection.CreateCommand();
                Command.CommandType = CommandType.Text;
                Command.CommandTimeout = 60;
                Command.CommandText = "TRUNCATE TABLE dbo.yfi_Log";
                Command.ExecuteNonQuery();
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
                MessageBox.Show("Log został wyczyszczony.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message names the flag that matches Parameters.ExportProductFilterField; any
            // field not listed falls back to the last description.
            string statement = "Czy chcesz oznaczyć zbiorczo produkty do eksportu do sklepu internetowego?\r\nProgram wykona operację dla wszystkich aktywnych produktów z ustawioną flagą ";

            if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2"))
            {
                statement = statement + "'Dostępny w sklepie (B2B)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3"))
            {
                statement = statement + "'Dostępny w sklepie (B2C)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER"))
            {
                statement = statement + "'Dostępny w sklepie (B2B i B2C)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_AUKCJACH"))
            {
                statement = statement + "'Dostępny w systemach aukcyjnych'.";
            }
            else
            {
                statement = statement + "'Artykuł aktywny w systemach zewnętrznych'.";
            }
            statement = statement + "\r\nZaznaczone produkty zostaną wyeksportowane do sklepu przy najbliższej synchronizacji danych.";

            DialogResult answer = MessageBox.Show(statement, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SqlConnection Connection = new SqlConnection(ConnectionString);
                Connection.Open();
                SqlCommand Command = Connection.CreateCommand();
                Command.CommandType = CommandType.Text;
                // The bulk UPDATE may touch many rows, so the timeout is 600 seconds.
                Command.CommandTimeout = 600;
                Command.CommandText = @"	UPDATE dbo.ARTYKUL SET ";
                // Builds the UPDATE from the filter field. For "DOSTEPNY_W_SKLEPIE_INTER_2" it
                // sets DOSTEPNY_W_SKLEPIE_INTER = 2 for rows where that column is 1 or 2, and
                // likewise with 3 for "_3". Any other field name, e.g. DOSTEPNY_W_AUKCJACH, is
                // used as the column itself: it is set to 1 where it is already 1.
                if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2"))
                {
                    Command.CommandText = Command.CommandText + " DOSTEPNY_W_SKLEPIE_INTER = 2 ";
                }
                else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3"))
                {
                    Command.CommandText = Command.CommandText + " DOSTEPNY_W_SKLEPIE_INTER = 3 ";
                }
                else
                {
                    Command.CommandText = Command.CommandText + " " + Parameters.ExportProductFilterField + " = 1 ";
                }
                // Only unblocked items of the company in the warehouse DocumentWarehouseId are
                // changed.
                Command.CommandText = Command.CommandText +
                    @" FROM dbo.ARTYKUL INNER JOIN dbo.MAGAZYN ON ARTYKUL.ID_MAGAZYNU = MAGAZYN.ID_MAGAZYNU WHERE ID_FIRMY = " + CompanyId.ToString() +
                    " AND ARTYKUL.ID_MAGAZYNU = " + Parameters.DocumentWarehouseId.ToString() + " AND ZABLOKOWANY = 0 ";
                if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2"))
                {
                    Command.CommandText = Command.CommandText + " AND DOSTEPNY_W_SKLEPIE_INTER IN (1,2) ";
                }
                else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3"))
                {
                    Command.CommandText = Command.CommandText + " AND DOSTEPNY_W_SKLEPIE_INTER IN (1,3) ";
                }
                else
                {
                    Command.CommandText = Command.CommandText + " AND " + Parameters.ExportProductFilterField + " = 1 ";
                }
                // The reported count is the number of rows the UPDATE affected.
                int result = Command.ExecuteNonQuery();
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
                MessageBox.Show("Operacja została wykonana. Zaznaczono " + result.ToString() + " produktów do eksportu / aktualizacji.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same confirmation text logic as the previous handler, but this variant selects items
            // by available stock instead of by the current flag.
            string statement = "Czy chcesz oznaczyć zbiorczo produkty do eksportu do sklepu internetowego?\r\nProgram wykona operację dla wszystkich aktywnych produktów ze stanem magazynowym większym od 0 i ustawi im flagę ";

            if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2"))
            {
                statement = statement + "'Dostępny w sklepie (B2B)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3"))
            {
                statement = statement + "'Dostępny w sklepie (B2C)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER"))
            {
                statement = statement + "'Dostępny w sklepie (B2B i B2C)'.";
            }
            else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_AUKCJACH"))
            {
                statement = statement + "'Dostępny w systemach aukcyjnych'.";
            }
            else
            {
                statement = statement + "'Artykuł aktywny w systemach zewnętrznych'.";
            }
            statement = statement + "\r\nZaznaczone produkty zostaną wyeksportowane do sklepu przy najbliższej synchronizacji danych.";

            DialogResult answer = MessageBox.Show(statement, "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SqlConnection Connection = new SqlConnection(ConnectionString);
                Connection.Open();
                SqlCommand Command = Connection.CreateCommand();
                Command.CommandType = CommandType.Text;
                Command.CommandTimeout = 600;
                Command.CommandText = @"	UPDATE dbo.ARTYKUL SET ";
                // The SET part is chosen exactly as in the previous handler.
                if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2"))
                {
                    Command.CommandText = Command.CommandText + " DOSTEPNY_W_SKLEPIE_INTER = 2 ";
                }
                else if (Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3"))
                {
                    Command.CommandText = Command.CommandText + " DOSTEPNY_W_SKLEPIE_INTER = 3 ";
                }
                else
                {
                    Command.CommandText = Command.CommandText + " " + Parameters.ExportProductFilterField + " = 1 ";
                }
                // There is no flag condition here: every unblocked item of the company and
                // warehouse whose stock minus reserved quantity is above zero is marked. For
                // example, stock 5 with 5 reserved gives 0 and is skipped; stock 6 with 5 reserved
                // is marked.
                Command.CommandText = Command.CommandText +
                    @" FROM dbo.ARTYKUL INNER JOIN dbo.MAGAZYN ON ARTYKUL.ID_MAGAZYNU = MAGAZYN.ID_MAGAZYNU WHERE ID_FIRMY = " + CompanyId.ToString() + "  AND ARTYKUL.ID_MAGAZYNU = " + Parameters.DocumentWarehouseId.ToString() + " AND (STAN - ZAREZERWOWANO) > 0 AND ZABLOKOWANY = 0 ";
                int result = Command.ExecuteNonQuery();
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
                MessageBox.Show("Operacja została wykonana. Zaznaczono " + result.ToString() + " produktów do eksportu / aktualizacji.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void wykonajKontrolePowiazanProduktowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string statement = "Czy chcesz przeprowadzić kontrolę powiązań produktów?\nOperacja skontroluje zapisane powiązania pomiędzy produktami w WF-MAG i sklepie a następnie usunie nieistniejące.\n\nUwaga! Przed przeprowadzeniem tej operacji należy wykonać kopię zapasową bazy danych WF-MAG oraz bazy sklepu. Na czas operacji usługa CalvoBex musi być zatrzymana.";

            // The first question defaults to No. The second one asks whether to give up, and the
            // check runs only when the answer is No.
            DialogResult answer = MessageBox.Show(statement, "Kontrola integralności danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (answer == DialogResult.Yes)
            {
                DialogResult answer2 = MessageBox.Show("Czy chcesz zrezygnować z przeprowadzenia kontroli powiązań produktów?", "Kontrola integralności danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (answer2 == DialogResult.No)
                {
                    // The second argument selects the operation: here it runs the link check,
                    // while btSynchronize_Click requests a normal synchronisation.
                    ProgressBarForm progressBarForm = new ProgressBarForm(SourceId, Taltanor.PluginPrestaShop.PluginPrestaShop.OperationType_ProductLinksCheck);
                    progressBarForm.ShowDialog();
                    progressBarForm.Dispose();
                    // Errors are read from the plugin's static Bledy after the dialog closes, as
                    // after a normal synchronisation.
                    if (Taltanor.PluginPrestaShop.PluginPrestaShop.Bledy.Length > 0)
                    {
                        BraraTra.LogWriter.Write(Taltanor.PluginPrestaShop.PluginPrestaShop.Bledy, false, false);
                        MessageBox.Show("Uwaga! Wystąpiły błędy w trakcie kontroli powiązań produktów. Szczegóły zostały zapisane w logu.", "Błędy synchronizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Kontrola przebiegła pomyślnie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Zrezygnowano z kontroli danych");
                }
            }
        }

        private void usunPowiazanieProduktuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link, customer account and order import forms get the connection and current
            // SourceId, run modally and are disposed when closed.
            RemoveProductLinkForm removeProductLinkForm = new RemoveProductLinkForm(ConnectionString, SourceId);
            removeProductLinkForm.ShowDialog();
            removeProductLinkForm.Dispose();
        }

        private void zarzadzaniePowiazaniamiProduktowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProductLinksManagement productLinksForm = new ProductLinksManagement(ConnectionString, SourceId);
            productLinksForm.ShowDialog();
            productLinksForm.Dispose();
        }

        private void zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomerLinksManagement customerLinksForm = new CustomerLinksManagement(ConnectionString, SourceId);
            customerLinksForm.ShowDialog();
            customerLinksForm.Dispose();
        }

        private void ręcznyImportZamówieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportOrderForm importOrderForm = new ImportOrderForm(ConnectionString, SourceId);
            importOrderForm.ShowDialog();
            importOrderForm.Dispose();
        }

        private void zbiorczyEksportDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The B2B forms also get CompanyId; their menu is visible only with the B2B license.
            B2BDocumentSendAddForm documentSendAddForm = new B2BDocumentSendAddForm(SourceId, ConnectionString, CompanyId);
            documentSendAddForm.ShowDialog();
        }

        private void usuwanieDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            B2BDocumentRemoveForm documentRemoveForm = new B2BDocumentRemoveForm(SourceId, ConnectionString, CompanyId);
            documentRemoveForm.ShowDialog();
        }

        private void tworzenieKontKlientówWSklepieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            B2BCustomerAccountCreateForm accountCreateForm = new B2BCustomerAccountCreateForm(SourceId, ConnectionString, CompanyId);
            accountCreateForm.ShowDialog();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Hidden shortcuts: Ctrl+Shift+Q opens the local SQL query form and Ctrl+Shift+U the
            // remote one. KeyPreview on the form lets it see these keys before the focused
            // control.
            if (e.Shift && e.Control && e.KeyCode == Keys.Q)
            {
                // Uruchomienie doradcy zapytań SQL
                SqlQueryForm sqlQueryForm = new SqlQueryForm(ConnectionString);
                sqlQueryForm.ShowDialog();
                sqlQueryForm.Dispose();
            }
            if (e.Shift && e.Control && e.KeyCode == Keys.U)
            {
                // Uruchomienie zdalnego doradcy zapytań SQL
                RemoteSqlForm remoteSqlForm = new RemoteSqlForm(ConnectionString);
                remoteSqlForm.ShowDialog();
                remoteSqlForm.Dispose();
            }
        }

        private void cbShopList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue holds the store id from the bound table's "id" column.
            if (Initialized)
            {
                ReconfigureSource(Convert.ToInt32(cbShopList.SelectedValue));
            }
        }

        private void ReconfigureSource(int sourceId)
        {
            // Accepts ids from 1 to LicenseCheck.LimitedClients. With a limit of 3, id 3 is
            // applied and id 4 is refused with a message. Before initialisation any call is
            // silently ignored.
            if (sourceId <= LicenseCheck.LimitedClients && sourceId > 0 && Initialized)
            {
                Cursor.Current = Cursors.WaitCursor;

                // SourceId must change before LoadSourceParameters, which reads it.
                SourceId = sourceId;
                LoadSourceParameters();

                Cursor.Current = Cursors.Default;
            }
            else
            {
                if (Initialized)
                {
                    MessageBox.Show("Nie można przeprowadzić operacji.", "Komunikat", MessageBoxButtons.OK);
                }
            }
        }

        private void LoadSourceParameters()
        {
            // Parameters are reloaded for the current source and connection, so everything read
            // from Parameters afterwards refers to that store.
            Parameters.GetParameters(ProgramInfo.ConnectionString, SourceId, 0);
            Parameters.PrepareSendBuffer = true;
            // GetParameters above reloads Parameters, so the licensed module flags are copied back
            // from the form fields.
            Parameters.ModuleB2B = ModuleB2B;
            Parameters.ModuleB2BPriceRules = ModuleB2BPriceRules;
            Parameters.ModuleB2BDocumentDelivery = ModuleB2BDocumentDelivery;
            Parameters.ModuleAsystent = ModuleAsystent;
            Parameters.ModuleShopAdvancedStock = ModuleShopAdvancedStock;
            Parameters.ModuleStockManagerReservations = ModuleStockManagerReservations;
            SourceName = Parameters.ShopName;

            // Konfiguracja biblioteki dostępu do sklepu
            Taltanor.PluginPrestaShop.PluginPrestaShop.Configure(ProgramInfo.ConnectionString, Parameters.ShopUrl, Parameters.ShopAuthKey, SourceId, CompanyId);
            // The status labels then show the new store's address.
            ShowProgramStatus();
        }

        private void zerujDateSynchronizacjiKlientówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same idea as the product date reset: after confirmation the customer last
            // synchronisation date gets a fixed early timestamp string, so, as the message says,
            // the next synchronisation tries to import all customers from the shop.
            DialogResult answer = MessageBox.Show("Czy chcesz wyzerować datę ostatniej synchronizacji klientów?\r\nOperacja wywoła próbę importu wszystkich klientów ze sklepu przy najbliższej synchronizacji.", "Potwierdzenie operacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                Parameters.CustomerLastSynchronizationDate = "1901-01-01 00:00:01";
                MessageBox.Show("Data została wyzerowana.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ustawieniaRODOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened with InitialSourceId rather than the current SourceId, so the same source's
            // RODO settings are edited whichever store is selected.
            RODOParametersForm rodoForm = new RODOParametersForm(InitialSourceId, ConnectionString);
            rodoForm.ShowDialog();
        }
    }
}
