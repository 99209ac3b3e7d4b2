/*
 * Holds program constants and static settings shared across the process, which the service fills
 * at startup. GetOwnerData reads the owner code and full name for CompanyId from the FIRMA table,
 * and the license check uses them.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

using System.Data.SqlClient;

namespace ElneRio
{
    public static class ProgramInfo
    {
        public const string ProgramName = "ElneRio PrestaShop-WFMAG";
        public readonly static DateTime ProgramIssueDate = new DateTime(2018, 5, 25);
        public const string ServiceName = "CalvoBex PrestaShop-WFMAG";
        public const int ProgramVersion = 10206;
        public readonly static String SystemName = "WFMAG";

        public static string ConnectionString = "";
        public static string LogFilePath = "";
        public static string ProgramDataPath = "";

        public static string OwnerCode = "";
        public static string OwnerName = "";

        public static int CompanyId = 0;
        public static int SourceId = 1;

        public static string Bledy = "";

        public static void GetOwnerData()
        {

            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            // CompanyId is passed as a parameter, and TOP 1 limits the result to a single row.
            cmd.CommandText = "SELECT TOP 1 NIP, NAZWA_PELNA FROM dbo.FIRMA WHERE ID_FIRMY = @companyId";
            cmd.Parameters.AddWithValue("@companyId", CompanyId);

            SqlDataReader rd = cmd.ExecuteReader();
            // With no matching row, OwnerCode and OwnerName keep their earlier values, which start
            // empty; CheckLicense treats an empty OwnerCode as an error.
            if (rd.HasRows)
            {
                rd.Read();
                string NIP = rd["NIP"].ToString();
                // Removes dashes and spaces, then keeps the first run of digits. For example, "AB
                // 12-34" becomes "AB1234" and then "1234"; with no digits the stripped text is
                // kept.
                NIP = NIP.Replace("-", "");
                NIP = NIP.Replace(" ", "");
                Match m = Regex.Match(NIP, "([0-9]+)");
                if (m.Success)
                {
                    NIP = m.Groups[1].ToString();
                }
                OwnerCode = NIP;
                OwnerName = rd["NAZWA_PELNA"].ToString();
            }
            conn.Close();
        }



    }



}
