/*
 * Static helpers that read one named child element of an XmlNode and convert its text. When the
 * element is missing or its text can't be converted, they return a fixed default instead of
 * throwing. Number, date and bit conversion go through FConvert. Base64Decode turns Base64 text
 * into a UTF-8 string, and ReadBase64String uses it. The data parameter is passed by ref but is
 * never reassigned here.
 */
using System;
using System.Xml;

namespace Taltanor.PluginPrestaShop
{
    public static class FXDR
    {
        /// <summary>
        /// data[elementName] gives the first child element with that name, or null when there is
        /// none. Reading InnerText on null throws, and the catch turns that, like any conversion
        /// failure, into 0.
        /// </summary>
        public static int ReadInt(string elementName, ref XmlNode data)
        {
            try
            {
                return FConvert.ToInt32(data[elementName].InnerText);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static decimal ReadDecimal(string elementName, ref XmlNode data)
        {
            try
            {
                return FConvert.ToDecimal(data[elementName].InnerText);

            }
            catch (Exception)
            {
                return 0;
            }

        }

        public static DateTime ReadDateTime(string elementName, ref XmlNode data)
        {
            try
            {
                return FConvert.ToDateTime(data[elementName].InnerText);
            }
            catch (Exception)
            {
                // The fallback is midnight on 1 January 1901, which still fits SQL Server's
                // datetime range, starting in 1753.
                return System.Convert.ToDateTime("1901-01-01 00:00:00");
            }
        }

        public static bool ReadBit(string elementName, ref XmlNode data)
        {
            try
            {
                return FConvert.ToBit(data[elementName].InnerText);

            }
            catch (Exception)
            {
                return false;
            }

        }

        public static string ReadString(string elementName, ref XmlNode data)
        {
            try
            {
                return data[elementName].InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string ReadBase64String(string elementName, ref XmlNode data)
        {
            try
            {
                return Base64Decode(data[elementName].InnerText);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static XmlNode ReadXmlNode(string elementName, ref XmlNode data)
        {
            try
            {
                // Only the first child node of the named element is returned, and that may be a
                // text or whitespace node rather than an element. A missing element gives null.
                return data[elementName].FirstChild;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static XmlNodeList ReadXmlNodeList(string elementName, ref XmlNode data)
        {
            try
            {
                return data[elementName].ChildNodes;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region " - Base64 Functions -"

        public static string Base64Decode(string data)
        {
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                byte[] todecode_byte = Convert.FromBase64String(data);
                // Decoding runs in two passes: GetCharCount sizes the array, then GetChars fills
                // it. For example, "QUJD" decodes to bytes 65, 66, 67 and then to "ABC". Invalid
                // Base64 or null input lands in the empty catch and yields "".
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                return new String(decoded_char);
            }
            catch (System.Exception)
            {
            }
            return "";

        }

        #endregion
    }
}
