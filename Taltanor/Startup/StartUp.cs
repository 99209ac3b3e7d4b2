using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Taltanor.Startup;
using System.IO;
using System.Xml;

namespace Taltanor.Startup
{
    /// <summary>
    /// Holds one add-on's connection settings. Path fields are static, so the last constructed
    /// instance decides where every instance and RemoveConfigFile read and write the config file.
    /// </summary>
    public class StartUp
    {

        #region Global Variables

        /// <summary>
        /// Arugment: current program name.
        /// </summary>
        private string ProgramName;
        /// <summary>
        /// Arugment: name of host system to which we want to connect.
        /// </summary>
        private string SystemName;
        /// <summary>
        /// Arugment: current program version.
        /// </summary>
        private int ProgramVersion;

        /// <summary>
        /// Name of sql install script file name.
        /// </summary>
        private string ProgramInstallScriptName = "Install.enc.sql";
        /// <summary>
        /// Name of sql uninstall script file name.
        /// </summary>
        private string ProgramUninstallScriptName = "Uninstall.enc.sql";

        /// <summary>
        /// Configuration program version.
        /// </summary>
        private int ConfigProgramVersion;
        /// <summary>
        /// Configuration DataSource.
        /// </summary>
        private string ConfigDataSource = "";
        /// <summary>
        /// Configuration AuthenticationMode.
        /// </summary>
        private string ConfigAuthenticationMode = "";
        /// <summary>
        /// Configuration SQLUser.
        /// </summary>
        private string ConfigSQLUser = "";
        /// <summary>
        /// Configuration SQLPassword.
        /// </summary>
        private string ConfigSQLPassword = "";
        /// <summary>
        /// Configuration InitialCatalog of company 1 for Optima.
        /// </summary>
        private string ConfigInitialCatalog = "";
        /// <summary>
        /// Configuration InitialCatalog of company 2 for Optima.
        /// </summary>
        private string ConfigInitialCatalog2 = "";
        /// <summary>
        /// Configuration ConnectionString for company 1.
        /// </summary>
        private string ConfigConnectionString = "";
        /// <summary>
        /// Configuration ConnectionString for company 2.
        /// </summary>
        private string ConfigConnectionString2 = "";
        /// <summary>
        /// Configuration CompanyId for WFMAG company.
        /// </summary>
        private string ConfigCompanyId = "";
        /// <summary>
        /// Configuration initialized.
        /// </summary>
        private bool ConfigInitialized;
        /// <summary>
        /// Configuration file template.
        /// </summary>
        private string ConfigFileTemplate = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                    "<Configuration>" +
                    "<ProgramName/>" +
                    "<ProgramVersion/>" +
                    "<Initialized>false</Initialized>" +
                    "<DataSource/>" +
                    "<AuthenticationMode/>" +
                    "<SQLUser/>" +
                    "<SQLPassword/>" +
                    "<InitialCatalog/>" +
                    "<InitialCatalog2/>" +
                    "<CompanyId/>" +
                    "</Configuration>";
        #endregion

        #region Static variables

        /// <summary>
        /// Name of common application data directory locatinon.
        /// </summary>
        private static string CommonApplicationData = "";
        /// <summary>
        /// Program path.
        /// </summary>
        private static string ProgramPath = Application.StartupPath;
        /// <summary>
        /// Program data path.
        /// </summary>
        private static string ProgramDataPath;
        /// <summary>
        /// Design: program configuration file name.
        /// </summary>
        private static string ProgramConfigFileName = "Config.cfg";
        /// <summary>
        /// Design: log file name.
        /// </summary>
        private static string LogFileName = "ElneRio-log.txt";
        /// <summary>
        /// Design: log file path.
        /// </summary>
        private static string LogFilePath;
        /// <summary>
        /// Design: Taltanor Start Up program directory.
        /// </summary>
        private static string ProgramVendorDirectoryName = "Taltanor";
        /// <summary>
        /// Design: program directory name is the same as Program Name.
        /// </summary>
        private static string ProgramDirectoryName;

        #endregion

        #region Information variables

