/*
 * Builds the MD5 digest of the input after wrapping it in fixed prefix and suffix strings, and
 * returns it as 32 lowercase hex characters, two per byte; any exception gives an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ElneRio
{
    public static class PasswordHash
    {
        /// <summary>
        /// Hash algorithm MD5
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static String GetPasswordHash(String data)
        {
            data = "SALT_PREFIX_PLACEHOLDER" + data + "SALT_SUFFIX_PLACEHOLDER"; // salt
            try
            {
                MD5 md5 = MD5.Create();
                // ASCII encoding turns each non-ASCII character into '?', so such passwords hash
                // as if those characters were question marks.
                byte[] dataToHash = (new ASCIIEncoding()).GetBytes(data);
                byte[] hashvalue = md5.ComputeHash(dataToHash);

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < hashvalue.Length; i++)
                {
                    sb.AppendFormat("{0:x2}", hashvalue[i]);
                }

                return sb.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
