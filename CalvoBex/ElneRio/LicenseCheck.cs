using System;
using System.Collections.Generic;
using Taltanor.Startup;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Xml;
using Microsoft.Win32;

namespace ElneRio
{
    static class LicenseCheck
    {
        public static string Bledy = "";

        private static int programId = 0;                               // numer identyfikacyjny programu
        private static int sourceId = 0;                                // numer źródła wejścia

        private static bool isDemo = true;                              // wersja DEMO
        private static bool isLimitedToDate = true;                     // program ograniczony czasowo
        private static bool isLimitedToIssueDate = true;                // program ograniczony do daty produkcji
        private static bool isLimitedToVersion = true;                  // program ograniczony wersją
        private static bool isLimitedToClients = true;                  // program ograniczony ilością klientów

        private static string authCode = "";                            // kod weryfikacji licencji

        private static DateTime limitedDate;                            // limit daty ważności
        private static DateTime limitedIssueDate;                       // limit daty produkcji
        private static int limitedVersion = 0;                          // limit wersji programu
        private static int limitedClients = 1;                          // limit ilości klientów (sklepów)

        private static bool moduleStockManager = false;                 // włączony moduł StockManager
        private static bool moduleMultiStore = false;                   // włączony moduł MultiStore
        private static bool moduleB2B = false;                          // włączony moduł B2B
        private static bool moduleImageManager = false;                 // włącznony moduł ImageManager

        private static Dictionary<string, bool> moduleList = new Dictionary<string, bool>();   // pozostałe moduły

