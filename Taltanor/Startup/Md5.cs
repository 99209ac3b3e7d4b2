using System;
using System.Security.Cryptography;
using System.Text;

namespace Taltanor.Startup
{
    /// <summary>
    /// MD5 hash as lowercase hex, two characters per byte.
    /// </summary>
    public static class Md5
    {
        public static string Hash(string text)
        {
            return Hash(Encoding.UTF8.GetBytes(text));
        }

        public static string Hash(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hashData = md5.ComputeHash(data);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashData.Length; i++)
                {
                    sb.Append(hashData[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
