using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Taltanor.Startup
{
    /// <summary>
    /// Encryption of the configuration file: AES, the text written as Base64 of the IV followed by the cipher text.
    /// </summary>
    public static class Crypto
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Taltanor.Startup.Config");

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes("Taltanor.Startup.Crypto", Salt, 1000))
            {
                aes.Key = key.GetBytes(32);
            }
            return aes;
        }

        public static string EncryptString(string text)
        {
            using (Aes aes = CreateAes())
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string DecryptString(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[aes.IV.Length];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        public static bool EncryptToFile(string fileName, string text)
        {
            try
            {
                File.WriteAllText(fileName, EncryptString(text));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
