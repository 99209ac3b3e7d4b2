using System;
using System.Globalization;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Turns the text the shop sends into typed values, whatever the Windows locale: integers plain,
    /// decimals with '.' or ',', dates yyyy-MM-dd HH:mm:ss, bits 0/1 or true/false.
    /// </summary>
    public static class FConvert
    {
        public static int ToInt32(string s)
        {
            return int.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(string s)
        {
            return decimal.Parse(s.Trim().Replace(',', '.'), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDateTime(string s)
        {
            return DateTime.Parse(s.Trim(), CultureInfo.InvariantCulture);
        }

        public static bool ToBit(string s)
        {
            s = s.Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static string ToString(string s)
        {
            return s;
        }
    }
}
