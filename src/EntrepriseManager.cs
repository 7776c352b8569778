/*
 * Moves point-of-sale company records between the POS table and Entreprise objects through
 * SQLQuery, limited to rows with ID below 99. A read comes back as one string in which each row
 * ends with ';' and fields are split on '|' in the order of the SELECT column list.
 * GetTableauEntreprisesFromDB fills a 99-slot array. UpdateTableauEntreprisesToDB walks such an
 * array up to its first null slot and writes each company back with one UPDATE keyed by DBID.
 */
using System;
using System.Collections.Generic;

namespace StockCommander
{
    public static class EntrepriseManager
    {
        /// Retourne le nombre d'entreprises dans la BDD
        public static int GetAmountEntreprise()
        {
            //envoi les données au serveur
           return SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM POS WHERE ID<99 ;");
        }

        public static void UpdateTableauEntreprisesToDB(Entreprise[] tabEntr)
        {
            // Queries are sent only while this stays true, that is when isPRODandPOSSnackTesting
            // returns false; otherwise each UPDATE is built and then dropped.
            bool testing = true;
            if(settingMgr.isPRODandPOSSnackTesting())
            {
                testing = false;
            }

            // Stops at the first null slot; the array from GetTableauEntreprisesFromDB has its
            // filled slots first. Only dayLivraison[0] and [1] are written, as JourCmd1 and
            // JourCmd2, and isPOS_StockCmd_Combined is not written back.
            for(int i =0; tabEntr[i]!=null; i++)
            {
                string query = "UPDATE `POS` SET " +
                    "`LongName` = '" + EscapeSql(tabEntr[i].usualName) + "'," +
                    "`officialName` = '" + EscapeSql(tabEntr[i].officialName) + "', " +
                    "`street` = '" + EscapeSql(tabEntr[i].street) + "', " +
                    "`streetNumber` = '" + EscapeSql(tabEntr[i].streetNumber) + "', " +
                    "`Zone` = '" + EscapeSql(tabEntr[i].zone) + "', " +
                    "`postCode` = '" + EscapeSql(tabEntr[i].postCode) + "', " +
                    "`city` = '" + EscapeSql(tabEntr[i].city) + "', " +
                    "`phone` = '" + EscapeSql(tabEntr[i].phone) + "', " +
                    "`fax`='"+ EscapeSql(tabEntr[i].fax) +"', "+
                    "`ONSSNumber` = '" + EscapeSql(tabEntr[i].ONSSNumber) + "', " +
                    "`Adresse` = '" + EscapeSql(tabEntr[i].adresseComplete) + "', " +
                    "`TVA` = '" + EscapeSql(tabEntr[i].TVA) + "', " +
                    "`StockCmdRefCmd` = '" + EscapeSql(tabEntr[i].RefCommande) + "', " +
                    "`StockCmdCodeClient` = '" + EscapeSql(tabEntr[i].StockCmdCodeClient)+ "' ," +
                    "`StockCmdIsCmdSplit` = '" + myBoolParser.Parse( tabEntr[i].StockCmdIsCmdSplit )+ "'    " +
                    ",`JourCmd1`='"+ tabEntr[i].dayLivraison[0] +"'" +
                    "  ,`JourCmd2`='" + tabEntr[i].dayLivraison[1]  + "'" +
                    " WHERE `POS`.`ID` = '" + EscapeSql(tabEntr[i].DBID) + "';";

                //envoi les données au serveur
                if(testing)
                {
                    SQLQuery.FnExecUpdateQuery(query);
                }
            }
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value stays inside its quoted SQL
        /// literal, e.g. l'usine becomes l''usine; null gives an empty string.
        /// </summary>
        static string EscapeSql(string s)
        {
            if (s == null) return "";
            return s.Replace("\\", "\\\\").Replace("'", "''");
        }
        
        public static Entreprise[] GetTableauEntreprisesFromDB()
        {
            // Sized to 99 to match the ID<99 filter; slots after the last returned row stay null.
            Entreprise[] tabEntr = new Entreprise[99];
             
           string outputStr =  SQLQuery.FnExecSelectQuery("SELECT ID, LongName, officialName, street, streetNumber, Zone, postCode, city, phone, fax, ONSSNumber, Adresse, TVA, StockCmdCodeClient, StockCmdRefCmd, StockCmdIsCmdSplit, JourCmd1, JourCmd2, isPOS_StockCmd_Combined FROM POS WHERE ID<99 ; ");
           string ch = ";";
           // Counts the ';' characters to get the row count, so three rows each ending in ';' give
           // toparse = 3.
           int toparse = (outputStr.Length - outputStr.Replace(ch, "").Length) / ch.Length;

           for (int i = 0; i < toparse; i++)
           {
               // Fields are taken by position in the SELECT list: 0 is ID, 1 LongName, 2
               // officialName, and so on up to 18 for isPOS_StockCmd_Combined.
               string usualName = outputStr.Split(';')[i].Split('|')[1];
               string officialName = outputStr.Split(';')[i].Split('|')[2];

               // The two-name constructor presets every delivery day to 7, so an empty JourCmd1 or
               // JourCmd2 below leaves that day undefined.
               tabEntr[i] = new Entreprise(officialName, usualName);
              
               tabEntr[i].DBID = outputStr.Split(';')[i].Split('|')[0];
               tabEntr[i].street = outputStr.Split(';')[i].Split('|')[3];
               tabEntr[i].streetNumber = outputStr.Split(';')[i].Split('|')[4];
               tabEntr[i].zone = outputStr.Split(';')[i].Split('|')[5];
               tabEntr[i].postCode = outputStr.Split(';')[i].Split('|')[6];
               tabEntr[i].city = outputStr.Split(';')[i].Split('|')[7];
               tabEntr[i].phone = outputStr.Split(';')[i].Split('|')[8];
               tabEntr[i].fax = outputStr.Split(';')[i].Split('|')[9];
               tabEntr[i].ONSSNumber = outputStr.Split(';')[i].Split('|')[10];
               tabEntr[i].adresseComplete = outputStr.Split(';')[i].Split('|')[11];
               tabEntr[i].TVA = outputStr.Split(';')[i].Split('|')[12];
               tabEntr[i].StockCmdCodeClient = outputStr.Split(';')[i].Split('|')[13];
               tabEntr[i].RefCommande = outputStr.Split(';')[i].Split('|')[14];
               tabEntr[i].StockCmdIsCmdSplit = myBoolParser.Parse(outputStr.Split(';')[i].Split('|')[15]);
               if (outputStr.Split(';')[i].Split('|')[16] != null && outputStr.Split(';')[i].Split('|')[16] != "")
               {   
                   tabEntr[i].dayLivraison[0] = int.Parse(outputStr.Split(';')[i].Split('|')[16]);
               }
               if (outputStr.Split(';')[i].Split('|')[17] != null && outputStr.Split(';')[i].Split('|')[17] != "")
               {
                   tabEntr[i].dayLivraison[1] = int.Parse(outputStr.Split(';')[i].Split('|')[17]);
               }
               // This field is parsed without an emptiness check, so an empty or non-numeric value
               // throws FormatException and the whole load fails.
               tabEntr[i].isPOS_StockCmd_Combined = int.Parse(outputStr.Split(';')[i].Split('|')[18]);
            }


                return tabEntr;
           
        }

        /// <summary>
        /// Returns one ID:LongName:officialName string per POS row below 99, in ID order, e.g.
        /// 3:Gare:SA Gare.
        /// </summary>
        internal static List<string> GetListPOSCloud()
        {
           List<string> l = new List<string>();
            string outputStr = SQLQuery.FnExecSelectQuery("SELECT ID, LongName, officialName FROM POS WHERE ID < '99' ORDER BY ID ; ");
            string ch = ";";
            int toparse = (outputStr.Length - outputStr.Replace(ch, "").Length) / ch.Length;

            for (int i = 0; i < toparse; i++)
            {
                string str = outputStr.Split(';')[i].Split('|')[0] +":"+ outputStr.Split(';')[i].Split('|')[1] +":"+ outputStr.Split(';')[i].Split('|')[2];
                l.Add(str);
            }
            return l;
        }
    }
}
