/*
 * Process-wide static settings: the server base address, FTP credentials, client name, cloud flag
 * and a history start value. It also has helpers that check the login and configuration passwords
 * against GENERAL_SETTING through SQLQuery, read a sender email, detect the QA host and spread
 * requests across numbered servers. All fields are mutable statics, so calling setHttpPath changes
 * what every later getHTTPPath and isQAEnvironment call sees.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography;




namespace StockCommander
{
    public static class settingMgr
    {
        static bool DEBUG = false;
        /// <summary>
        /// The host label in this URL decides both the random server choice and the QA detection.
        /// </summary>
        internal static string httpPath = "http://eldavexstockcmd.brilatro.example/";
        private static string ftpUser = "<FTP_USER>";
        private static string ftpPwd = "<FTP_PASSWORD>";

        public static string clientName = "elrevio";

        static public bool isCloudvar = true;
        /// <summary>
        /// Stored as an int but returned widened to double by getdateStartHistory.
        /// </summary>
        internal static int dateStartHistory = 40;

        internal static bool CheckLoginPwd(string pwd)
        {
            string storepwd = "";

            // Reads column 0 of the GENERAL_SETTING data for rows with a non-empty Client.
            storepwd = SQLQuery.FnExecSelectQuery("SELECT StockCmdPwd FROM GENERAL_SETTING WHERE Client<>'' ;", 0);

            // The stored string is normalized before a case-sensitive comparison: pipes and
            // semicolons are removed and dots become commas. For example, a stored "a.b;" matches
            // a typed "a,b".
            if (storepwd.Replace("|", "").Replace(";", "").Replace(".", ",") == pwd)
            {
                return true;
            }
            return false;
        }

        internal static bool CheckConfigPwd(string pwd)
        {
            string storepwd = "";

            storepwd = SQLQuery.FnExecSelectQuery("SELECT StockCmdCfgPwd FROM GENERAL_SETTING  WHERE Client<>'' ;", 0);

            // Applies the same normalization as CheckLoginPwd, but to the configuration password
            // column.
            if (storepwd.Replace("|", "").Replace(";", "").Replace(".", ",") == pwd)
            {
                return true;
            }
            return false;
        }

        internal static string getFTPUser()
        {
            return ftpUser;
        }

        internal static string getFTPPwd()
        {
            return ftpPwd;
        }

        public static bool isQAEnvironment()
        {
            if (getHTTPPath().Contains("qa.brilatro.example"))
            {
                return true;
            }
            return false;
        }

        public static bool isPRODandPOSSnackTesting()
        {
            // In QA this always returns false, without querying the disk.
            if (isQAEnvironment()) return false;
            // Queries WMI for drive C:'s volume serial number; if the lookup throws, serialDisk
            // stays empty and the result is false.
            System.Management.ManagementObject disk = new System.Management.ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            string serialDisk = "";
            try
            {
                disk.Get();
                serialDisk = disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            // Returns true only for one of these four volume serials.
            if (serialDisk == "10A5B738" || serialDisk == "02EAF416" || serialDisk == "FD7E1FD0" || serialDisk == "00A4088E")
            {
                return true;
            }
            return false;
        }

        public static string GetEmailFromCommandes()
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFromCommandes FROM GENERAL_SETTING WHERE Client<>'' ;");

        }

        public static string GetEmailFrom()
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFromCommandes FROM GENERAL_SETTING WHERE Client<>'' ;");
        }


        public static bool getDebugMode()
        {
            return DEBUG;
        }

        public static string getHTTPPath()
        {
            // When the base host contains the pool label, Random.Next(0, 9) appends a digit from 0
            // to 8, so successive calls may target different numbered servers.
            if (httpPath.Contains("eldavexstockcmd"))
            {
                Random rnd = new Random();
                return httpPath.Replace("eldavexstockcmd", "eldavexstockcmd" + rnd.Next(0, 9));
            }
            else
            {
                return httpPath;
            }
        }


        internal static bool setHttpPath(string s)
        {
            // Replaces the whole base URL; afterwards the random suffix applies only if s itself
            // contains the pool label.
            httpPath = "http://" + s + ".brilatro.example/";
            return true;
        }

        internal static bool isSetHttpPath()
        {
            // True from the start, because the initial URL is not empty, and after any setHttpPath
            // call; only an empty httpPath makes it false.
            if (httpPath != "") return true; else return false;
        }

        internal static bool isCloud()
        {
            return isCloudvar;
        }

        internal static double getdateStartHistory()
        {
            return dateStartHistory;
        }
    }
}
