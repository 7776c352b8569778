using System;
using System.Globalization;

namespace StockCommander
{
    public static class TranslateDate
    {
        /// <summary>
        /// Reads a date as the server sends it, "yyyy-MM-dd HH:mm:ss" or "yyyy-MM-dd"; anything
        /// else throws a FormatException.
        /// </summary>
        public static DateTime TranslateStringToDateTime(string value)
        {
            return DateTime.ParseExact(value, new string[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }
    }
}
