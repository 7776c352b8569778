/*
 * Converts between text and bool, and between bool and the integers 1 and 0.
 */
using System;

namespace StockCommander
{
    public static class myBoolParser
    {
        public static bool Parse(string value)
        {
            // The match ignores case, so "TRUE" and "Oui" give true; anything else, such as "yes"
            // or " 1", gives false.
            value = value.ToLower();
            if((value == "1") || (value == "true") || (value == "oui"))
            {
                return true;
            }
            return false;
        }
        public static int Parse(bool value)
        {
            if (value == true)
            {
                return 1;
            }
            return 0;
        }
    }
}
