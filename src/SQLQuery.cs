using System;

namespace StockCommander
{
    /// <summary>
    /// Client of the cloud SQL gateway: every call posts its SQL to interface/query.php. The reply
    /// holds one row per ';'-terminated segment, fields separated by '|', or "ERREUR: ..." when the
    /// server refused the SQL.
    /// </summary>
    public static class SQLQuery
    {
        /// <summary>
        /// Posts the SQL and returns the reply, or null when the request still fails after 10
        /// tries, 250 ms apart. A reply mentioning a lost connection is tried again too.
        /// </summary>
        private static string FnPostQuery(string query, int cpt)
        {
            string response;
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(settingMgr.getHTTPPath() + "interface/query.php");
                byte[] send = System.Text.Encoding.UTF8.GetBytes("query=" + System.Net.WebUtility.UrlEncode(query));
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = send.Length;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                using (System.IO.Stream sout = request.GetRequestStream())
                {
                    sout.Write(send, 0, send.Length);
                }
                using (System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    response = new System.IO.StreamReader(res.GetResponseStream(), System.Text.Encoding.UTF8).ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnPostQuery(query, cpt + 1);
                }
                Console.WriteLine("ERROR WARNING CONNECTION LOST: " + ex.Message);
                return null;
            }
            if (cpt < 10 && response.ToLower().Contains("lost connection"))
            {
                System.Threading.Thread.Sleep(250);
                return FnPostQuery(query, cpt + 1);
            }
            return response;
        }

        private static bool FnIsError(string response)
        {
            return response == null || response.StartsWith("ERREUR");
        }

        public static string FnExecSelectQuery(string query)
        {
            return FnExecSelectQuery(query, 0);
        }

        /// <summary>
        /// Returns the reply rows, or "" when the request failed or the SQL was refused. cpt is the
        /// try counter.
        /// </summary>
        public static string FnExecSelectQuery(string query, int cpt)
        {
            string response = FnPostQuery(query, cpt);
            if (FnIsError(response)) return "";
            return response;
        }

        /// <summary>
        /// First field of the first row: "" when there is no row, the error text when the SQL
        /// failed.
        /// </summary>
        public static string FnExecSelectQueryOneRecordReturn(string query)
        {
            string response = FnPostQuery(query, 0);
            if (response == null) return "ERREUR: connexion perdue";
            if (FnIsError(response)) return response;
            return response.Split(';')[0].Split('|')[0];
        }

        public static string FnExecSelectIDQuery(string query)
        {
            return FnExecSelectQueryOneRecordReturn(query);
        }

        /// <summary>
        /// First field of the first row as a number; 0 when it is not one.
        /// </summary>
        public static int FnExecSelectCount(string query)
        {
            int count;
            int.TryParse(FnExecSelectQueryOneRecordReturn(query), out count);
            return count;
        }

        public static bool FnExecUpdateQuery(string query)
        {
            return !FnIsError(FnPostQuery(query, 0));
        }

        public static bool FnExecInsertQuery(string query)
        {
            return FnExecUpdateQuery(query);
        }

        public static bool FnExecMultiUpdateQuery(string query)
        {
            return FnExecUpdateQuery(query);
        }

        public static bool FnExecDeleteQuery(string query)
        {
            return FnExecUpdateQuery(query);
        }
    }
}
