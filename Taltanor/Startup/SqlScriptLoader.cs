using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Taltanor.Startup
{
    /// <summary>
    /// Runs a SQL script file against the database, batch by batch (batches are split on GO lines).
    /// </summary>
    public static class SqlScriptLoader
    {
        private static string Errors = "";

        /// <summary>
        /// Runs the script; false on any failure, with the error text kept for GetErrors().
        /// Every caller passes false for flag, and nothing reads it.
        /// </summary>
        public static bool LoadFile(string connectionString, string fileName, bool flag)
        {
            Errors = "";
            try
            {
                string script = File.ReadAllText(fileName, Encoding.UTF8);
                string[] batches = Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    foreach (string batch in batches)
                    {
                        if (batch.Trim().Length == 0)
                        {
                            continue;
                        }
                        SqlCommand cmd = new SqlCommand(batch, conn);
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Errors = e.Message;
                return false;
            }
        }

        public static string GetErrors()
        {
            return Errors;
        }
    }
}