        /// <summary>
        /// Numer identyfikacyjny programu
        /// </summary>
        public static int ProgramId
        {
            get { return programId; }
        }
        /// <summary>
        /// Numer identyfikacyjny źródła wejścia
        /// </summary>
        public static int SourcedId
        {
            get { return sourceId; }
        }
        /// <summary>
        /// Moduł StockManager
        /// </summary>  
        public static bool ModuleStockManager
        {
            get { return moduleStockManager; }
        }
        /// <summary>
        /// Moduł MultiStore
        /// </summary>
        public static bool ModuleMultiStore
        {
            get { return moduleMultiStore; }
        }
        /// <summary>
        /// Moduł B2B
        /// </summary>
        public static bool ModuleB2B
        {
            get { return moduleB2B; }
        }
        /// <summary>
        /// Moduł ImageManager
        /// </summary>
        public static bool ModuleImageManager
        {
            get { return moduleImageManager; }
        }
        /// <summary>
        /// Plik licencji dotyczy licencji Demo
        /// </summary>
        public static bool IsDemo
        {
            get { return isDemo; }
        }
        /// <summary>
        /// Licencja obowiązuje do określonej daty
        /// </summary>
        public static bool IsLimitedToDate
        {
            get { return isLimitedToDate; }
        }
        /// <summary>
        /// Przekazuje limit daty ważności licencji
        /// </summary>
        /// <value>Date</value>
        /// <returns>Zwraca ostatni dzień ważności licencji.</returns>
        public static DateTime LimitedDate
        {
            get { return limitedDate; }
        }
        /// <summary>
        /// Licencja ograniczona do określonej wersji programu
        /// </summary>
        public static bool IsLimitedToVersion
        {
            get { return isLimitedToVersion; }
        }
        /// <summary>
        /// Licencja ograniczona do określonej daty produkcji
        /// </summary>
        public static bool IsLimitedToIssueDate
        {
            get { return isLimitedToIssueDate; }
        }
        /// <summary>
        /// Licencja ograniczona do określonej ilości klientów
        /// </summary>
        public static bool IsLimitedToClients
        {
            get { return isLimitedToClients; }
        }
        /// <summary>
        /// Przekazuje limit daty produkcji programów
        /// </summary>
        /// <value>Date</value>
        /// <returns>Zwraca ostatni dzień produkcji programu, dla którego licencja będzie prawidłowa.</returns>
        public static DateTime LimitedIssueDate
        {
            get { return limitedIssueDate; }
        }
        /// <summary>
        /// Przekazuje limit wersji programu
        /// </summary>
        /// <returns>Zwraca numer wersji programu (kolejno. Format 6 znakowy. np. 10355).</returns>
        public static int LimitedVersion
        {
            get { return limitedVersion; }
        }
        /// <summary>
        /// Limit ilości klientów (sklepów)
        /// </summary>
        public static int LimitedClients
        {
            get { return limitedClients; }
        }
        /// <summary>
        /// Przekazuje informację o dostępności pozostałych modułów
        /// </summary>
        public static Dictionary<string, bool> ModuleList
        {
            get { return moduleList; }
        }
        /// <summary>
        /// Sprawdza poprawność licencji
        /// </summary>
        /// <returns>Zwraca true gdy licencja jest prawidłowa, w przeciwnym razie false (opis błędu w Bledy).</returns>
        public static bool CheckLicense(bool showDialogs)
        {
            // Reset so that a message left over from an earlier call is never reported.
            Bledy = "";
            // 1 means valid. -1 means the license belongs to another program or owner, or its code
            // does not match. 0 means a limit was exceeded. Any value other than 1 returns false.
            int lstatus = 1;

            try
            {
                ProgramInfo.GetOwnerData();

                // An empty owner code means GetOwnerData found no company row or was not called
                // with a ConnectionString. The throw lands in the catch below, which copies the
                // message into Bledy.
                if (ProgramInfo.OwnerCode.Equals(""))
                {
                    throw new Exception("Błąd pobrania danych podmiotu. " + ProgramInfo.Bledy);
                }

                string authKey = Md5.Hash("SALT_PLACEHOLDER_1|ElneRio PrestaShop-WFMAG|SALT_PLACEHOLDER_2|" + ProgramInfo.OwnerCode + "|SALT_PLACEHOLDER_3");
                // The key passed to the license lookup is a double hash of the owner code. vcode
                // below is hashed differently and must match authcode from the file.
                authKey = Md5.Hash("SALT_PLACEHOLDER_4|" + authKey);

                XmlNode nLicense = License.GetLicenseDataXML(ProgramInfo.ConnectionString, ProgramInfo.ProgramDataPath, ProgramInfo.ProgramName, ProgramInfo.ProgramVersion, ProgramInfo.OwnerName, ProgramInfo.OwnerCode, authKey).DocumentElement;

                // A missing element yields a null node, so the property access throws. The outer
                // catch then turns it into a false result.
                string nprogram = nLicense["program"].InnerXml.ToString();
                string nownercode = nLicense["ownercode"].InnerXml.ToString();
                authCode = nLicense["authcode"].InnerXml.ToString();

                string vcode = Md5.Hash("SALT_PLACEHOLDER_5|ElneRio PrestaShop-WFMAG|SALT_PLACEHOLDER_6|" + ProgramInfo.OwnerCode + "|SALT_PLACEHOLDER_7");

                XmlNode nLimits = nLicense["limits"];
                // Convert.ToBoolean accepts only "True" or "False" in any case. Any other text
                // throws FormatException, and the check fails.
                isDemo = Convert.ToBoolean(nLicense["limits"]["isdemo"].InnerXml.ToString());
                
                isLimitedToDate = Convert.ToBoolean(nLicense["limits"]["islimitedtodate"].InnerXml.ToString());
                // Parsed with the current culture's date format.
                limitedDate = Convert.ToDateTime(nLicense["limits"]["limiteddate"].InnerXml.ToString());

                isLimitedToIssueDate = Convert.ToBoolean(nLicense["limits"]["islimitedtoissuedate"].InnerXml.ToString());
                limitedIssueDate = Convert.ToDateTime(nLicense["limits"]["limitedissuedate"].InnerXml.ToString());

                isLimitedToVersion = Convert.ToBoolean(nLicense["limits"]["islimitedtoversion"].InnerXml.ToString());
                limitedVersion = Convert.ToInt32(nLicense["limits"]["limitedversion"].InnerXml.ToString());

                isLimitedToClients = Convert.ToBoolean(nLicense["limits"]["islimitedtoclients"].InnerXml.ToString());
                limitedClients = Convert.ToInt32(nLicense["limits"]["limitedclients"].InnerXml.ToString());

                sourceId = Convert.ToInt32(nLicense["sourceid"].InnerXml.ToString());

                // Module errors are swallowed here, so they never fail the license. An exception
                // stops reading the remaining modules, but the modules already read keep their
                // values.
                try
                {
                    foreach (XmlNode nModule in nLicense["modules"].ChildNodes)
                    {
                        // The four flags below are only ever set to true here, never reset to
                        // false.
                        string mName = nModule["name"].InnerText;
                        bool mStatus = Convert.ToBoolean(nModule["enabled"].InnerText);
                        string mAuthCode = nModule["authcode"].InnerText;

                        // dane gotowe
                        if (mName.Equals("StockManager") && mStatus) moduleStockManager = true;
                        if (mName.Equals("MultiStore") && mStatus) moduleMultiStore = true;
                        if (mName.Equals("B2B") && mStatus) moduleB2B = true;
                        // The four named modules also go into moduleList, so CheckLicenseModule
                        // sees them too.
                        if (mName.Equals("ImageManager") && mStatus) moduleImageManager = true;

                        // pozostałe
                        moduleList.Add(mName, mStatus);
                    }
                }
                catch (Exception)
                {
                }

                // The checks do not stop at the first failure. Each one overwrites Bledy, so the
                // message reported is from the last check that failed.
                if (!nprogram.Equals("ElneRio PrestaShop-WFMAG"))
                {
                    lstatus = -1;
                    Bledy = "Licencja została wystawiona na inny program.";
                }
                if (!nownercode.Equals(ProgramInfo.OwnerCode))
                {
                    lstatus = -1;
                    Bledy = "Licencja została wystawiona na inny podmiot.";
                }
                if (!authCode.Equals(vcode))
                {
                    lstatus = -1;
                    Bledy = "Nieprawidłowy kod weryfikacyjny licencji.";
                }
                
                // Strict less-than, so the license still passes on limitedDate itself.
                if (isLimitedToDate && limitedDate < DateTime.Today)
                {
                    lstatus = 0;
                    Bledy = "Licencja jest ograniczona czasowo.\r\nMinął okres ważności licencji.";
                }
                // A program issued on limitedIssueDate itself still passes.
                if (isLimitedToIssueDate && limitedIssueDate < ProgramInfo.ProgramIssueDate)
                {
                    lstatus = 0;
                    Bledy = "Licencja nie upoważnia do używania programów\r\nwydanych po " + limitedIssueDate.ToString("yyyy'-'MM'-'dd") + ".";
                }
                // 10206 equals ProgramInfo.ProgramVersion. A limit of 10206 passes, while 10205
                // fails.
                if (isLimitedToVersion && limitedVersion < 10206)
                {
                    lstatus = 0;
                    Bledy = "Licencja nie upoważnia do używania tej wersji programu.";
                }

                if (lstatus == 1) return true;

            }
            catch (Exception ex)
            {
                Bledy = ex.Message;
            }

            return false;
            
        }
        /// <summary>
        /// Sprawdza posiadanie wybranego modułu
        /// </summary>
        /// <param name="moduleName">Moduł możliwy do sprawdzenia</param>
        /// <returns></returns>
        public static bool CheckLicenseModule(string moduleName)
        {
            // An unknown module name returns false instead of throwing.
            return (moduleList.ContainsKey(moduleName) && moduleList[moduleName]);
        }

    }
}
