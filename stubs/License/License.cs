// STAND-IN for the licence source, which cannot be had here. It always refuses:
// no key, setting, date or file makes it return licence data.
using System;
using System.Xml;

namespace Taltanor.Startup
{
    public static class License
    {
        public static XmlDocument GetLicenseDataXML(string connectionString, string programDataPath, string programName, int programVersion, string ownerName, string ownerCode, string authKey)
        {
            throw new Exception("Brak dostępnej licencji (the licence source is a stand-in that always refuses).");
        }
    }
}