        /// <summary>
        /// Information: configuration success.
        /// </summary>
        private bool Success = false;
        /// <summary>
        /// Information: HideDialogs.
        /// </summary>
        private bool HideDialogs = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of StartUp class.
        /// </summary>
        /// <param name="systemName">Argument: System Name - Enova, Optima or SubiektGT</param>
        /// <param name="programName">Argument: current Program Name</param>
        /// <param name="programVersion">Argument: current version of Program</param>
        /// <param name="hideDialogs">Argument: hide some dialogs if true</param>
        public StartUp(string systemName, string programName, int programVersion, bool hideDialogs)
        {
            // store args values
            SystemName = systemName;
            // Only this constructor sets HideDialogs. The other three leave it false, so their
            // errors and configuration forms are always shown.
            ProgramName = programName;
            ProgramVersion = programVersion;
            HideDialogs = hideDialogs;

            // set variables
            ProgramDirectoryName = ProgramName;
            // ProgramDataPath is built as CommonApplicationData\Taltanor\ProgramName. For example,
            // with C:\ProgramData and "Link" the config file is
            // C:\ProgramData\Taltanor\Link\Config.cfg.
            CommonApplicationData = GetCommonDataPath();
            ProgramDataPath = CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName;
            LogFilePath = ProgramDataPath + "\\" + LogFileName;
        }

        /// <summary>
        /// Constructor of StartUp class.
        /// </summary>
        /// <param name="systemName">Argument: System Name - Enova, Optima or SubiektGT</param>
        /// <param name="programName">Argument: current Program Name</param>
        /// <param name="programVersion">Argument: current version of Program</param>
        public StartUp(string systemName, string programName, int programVersion)
        {
            // store args values
            SystemName = systemName;
            // Same as the four-argument constructor except that HideDialogs keeps its false
            // default.
            ProgramName = programName;
            ProgramVersion = programVersion;

            // set variables
            ProgramDirectoryName = ProgramName;
            CommonApplicationData = GetCommonDataPath();
            ProgramDataPath = CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName;
            LogFilePath = ProgramDataPath + "\\" + LogFileName;
        }

        /// <summary>
        /// Constructor of StartUp class.
        /// </summary>
        /// <param name="systemName">Argument: System Name - Enova, Optima or SubiektGT</param>
        /// <param name="programName">Argument: current Program Name</param>
        /// <param name="programVersion">Argument: current version of Program</param>
        /// <param name="programInstallScriptName">Argument: current Program's Install script name</param>
        /// <param name="programUninstallScriptName">Argument: current Program's Uninstall script name</param>
        public StartUp(string systemName, string programName, int programVersion, string programInstallScriptName, string programUninstallScriptName)
        {
            // store args values
            SystemName = systemName;
            ProgramName = programName;
            ProgramVersion = programVersion;

            // set variables
            ProgramDirectoryName = ProgramName;
            // Replaces the default "Install.enc.sql" and "Uninstall.enc.sql" names that are passed
            // on to the configuration forms.
            ProgramInstallScriptName = programInstallScriptName;
            ProgramUninstallScriptName = programUninstallScriptName;
            CommonApplicationData = GetCommonDataPath();
            ProgramDataPath = CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName;
            LogFilePath = ProgramDataPath + "\\" + LogFileName;
        }

