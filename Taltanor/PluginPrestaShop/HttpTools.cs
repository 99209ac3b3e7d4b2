using System;
using System.Text;
using System.Web;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// String helpers for building request text: URL encoding, JSON escaping and Base64.
    /// </summary>
    public static class HttpTools
    {
        /// <summary>
        /// URL-Encoding
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string UrlEncode(string text)
        {
            // HttpUtility.UrlEncode encodes a space as "+" rather than "%20" and returns null for
            // null input.
            return HttpUtility.UrlEncode(text);
        }

        /// <summary>
        /// Zwraca wartość zakodowaną URL Encoding
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToUrlEncode(this string text)
        {
            return HttpUtility.UrlEncode(text);
        }

        /// <summary>
        /// Zastępuje znaki niedopuszczalne w JSON
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToJsonString(this string text)
        {
            // The backslash must be escaped first. Otherwise the backslashes added by the later
            // replacements would be doubled again.
            text = text.Replace("\\", "\\\\");
            text = text.Replace("\"", "\\\"");
            text = text.Replace("\r", "\\r");
            text = text.Replace("\n", "\\n");
            text = text.Replace("\t", "\\t");
            text = text.Replace("\b", "\\b");
            text = text.Replace("\f", "\\f");
            text = text.Replace("\v", "\\u000b");
            return text;
        }


        /// <summary>
        /// Kodowanie BASE64
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToBase64(this string text)
        {
            // UTF-8 bytes are Base64-encoded, which mirrors FXDR.Base64Decode. A null text throws.
            return System.Convert.ToBase64String(Encoding.GetEncoding("UTF-8").GetBytes(text));
        }
    }
}
