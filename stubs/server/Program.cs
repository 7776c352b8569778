// Stand-in for StockCommander's hosted cloud server (the SQL gateway interface/query.php and the
// barcode service interface/generate_articlesCmd_barcode.php). It listens on http://*:8088/, where
// the program's HTTP requests arrive through http_proxy, and runs the SQL on the local MariaDB.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace StockCmdServer
{
    public static class Program
    {
        static string connectionString = Environment.GetEnvironmentVariable("STOCKCMD_DB")
            ?? "Server=127.0.0.1;Port=3306;User ID=stockcmd;Password=stockcmd;Database=stockcmd;ConvertZeroDateTime=true";

        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://*:8088/");
            listener.Start();
            Console.WriteLine("Serveur de remplacement prêt");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        static void Handle(HttpListenerContext context)
        {
            string reply;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.EndsWith("/interface/query.php"))
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    reply = RunQuery(FormField(body, "query").Replace('µ', '+'));
                }
                else if (path.EndsWith("/interface/generate_articlesCmd_barcode.php"))
                {
                    reply = GenerateBarcodes();
                }
                else
                {
                    context.Response.StatusCode = 404;
                    reply = "";
                }
            }
            catch (Exception ex)
            {
                reply = "ERREUR: " + ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        static string FormField(string body, string name)
        {
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name)
                    return WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return "";
        }

        static MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            connection.Open();
            new MySqlCommand("SET SESSION sql_mode=''", connection).ExecuteNonQuery();
            return connection;
        }

        /// <summary>
        /// Rows as their fields joined by '|', each ended by ';', in MySQL's text form; NULL is
        /// empty. A refused statement gives "ERREUR: message".
        /// </summary>
        public static string RunQuery(string sql)
        {
            StringBuilder reply = new StringBuilder();
            try
            {
                using (MySqlConnection connection = Open())
                using (MySqlDataReader reader = new MySqlCommand(sql, connection).ExecuteReader())
                {
                    do
                    {
                        while (reader.Read())
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                if (i > 0) reply.Append('|');
                                reply.Append(Text(reader.GetValue(i), reader.GetDataTypeName(i)));
                            }
                            reply.Append(';');
                        }
                    } while (reader.NextResult());
                }
            }
            catch (MySqlException ex)
            {
                return "ERREUR: " + ex.Message;
            }
            return reply.ToString();
        }

        static string Text(object value, string typeName)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime)
                return ((DateTime)value).ToString(typeName.ToUpperInvariant() == "DATE" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? "1" : "0";
            if (value is byte[]) return Encoding.UTF8.GetString((byte[])value);
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gives every article without a barcode an EAN-13 made of "2", its ID on 11 digits and the
        /// check digit.
        /// </summary>
        public static string GenerateBarcodes()
        {
            List<int> ids = new List<int>();
            using (MySqlConnection connection = Open())
            {
                using (MySqlDataReader reader = new MySqlCommand("SELECT ID FROM Article_cmd WHERE CodeBarre IS NULL OR CodeBarre=''", connection).ExecuteReader())
                    while (reader.Read()) ids.Add(reader.GetInt32(0));
                foreach (int id in ids)
                {
                    MySqlCommand update = new MySqlCommand("UPDATE Article_cmd SET CodeBarre=@code WHERE ID=@id", connection);
                    update.Parameters.AddWithValue("@code", Ean13("2" + id.ToString().PadLeft(11, '0')));
                    update.Parameters.AddWithValue("@id", id);
                    update.ExecuteNonQuery();
                }
            }
            return "";
        }

        public static string Ean13(string twelveDigits)
        {
            int sum = 0;
            for (int i = 0; i < 12; i++)
                sum += (twelveDigits[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return twelveDigits + ((10 - sum % 10) % 10);
        }
    }
}