        /// <summary>
        /// Constructor of StartUp class.
        /// </summary>
        /// <param name="systemName">Argument: System Name - Enova, Optima or SubiektGT</param>
        /// <param name="programName">Argument: current Program Name</param>
        /// <param name="programVersion">Argument: current version of Program</param>
        /// <param name="programInstallScriptName">Argument: current Program's Install script name</param>
        /// <param name="programUninstallScriptName">Argument: current Program's Uninstall script name</param>
        /// <param name="programConfigFileName">Argument: current Program's config file name</param>
        public StartUp(string systemName, string programName, int programVersion, string programInstallScriptName, string programUninstallScriptName, string programConfigFileName)
        {
            // store args values
            SystemName = systemName;
            ProgramName = programName;
            ProgramVersion = programVersion;
            // ProgramConfigFileName is static, so this changes the file name for every StartUp
            // instance in the process, not just this one.
            ProgramConfigFileName = programConfigFileName;

            // set variables
            ProgramDirectoryName = ProgramName;
            ProgramInstallScriptName = programInstallScriptName;
            ProgramUninstallScriptName = programUninstallScriptName;
            CommonApplicationData = GetCommonDataPath();
            ProgramDataPath = CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName;
            LogFilePath = ProgramDataPath + "\\" + LogFileName;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Configure connection settings.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        public bool Configure(bool forceConfiguration = false)
        {
            // Only StartUpException is caught here. Any other exception, such as an IO or decrypt
            // failure while reading the file, reaches the caller.
            try
            {
                // The directories must exist before Initialize, because CheckConfigFile writes the
                // template into ProgramDataPath.
                CheckDirectories();
                if (Initialize(forceConfiguration))
                {
                    return true;
                }
                return false;
            }
            catch (StartUpException e)
            {
                // With HideDialogs set, a directory failure returns false and nothing tells the
                // user why.
                if (!HideDialogs)
                {
                    MessageBox.Show("Wystąpił błąd podczas inicjowania programu.\n" + e.Message, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return false;
        }

        /// <summary>
        /// Get windows common appliaction data directory path.
        /// </summary>
        /// <returns>common application data directory path as a string.</returns>
        private string GetCommonDataPath()
        {
            // Points at the machine-wide data folder, so every Windows user on the machine shares
            // one config file.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// Check if config file exist.
        /// </summary>
        /// <returns>True, when file exist.</returns>
        private bool CheckConfigFile()
        {
            if (File.Exists(ProgramDataPath + "\\" + ProgramConfigFileName))
            {
                return true;
            }
            else
            {
                // On first run this writes an encrypted copy of the template with
                // Initialized=false, so the next read leads into configuration.
                if(Crypto.EncryptToFile(ProgramDataPath + "\\" + ProgramConfigFileName, ConfigFileTemplate))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Read config file contents, initialize connection parameters (config variables).
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool ReadConfigFile()
        {
            if (File.Exists(ProgramDataPath + "\\" + ProgramConfigFileName))
            {
                // The text is trimmed because the file holds one encrypted string, and trailing
                // whitespace or newlines would break decryption.
                string configString = File.ReadAllText(ProgramDataPath + "\\" + ProgramConfigFileName).TrimEnd();

                string decrypt = Crypto.DecryptString(configString);
                XmlDocument xmlConfigFile = new XmlDocument();
                // With the resolver set to null, the decrypted XML cannot make the parser fetch
                // external DTDs or entities.
                xmlConfigFile.XmlResolver = null;
                StringReader xmlReader = new StringReader(decrypt);
                XmlNode root;

                // try to load system config file, on fail load template
                try
                {
                    // If the decrypted text is not valid XML, the template is used instead. All
                    // values then come back empty and Initialized comes back false, which forces
                    // reconfiguration.
                    xmlConfigFile.Load(xmlReader);
                    root = xmlConfigFile.DocumentElement;
                }
                catch (Exception)
                {
                    StringReader xmlReaderTemplate = new StringReader(ConfigFileTemplate);
                    xmlConfigFile.Load(xmlReaderTemplate);
                    root = xmlConfigFile.DocumentElement;
                }

                // read element
                try
                {
                    // A missing element or text that is not "True"/"False" counts as not
                    // initialized, not as an error.
                    ConfigInitialized = Convert.ToBoolean(root["Initialized"].InnerText);
                }
                catch (Exception)
                {
                    ConfigInitialized = false;
                }

                // read program version
                if (root["ProgramVersion"] != null)
                {
                    try
                    {
                        ConfigProgramVersion = Convert.ToInt32(root["ProgramVersion"].InnerText);
                    }
                    catch (Exception)
                    {
                        // -1 never matches a real version, so unreadable text always forces
                        // reconfiguration.
                        ConfigProgramVersion = -1;
                    }
                }

                // read config parameters
                if (root["DataSource"] != null)
                {
                    ConfigDataSource = root["DataSource"].InnerText;
                }
                if (root["SQLUser"] != null)
                {
                    ConfigSQLUser = root["SQLUser"].InnerText;
                }
                if (root["SQLPassword"] != null)
                {
                    ConfigSQLPassword = root["SQLPassword"].InnerText;
                }
                if (root["InitialCatalog"] != null)
                {
                    ConfigInitialCatalog = root["InitialCatalog"].InnerText;
                }
                if (root["InitialCatalog2"] != null)
                {
                    ConfigInitialCatalog2 = root["InitialCatalog2"].InnerText;
                }
                if (root["CompanyId"] != null)
                {
                    ConfigCompanyId = root["CompanyId"].InnerText;
                }
                if (root["AuthenticationMode"] != null)
                {
                    ConfigAuthenticationMode = root["AuthenticationMode"].InnerText;
                }

                // close reader
                xmlReader.Close();
                xmlReader.Dispose();

                // create connection string
                ConfigConnectionString = CreateConnectionString(0);
                ConfigConnectionString2 = CreateConnectionString(2);

                // Returns true whenever the file exists, even when its contents fell back to the
                // template.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Write connection settings back to config file.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool WriteConfigFile()
        {
            // Elements are updated in place in the existing document, so unknown elements in the
            // file survive the rewrite.
            if (File.Exists(ProgramDataPath + "\\" + ProgramConfigFileName))
            {
                // read config file
                string configString = File.ReadAllText(ProgramDataPath + "\\" + ProgramConfigFileName).TrimEnd();
                string decrypt = Crypto.DecryptString(configString);
                StringReader xmlReader = new StringReader(decrypt);
                XmlDocument xmlConfigFile = new XmlDocument();
                xmlConfigFile.XmlResolver = null;
                XmlNode root;

                // try to load system config file, on fail load template
                try
                {
                    xmlConfigFile.Load(xmlReader);
                    root = xmlConfigFile.DocumentElement;
                }
                catch (Exception)
                {
                    // A corrupt file is replaced by the template filled with the current values,
                    // which repairs it.
                    StringReader xmlReaderTemplate = new StringReader(ConfigFileTemplate);
                    xmlConfigFile.Load(xmlReaderTemplate);
                    root = xmlConfigFile.DocumentElement;
                }

                // read and write elements
                if (root["ProgramName"] != null)
                {
                    root["ProgramName"].InnerText = ProgramName;
                }
                if (root["ProgramVersion"] != null)
                {
                    root["ProgramVersion"].InnerText = ProgramVersion.ToString();
                }
                if (root["Initialized"] != null)
                {
                    // Written as "True" so Convert.ToBoolean in ReadConfigFile parses it back.
                    root["Initialized"].InnerText = "True";
                }
                if (root["DataSource"] != null)
                {
                    root["DataSource"].InnerText = ConfigDataSource;
                }
                if (root["SQLUser"] != null)
                {
                    root["SQLUser"].InnerText = ConfigSQLUser;
                }
                if (root["SQLPassword"] != null)
                {
                    root["SQLPassword"].InnerText = ConfigSQLPassword;
                }
                if (root["InitialCatalog"] != null)
                {
                    root["InitialCatalog"].InnerText = ConfigInitialCatalog;
                }
                if (root["InitialCatalog2"] != null)
                {
                    root["InitialCatalog2"].InnerText = ConfigInitialCatalog2;
                }
                if (root["CompanyId"] != null)
                {
                    root["CompanyId"].InnerText = ConfigCompanyId;
                }
                if (root["AuthenticationMode"] != null)
                {
                    root["AuthenticationMode"].InnerText = ConfigAuthenticationMode;
                }

                StringWriter stringWriter = new StringWriter();
                XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
                xmlConfigFile.WriteTo(xmlWriter);

                // The whole document is encrypted as one string, and the password is stored inside
                // it as plain XML text before encryption.
                string encrypt = Crypto.EncryptString(stringWriter.ToString());
                File.WriteAllText(ProgramDataPath + "\\" + ProgramConfigFileName, encrypt);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Read and initialize params from config file.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool Initialize(bool forceConfiguration = false)
        {
            // Returns true only when settings are already configured for this exact
            // ProgramVersion, or when a configuration form reports success. Otherwise it returns
            // false.
            if (CheckConfigFile())
            {
                if (ReadConfigFile())
                {
                    // check if is initialized
                    if (ConfigInitialized && !forceConfiguration && ConfigProgramVersion == ProgramVersion)
                    {
                        return true;
                    }

                    // configure
                    if (!HideDialogs)
                    {

                        // show explanation message box
                        if (!forceConfiguration || ConfigProgramVersion != ProgramVersion)
                        {
                            string message = "Program wymaga konfiguracji połączenia z podmiotem (bazą danych) programu ";
                            if (SystemName.Equals("SubiektGT"))
                            {
                                message += "Subiekt GT";
                            }
                            else if (SystemName.Equals("Enova"))
                            {
                                message += "enova";
                            }
                            else if (SystemName.Equals("Optima"))
                            {
                                message += "Comarch Optima";
                            }
                            else if (SystemName.Equals("Navireo"))
                            {
                                message += "Navireo";
                            }
                            else if (SystemName.Equals("WFMAG"))
                            {
                                message += "WF-MAG";
                            }

                            // After an upgrade the user only confirms existing settings. On a
                            // fresh config the user sets them up from scratch.
                            if (ConfigInitialized && ConfigProgramVersion != ProgramVersion)
                            {
                                message += ".\nZatwierdź ustawienie połączenia.";
                            }
                            else
                            {
                                message += ".\nSkonfiguruj teraz połączenie do właściwej bazy.";
                            }
                            MessageBox.Show(
                                message,
                                "ElneRio - połączenie z podmiotem",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information
                            );
                        }

                        // configure form for host system
                        if (SystemName.Equals("Enova"))
                        {
                            return ConfigureEnova();
                        }
                        else if (SystemName.Equals("Optima"))
                        {
                            return ConfigureOptima();
                        }
                        else if (SystemName.Equals("SubiektGT"))
                        {
                            return ConfigureSubiekt();
                        }
                        else if (SystemName.Equals("Navireo"))
                        {
                            return ConfigureSubiekt();
                        }
                        else if (SystemName.Equals("WFMAG"))
                        {
                            return ConfigureWFMAG();
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Check if every directory exist and if not try to create it.
        /// </summary>
        /// <returns>True if directories exist.</returns>
        private bool CheckDirectories()
        {
            if (!Directory.Exists(ProgramDataPath))
            {
                // The vendor folder is created first so the program folder can be made beneath it.
                // Any failure becomes a StartUpException with the path in the message.
                if (!Directory.Exists(CommonApplicationData + "\\" + ProgramVendorDirectoryName))
                {
                    try
                    {
                        Directory.CreateDirectory(CommonApplicationData + "\\" + ProgramVendorDirectoryName);
                    }
                    catch (Exception e)
                    {
                        throw new StartUpException("Nie można utworzyć katalogu!\n" + CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\nBłąd: " + e.Message);
                    }
                }
                if (!Directory.Exists(CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName))
                {
                    try
                    {
                        Directory.CreateDirectory(CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName);
                    }
                    catch (Exception e)
                    {
                        throw new StartUpException("Nie można utworzyć katalogu!\n" + CommonApplicationData + "\\" + ProgramVendorDirectoryName + "\\" + ProgramDirectoryName + "\nBłąd: " + e.Message);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns database connection string based on current startup configuration.
        /// </summary>
        /// <returns>Connection string to the SQL Server DB.</returns>
        private string CreateConnectionString(int number = 0)
        {
            // create connection string

            // Example: with source "srv", catalog "db" and SQL mode, the result is "Data
            // Source=srv;Initial Catalog=db;Persist Security Info=True;User
            // ID=u;Password=p;Connect Timeout=0". Values are quoted by the builder where needed,
            // so a ';' in any of them stays part of that value.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = ConfigDataSource;
            if (number == 2)
            {
                builder.InitialCatalog = ConfigInitialCatalog2;
            }
            else
            {
                builder.InitialCatalog = ConfigInitialCatalog;
            }

            // Only the exact text "WINDOWS" selects integrated security. Any other value,
            // including empty, uses the SQL user and password.
            if (ConfigAuthenticationMode.Equals("WINDOWS"))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.PersistSecurityInfo = true;
                builder.UserID = ConfigSQLUser;
                builder.Password = ConfigSQLPassword;
            }
            // In SqlClient a connect timeout of 0 means wait indefinitely. CheckConnection
            // overrides it to 30.
            builder.ConnectTimeout = 0;

            return builder.ConnectionString;
        }

        /// <summary>
        /// Returns current connection string.
        /// </summary>
        /// <returns>Connection string to the SQL Server DB.</returns>
        public string GetConnectionString()
        {
            // Holds whatever ReadConfigFile built or a configuration form returned. It stays empty
            // until Configure has run.
            return ConfigConnectionString;
        }

        /// <summary>
        /// Returns current connection string for company 2.
        /// </summary>
        /// <returns>Connection string to the SQL Server DB.</returns>
        public string GetConnectionString2()
        {
            return ConfigConnectionString2;
        }

        /// <summary>
        /// Returns current initial catalog name.
        /// </summary>
        /// <returns>Catalog name.</returns>
        public string GetInitialCatalog()
        {
            return ConfigInitialCatalog;
        }

        /// <summary>
        /// Returns current initial catalog name for company 2.
        /// </summary>
        /// <returns>Catalog name.</returns>
        public string GetInitialCatalog2()
        {
            return ConfigInitialCatalog2;
        }

        /// <summary>
        /// Returns log file path.
        /// </summary>
        /// <returns></returns>
        public string GetLogFilePath()
        {
            return LogFilePath;
        }

        /// <summary>
        /// Returns program data path.
        /// </summary>
        /// <returns></returns>
        public string GetProgramDataPath()
        {
            return ProgramDataPath;
        }

        /// <summary>
        /// Get Company Id (used in WFMAG only).
        /// </summary>
        /// <returns></returns>
        public int GetCompanyId()
        {
            // Empty means no company was set and gives 0. Non-numeric text throws FormatException.
            if (ConfigCompanyId.Equals(""))
            {
                return 0;
            }
            return Convert.ToInt32(ConfigCompanyId);
        }

        #endregion

        #region Configuration Methods

        /// <summary>
        /// Remove program configuration file.
        /// </summary>
        /// <returns>Result of execution true/false</returns>
        public static bool RemoveConfigFile()
        {
            try
            {
                // File.Delete does not throw if the file is missing, so this returns true even
                // when there was nothing to remove.
                File.Delete(ProgramDataPath + "\\" + ProgramConfigFileName);
                return true;
            }
            catch(Exception)
            {
                // sth wrong
            }

            return false;
        }

        /// <summary>
        /// Check versions.
        /// </summary>
        /// <returns>result of version checking.</returns>
        public bool CheckVersions(int programVersion)
        {
            // Compares against the version last read from the file. It is 0 before ReadConfigFile
            // has run.
            if (programVersion == ConfigProgramVersion) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns current configuration program version.
        /// </summary>
        /// <returns></returns>
        public int GetConfigProgramVersion()
        {
            return ConfigProgramVersion;
        }

        #endregion

        #region Configuration Forms Methods

        /// <summary>
        /// Configure dialog for subiekt gt.
        /// </summary>
        /// <returns>trues on success, otherwise false.</returns>
        private bool ConfigureSubiekt()
        {
            // The form is given the current values so it can prefill its fields. The install and
            // uninstall script names are passed through for the form to use.
            StartUpFormSubiekt subiektForm = new StartUpFormSubiekt(ConfigDataSource, ConfigInitialCatalog,
                                                                    ConfigAuthenticationMode, ConfigSQLUser,
                                                                    ConfigSQLPassword, ProgramInstallScriptName,
                                                                    ProgramUninstallScriptName);
            if (subiektForm.ShowDialog() == DialogResult.OK)
            {
                if (subiektForm.getResult())
                {
                    // update values
                    ConfigDataSource = subiektForm.getDataSource();
                    ConfigInitialCatalog = subiektForm.getInitialCatalog();
                    // Subiekt uses a single company, so any second catalog left over from earlier
                    // settings is cleared before saving.
                    ConfigInitialCatalog2 = "";
                    ConfigAuthenticationMode = subiektForm.getAuthenticationMode();
                    ConfigSQLUser = subiektForm.getSQLUser();
                    ConfigSQLPassword = subiektForm.getSQLPassword();
                    // The form's own connection string is stored, not one from
                    // CreateConnectionString. On the next ReadConfigFile it is rebuilt from the
                    // saved fields.
                    ConfigConnectionString = subiektForm.getConnectionString();

                    // write values to file
                    WriteConfigFile();

                    return true;
                }
            }
            else
            {
                // Cancelling with error state 0 still counts as success, and the existing settings
                // stay in use.
                if (subiektForm.getErrorState() == 0)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine("form exit");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Configure dialog for optima.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool ConfigureOptima()
        {
            StartUpFormOptima optimaForm = new StartUpFormOptima(ConfigDataSource, ConfigInitialCatalog,
                                                                    ConfigInitialCatalog2, ConfigAuthenticationMode,
                                                                    ConfigSQLUser, ConfigSQLPassword, ProgramInstallScriptName,
                                                                    ProgramUninstallScriptName);
            if (optimaForm.ShowDialog() == DialogResult.OK)
            {
                if (optimaForm.getResult())
                {
                    // update values
                    ConfigDataSource = optimaForm.getDataSource();
                    ConfigInitialCatalog = optimaForm.getInitialCatalog();
                    // Optima is the only form that sets a second company catalog.
                    ConfigInitialCatalog2 = optimaForm.getInitialCatalog2();
                    ConfigAuthenticationMode = optimaForm.getAuthenticationMode();
                    ConfigSQLUser = optimaForm.getSQLUser();
                    ConfigSQLPassword = optimaForm.getSQLPassword();
                    ConfigConnectionString = optimaForm.getConnectionString();
                    ConfigConnectionString2 = CreateConnectionString(2);

                    // write values to file
                    WriteConfigFile();

                    return true;
                }
            }
            else
            {
                if (optimaForm.getErrorState() == 0)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine("form exit");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Configure dialog for enova.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool ConfigureEnova()
        {
            StartUpFormEnova enovaForm = new StartUpFormEnova(ConfigDataSource, ConfigInitialCatalog,
                                                                    ConfigAuthenticationMode,
                                                                    ConfigSQLUser, ConfigSQLPassword, ProgramInstallScriptName,
                                                                    ProgramUninstallScriptName);
            if (enovaForm.ShowDialog() == DialogResult.OK)
            {
                if (enovaForm.getResult())
                {
                    // update values
                    ConfigDataSource = enovaForm.getDataSource();
                    ConfigInitialCatalog = enovaForm.getInitialCatalog();
                    ConfigInitialCatalog2 = "";
                    ConfigAuthenticationMode = enovaForm.getAuthenticationMode();
                    ConfigSQLUser = enovaForm.getSQLUser();
                    ConfigSQLPassword = enovaForm.getSQLPassword();
                    ConfigConnectionString = enovaForm.getConnectionString();

                    // write values to file
                    WriteConfigFile();
                    
                    return true;
                }
            }
            else
            {
                if (enovaForm.getErrorState() == 0)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine("form exit");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Configure dialog for WF-MAG.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        private bool ConfigureWFMAG()
        {
            StartUpFormWFMAG wfmagForm = new StartUpFormWFMAG(ConfigDataSource, ConfigInitialCatalog, ConfigInitialCatalog2, ConfigCompanyId,
                                                                    ConfigAuthenticationMode,
                                                                    ConfigSQLUser, ConfigSQLPassword, ProgramInstallScriptName,
                                                                    ProgramUninstallScriptName);
            if (wfmagForm.ShowDialog() == DialogResult.OK)
            {
                if (wfmagForm.getResult())
                {
                    // update values
                    ConfigDataSource = wfmagForm.getDataSource();
                    ConfigInitialCatalog = wfmagForm.getInitialCatalog();
                    // WF-MAG stores its company as CompanyId rather than as a second catalog.
                    ConfigInitialCatalog2 = "";
                    ConfigAuthenticationMode = wfmagForm.getAuthenticationMode();
                    ConfigSQLUser = wfmagForm.getSQLUser();
                    ConfigSQLPassword = wfmagForm.getSQLPassword();
                    ConfigConnectionString = wfmagForm.getConnectionString();
                    ConfigCompanyId = wfmagForm.getCompanyId();

                    // write values to file
                    WriteConfigFile();

                    return true;
                }
            }
            else
            {
                if (wfmagForm.getErrorState() == 0)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine("form exit");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Check database connection.
        /// </summary>
        /// <returns>Result of connection checking.</returns>
        public bool CheckConnection()
        {
            // The connection counts as working only when the login succeeds and the database
            // contains the yfi_Parameters user table.
            bool result = false;
            
            // create connection
            string connectionString;
            try
            {
                connectionString = new SqlConnectionStringBuilder(ConfigConnectionString)
                    {
                        ConnectTimeout = 30
                    }.ConnectionString;
            }
            catch (Exception)
            {
                return result;
            }
            SqlConnection connection = new SqlConnection(connectionString);


            // create command
            SqlCommand command = connection.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;

            // check if yfi_Parameters table exists
            command.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[yfi_Parameters]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) BEGIN SELECT 1; END ELSE BEGIN SELECT 0; END";
            // The query timeout is separate from the 30-second connect timeout set above.
            command.CommandTimeout = 15;

            // test connection
            try
            {
                connection.Open();

                int exists = Convert.ToInt32(command.ExecuteScalar());

                // exists check
                if (exists == 1)
                {
                    result = true;
                }

                connection.Close();
            }
            catch (Exception)
            {
                // Any failure, including a bad connection string, yields false. The exception
                // itself is dropped.
                if (connection.State.Equals(System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }
            }
            
            return result;
        }

        #endregion

    }
}
