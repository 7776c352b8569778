/*
 * Builds and sends mail over SMTP and records sent mail in the EMAIL_HISTORY table. An email
 * instance holds one sending configuration, which emailMgr's loaders fill from one of two database
 * tables, keeping the last row returned. The SendEmail overloads take such an instance, or load
 * one when given null, and attach any PDF or CSV files that exist. When isPRODandPOSSnackTesting
 * or isQAEnvironment returns true, all recipients are replaced by one fixed address and nothing is
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net;
using System.IO;

namespace StockCommander
{
    /// <summary>
    /// Holds one sending configuration: server, port, SSL flag, login, and the sender address with
    /// up to four display names.
    /// </summary>
    public class email
    {
        //addresse mail pour envoyé un courrier
        internal string From;
        internal string From1;
        internal string From2;
        internal string From3;
        internal string AddressEmail;
        internal string USER;
        internal string PWD;
        internal string ServerReceive;
        internal string ServerSend;
        internal string Port;
        internal bool SSL;
        public string ID { get; set; }
        public int indexmail { get; set; }

        public email() { 
           
        }

        /// <summary>
        /// indexmail 1, 2 or 3 selects From1, From2 or From3. Zero or any other value falls back to
        /// From, so a new instance uses From.
        /// </summary>
        internal string GetFrom()
        {
            switch (indexmail)
            {
                case (1):
                    return From1;
                case (2):
                    return From2;
                case (3):
                    return From3;
                default:
                    return From;
            }
        }
    }

    public static class emailMgr
    {

        //addresse mail pour envoyé un courrier
        internal static string From;
        internal static string From1;
        internal static string From2;
        internal static string From3; 
        internal static string AddressEmail;
        internal static string USER;
        internal static string PWD;
        internal static string ServerReceive;
        internal static string ServerSend;
        internal static string Port;
        internal static bool SSL;

        /// <summary>
        /// Reads the configuration rows marked Active='1'. Each row overwrites the same instance,
        /// so with several active rows the last one wins.
        /// </summary>
        public static email GetEmailInstanceAndConfigFromCloudDALDENIA()
        {
            email m = new email();

            //obtient la configuration email
            string action = SQLQuery.FnExecSelectQuery("SELECT ID, adresseEmail , FromName, emailUser, emailPassword, ServerReceive, ServerSend, emailPort, emailSSL, AdresseSecretariatSocial, addressManagerPersonnel FROM BRIREDEX_Config_Email_DALDENIA WHERE Active='1' ;");
            //parse les données
            if (action == "")
            {
                // With no row the instance comes back with null fields, and a SendEmail given it
                // fails inside its try and returns the Email non envoyé text.
                return m;
            }

            string ch = ";";
            int toparse = (action.Length - action.Replace(ch, "").Length) / ch.Length;

            for (int i = 0; i < toparse; i++)
            {
                m.ID = action.Split(';')[i].Split('|')[0];
                m.AddressEmail = action.Split(';')[i].Split('|')[1];
                m.From = action.Split(';')[i].Split('|')[2];
                m.USER = action.Split(';')[i].Split('|')[3];
                m.PWD = action.Split(';')[i].Split('|')[4];
                m.ServerReceive = action.Split(';')[i].Split('|')[5];
                m.ServerSend = action.Split(';')[i].Split('|')[6];
                m.Port = action.Split(';')[i].Split('|')[7];
                m.SSL = myBoolParser.Parse(action.Split(';')[i].Split('|')[8]);

                // All three alternative display names repeat FromName, so GetFrom gives the same
                // name whatever indexmail is.
                m.From1 = action.Split(';')[i].Split('|')[2];
                m.From2 = action.Split(';')[i].Split('|')[2];
                m.From3 = action.Split(';')[i].Split('|')[2];

            }
            // This is set after the loop, so this loader never uses the emailPort column.
            m.Port = "587";
            return m;
        }
        /// <summary>
        /// Reads the second configuration table with no Active filter, and the last row wins as
        /// above. From comes from emailFromCommandes (field 10) rather than FromName, and From1 to
        /// From3 from the three numbered columns after it. The emailPort value is kept.
        /// </summary>
        public static email GetEmailInstanceAndConfigFromCloud()
        {
            email m = new email();

            //obtient la configuration email
            string action = SQLQuery.FnExecSelectQuery("SELECT ID, adresseEmail , FromName, emailUser, emailPassword, ServerReceive, ServerSend, emailPort, emailSSL, AdresseSecretariatSocial, emailFromCommandes, emailFromCommandes_1, emailFromCommandes_2, emailFromCommandes_3 FROM BRIREDEX_Config_Email ;");
            //parse les données
            if (action == "")
            {
                return m;
            }

            string ch = ";";
            int toparse = (action.Length - action.Replace(ch, "").Length) / ch.Length;

            for (int i = 0; i < toparse; i++)
            {
                m.ID = action.Split(';')[i].Split('|')[0];
                m.AddressEmail = action.Split(';')[i].Split('|')[1];
                m.From = action.Split(';')[i].Split('|')[10];
                m.USER = action.Split(';')[i].Split('|')[3];
                m.PWD = action.Split(';')[i].Split('|')[4];
                m.ServerReceive = action.Split(';')[i].Split('|')[5];
                m.ServerSend = action.Split(';')[i].Split('|')[6];
                m.Port = action.Split(';')[i].Split('|')[7];
                m.SSL = myBoolParser.Parse(action.Split(';')[i].Split('|')[8]);

                m.From1 =  action.Split(';')[i].Split('|')[11];
                m.From2 = action.Split(';')[i].Split('|')[12];
                m.From3 = action.Split(';')[i].Split('|')[13];

            }
            return m;
        }
        //obtient l'adresse email du POS
        static string GetFromName(int POS)
        {
            return generalSettings.GetEmailAddressForPOSID(POS);
        }

        /// <summary>
        /// Builds a credential from the POS address given by generalSettings and the password from
        /// GetEmailPassword.
        /// </summary>
        static NetworkCredential GetCredentials(int POS)
        {
            string PWD = "";
            string USER = generalSettings.GetEmailAddressForPOSID(POS);
            PWD = generalSettings.GetEmailPassword();

            return new NetworkCredential(USER, PWD);
        }

        /// <summary>
        /// envoi un email à myreceiver avec un motif subject contenant body, et copie à POS et à myself
        /// </summary>
        public static string SendEmail(string ToAddressMail, string Subject, string Body, int POS, string carbonCopyContainer, string PDFPath, string addressEmailPOS, email MyEmail, string ToAddressMail2)
        {
            // Forwards to the single-CSV overload with an empty csvPath, so only the PDF can be
            // attached.
            return SendEmail(ToAddressMail, Subject, Body, POS, carbonCopyContainer, PDFPath, addressEmailPOS, "", MyEmail, ToAddressMail2);
        }
        /// <summary>
        /// Sends to ToAddressMail, plus ToAddressMail2 unless it is empty, with copies to the
        /// sender and to carbonCopyContainer. It returns text instead of throwing. The text starts
        /// with Email envoyé on success, or with Email non envoyé followed by the exception on any
        /// failure.
        /// </summary>
        public static string SendEmail(string ToAddressMail, string Subject, string Body, int POS, string carbonCopyContainer, string PDFPath, string addressEmailPOS, string csvPath, email MyEmail, string ToAddressMail2)
        {
            // A null configuration falls back to the DALDENIA configuration; the static From and
            // AddressEmail are then overwritten on every send.
            if (MyEmail == null) MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloudDALDENIA();
            From = MyEmail.From;
            AddressEmail = MyEmail.AddressEmail;
            MailMessage mail = new MailMessage();

            try
            {
                //mail pour obtenir les accusées de reception
                mail.From = new MailAddress(AddressEmail, From);

                // MailAddress throws FormatException on a malformed address, and the catch below
                // turns that into the failure text.
                mail.To.Add(new MailAddress(ToAddressMail));

                if (ToAddressMail2 != "")
                {
                    mail.To.Add(new MailAddress(ToAddressMail2));
                }

                //en cc vers nous
                mail.CC.Add(new MailAddress(AddressEmail, From));
                // carbonCopyContainer is used as both the address and the display name, so it must
                // hold a full address.
                mail.CC.Add(new MailAddress(carbonCopyContainer, carbonCopyContainer));

                //obtient les notifications et les renvoi
                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                // Asks the receiving client for a read receipt sent to the sender address, on top
                // of the SMTP delivery notifications requested above.
                mail.Headers.Add("Disposition-Notification-To", AddressEmail);
                mail.Subject = Subject;
                mail.Body = Body;
                //ajoute le fichier PDF en attachement
                if (PDFPath != "" && new System.IO.FileInfo(PDFPath).Exists)
                    mail.Attachments.Add(new Attachment(PDFPath));

                //ajoute le fichier CSV en attachement
                if (csvPath != "" && new System.IO.FileInfo(csvPath).Exists)
                    mail.Attachments.Add(new Attachment(csvPath));

                // The port is parsed here, so a missing or non-numeric port fails the send through
                // the catch.
                SmtpClient smtp = new SmtpClient(MyEmail.ServerSend, int.Parse(MyEmail.Port));
                smtp.EnableSsl = MyEmail.SSL;
                smtp.Credentials = new NetworkCredential(MyEmail.USER, MyEmail.PWD);

                // Real delivery happens only when neither testing setting is active. A Bcc then
                // goes to the address from settingMgr.GetEmailFromCommandes, and the mail is
                // logged to EMAIL_HISTORY once Send returns without error.
                if (!settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
                {
                    mail.Bcc.Add(settingMgr.GetEmailFromCommandes());  //pour logguer toutes les commandes

                    smtp.Send(mail);
                    LogMailToDB(mail.To.ToString(), mail.Subject, mail.Body);
                }
                else
                {
                    //envoi l'email au serveur smtp
                    mail.To.Clear();
                    mail.CC.Clear();
                    mail.Bcc.Clear();
                    // Every original recipient, copy and blind copy is dropped, and the message
                    // goes to one fixed address instead. This path writes no EMAIL_HISTORY row.
                    mail.To.Add("info@orders.example");
                    smtp.Send(mail);

                }

                // In the testing path mail.To now holds only that fixed address, so the returned
                // text names it rather than the intended recipient.
                return "Email envoyé:" + mail.To.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur durant l'envoi d'email:\r\n" + ex);
                // The catch reads the same MailMessage, so the text lists whatever recipients had
                // been added before the failure.
                return "Email non envoyé:" + mail.To.ToString() + ": " + ex;
            }
            finally
            {
                // Releases the attached files before the message, so the PDF and CSV can be moved
                // or deleted after the call, whether the send succeeded or failed.
                mail.Attachments.Dispose(); // ferme les fichiers joints
                mail.Dispose();
            }
        }
        /// <summary>
        /// Same flow as the overload above, with three differences. The display name comes from
        /// MyEmail.GetFrom(), so indexmail chooses it. There is no second To address. Every
        /// existing file in _list_csvPath is attached, and a null list fails through the catch.
        /// </summary>
        public static string SendEmail(string ToAddressMail, string Subject, string Body, int POS, string carbonCopyContainer, string PDFPath, string addressEmailPOS, List<string> _list_csvPath, email MyEmail)
        {
            if (MyEmail == null) MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloudDALDENIA();
            From = MyEmail.GetFrom();
            AddressEmail = MyEmail.AddressEmail;
            MailMessage mail = new MailMessage();

            try
            {
                //mail pour obtenir les accusées de reception
                mail.From = new MailAddress(AddressEmail, From);

                mail.To.Add(new MailAddress(ToAddressMail));

                //en cc vers nous
                mail.CC.Add(new MailAddress(AddressEmail, From));
                mail.CC.Add(new MailAddress(carbonCopyContainer, carbonCopyContainer));

                //obtient les notifications et les renvoi
                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                mail.Headers.Add("Disposition-Notification-To", AddressEmail);
                mail.Subject = Subject;
                mail.Body = Body;
                //ajoute le fichier PDF en attachement
                if (PDFPath != "" && new System.IO.FileInfo(PDFPath).Exists)
                    mail.Attachments.Add(new Attachment(PDFPath));

                //ajoute le fichier CSV en attachement
                foreach (string csvPath in _list_csvPath)
                {
                    // Empty paths and missing files are skipped silently, so the mail can go out
                    // with fewer attachments than listed.
                    if (csvPath != "" && new System.IO.FileInfo(csvPath).Exists)
                        mail.Attachments.Add(new Attachment(csvPath));
                }

                SmtpClient smtp = new SmtpClient(MyEmail.ServerSend, int.Parse(MyEmail.Port));
                smtp.EnableSsl = MyEmail.SSL;
                smtp.Credentials = new NetworkCredential(MyEmail.USER, MyEmail.PWD);

                if (!settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
                {
                    mail.Bcc.Add(settingMgr.GetEmailFromCommandes());  //pour logguer toutes les commandes

                    smtp.Send(mail);
                    LogMailToDB(mail.To.ToString(), mail.Subject, mail.Body);
                }
                else
                {
                    //envoi l'email au serveur smtp
                    mail.To.Clear();
                    mail.CC.Clear();
                    mail.Bcc.Clear();
                    mail.To.Add("info@orders.example");
                    smtp.Send(mail);

                }

                return "Email envoyé:" + mail.To.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur durant l'envoi d'email:\r\n" + ex);
                return "Email non envoyé:" + mail.To.ToString() + ": " + ex;
            }
            finally
            {
                mail.Attachments.Dispose(); // ferme les fichiers joints
                mail.Dispose();
            }
        }

        /// <summary>
        /// Inserts one EMAIL_HISTORY row with a fixed sender label, the escaped recipient, subject
        /// and body, and the local time formatted as yyyy-MM-dd HH:mm:ss. ID is sent as NULL.
        /// </summary>
        public static bool LogMailToDB(string dest, string subject, string message)
        {
            DateTime d = DateTime.Now;
            return SQLQuery.FnExecInsertQuery("INSERT INTO `EMAIL_HISTORY` (`ID`, `SENDER`, `DEST`, `SUBJECT`, `CONTENT`, `DATE_MAIL`) VALUES (NULL, 'mail-stockCommander', '" + EscapeSql(dest) + "', '" + EscapeSql(subject) + "', '" + EscapeSql(message) + "', '" + d.ToString("yyyy-MM-dd HH:mm:ss") + "'); "); //true = ok
        }

        /// <summary>
        /// Doubles backslashes and single quotes so quoted values stay inside their SQL literal;
        /// null becomes an empty string.
        /// </summary>
        static string EscapeSql(string s)
        {
            if (s == null) return "";
            return s.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
