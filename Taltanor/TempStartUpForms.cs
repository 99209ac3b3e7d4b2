// TEMPORARY while the real StartUpFormWFMAG / StartUpFormOptima are written on another branch;
// compiled only when 003_TaltanorStartup/src/StartUpFormWFMAG.cs does not exist. To be removed.
namespace Taltanor.Startup
{
    public class StartUpFormWFMAG : System.Windows.Forms.Form
    {
        public StartUpFormWFMAG(string a, string b, string c, string d, string e, string f, string g, string h, string i) { }
        public bool getResult() { return false; }
        public string getDataSource() { return ""; }
        public string getInitialCatalog() { return ""; }
        public string getAuthenticationMode() { return ""; }
        public string getSQLUser() { return ""; }
        public string getSQLPassword() { return ""; }
        public string getConnectionString() { return ""; }
        public string getCompanyId() { return ""; }
        public int getErrorState() { return 1; }
    }

    public class StartUpFormOptima : System.Windows.Forms.Form
    {
        public StartUpFormOptima(string a, string b, string c, string e, string f, string g, string h, string i) { }
        public bool getResult() { return false; }
        public string getDataSource() { return ""; }
        public string getInitialCatalog() { return ""; }
        public string getInitialCatalog2() { return ""; }
        public string getAuthenticationMode() { return ""; }
        public string getSQLUser() { return ""; }
        public string getSQLPassword() { return ""; }
        public string getConnectionString() { return ""; }
        public int getErrorState() { return 1; }
    }
}
