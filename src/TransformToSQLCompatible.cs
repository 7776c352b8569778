namespace StockCommander
{
    public static class TransformToSQLCompatible
    {
        /// <summary>
        /// Drops the characters that would break a quoted SQL value or the reply format:
        /// ' " \ ; and |. null gives "".
        /// </summary>
        public static string RemoveWrongChar(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "").Replace("\"", "").Replace("\\", "").Replace(";", "").Replace("|", "");
        }
    }
}
