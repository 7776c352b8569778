/*
 * Loads, looks up and saves suppliers in the StockCmd_Fournisseurs table through SQLQuery.
 * GetFournisseurTableauFromDB returns an array of generalSettings.nbrFourn suppliers with every
 * slot filled; empty placeholders carrying DBID -1 follow the rows read. The lookup methods scan
 * that array linearly, matching either the database ID or the IDStockCommander string.
 * SendFournisseurToDB writes the array back by inserting new rows and then updating every named
 * supplier by IDStockCommander.
 */
using System;
using System.Management.Instrumentation;

namespace StockCommander
{
    public static class FournisseurManager
    {
        public static  fournisseur[] GetFournisseurTableauFromDB()
        {
            // The array has 50 fixed slots, as many as the configuration shows; rows past the
            // 50th are not read.
            fournisseur[] listFourn = new fournisseur[generalSettings.nbrFourn];
                        
            //envoi les données au serveur
            string outputStr = SQLQuery.FnExecSelectQuery("SELECT ID,NomFournisseur,Telephone,Fax,Active,email,CodeBarre,emailAddress2,emailAddress3,sendMailPromo, IDStockCommander FROM StockCmd_Fournisseurs   ;");
            string ch = ";";
            // One row per ';' in the result; fields inside a row are split on '|' in SELECT order.
            int toparse = (outputStr.Length - outputStr.Replace(ch, "").Length) / ch.Length;

            for (int i = 0; i < toparse && i < listFourn.Length; i++)
            {
                listFourn[i] = new fournisseur();

                listFourn[i].DBID = int.Parse(outputStr.Split(';')[i].Split('|')[0]);
                listFourn[i].Name = outputStr.Split(';')[i].Split('|')[1];
                listFourn[i].Phone = outputStr.Split(';')[i].Split('|')[2];
                listFourn[i].Fax = outputStr.Split(';')[i].Split('|')[3];
                listFourn[i].active = myBoolParser.Parse(outputStr.Split(';')[i].Split('|')[4]); 
                listFourn[i].emailAddress = outputStr.Split(';')[i].Split('|')[5];
                listFourn[i].codeBarre = outputStr.Split(';')[i].Split('|')[6];
                listFourn[i].emailAddress2 = outputStr.Split(';')[i].Split('|')[7];
                listFourn[i].emailAddress3 = outputStr.Split(';')[i].Split('|')[8];
                listFourn[i].sendMailPromo = myBoolParser.Parse( outputStr.Split(';')[i].Split('|')[9]);
                // An empty IDStockCommander column makes the supplier derive an ID from its name,
                // so such a row still gets a lookup key.
                listFourn[i].SetIDStockCommander(outputStr.Split(';')[i].Split('|')[10]);

            }

            ///initialisation des tableaux jusqu'à 50
            for (int i = toparse; i < generalSettings.nbrFourn; i++)
            {
                // Placeholders keep an empty Name, so SendFournisseurToDB skips them until a name
                // is entered. When there are at least as many rows as slots, this loop does not
                // run.
                listFourn[i] = new fournisseur();
                listFourn[i].DBID = -1; // pas encore dans la base
            }
            return listFourn;
           
           
        }

        /// <summary>
        /// Returns the first slot whose DBID matches, or -1. The scan also stops at a null slot.
        /// Searching for -1 finds the first placeholder.
        /// </summary>
        public static int GetIndexForDBID(fournisseur[] fourn, int DBID)
        {
            for (int i = 0; i < fourn.Length && fourn[i] != null; i++)
            {
                if (fourn[i].DBID == DBID)
                { 
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Compares through GetIDStockCommander, so a named supplier with no ID yet gets one
        /// derived and stored during the search. Placeholders give an empty string and so match an
        /// empty longDBID.
        /// </summary>
        public static int GetIndexForLongDBID(fournisseur[] fourn, string longDBID)
        {
             for (int i = 0; i < fourn.Length && fourn[i] != null; i++)
            {
                if (fourn[i].GetIDStockCommander() == longDBID)
                { 
                    return i;
                }
            }
            return -1;
        }

        public static string GetDBIDForFournisseurLongID(string longID)
        {
            // Same escaping as EscapeSql, done inline; null becomes an empty string.
            string safeLongID = longID == null ? "" : longID.Replace("\\", "\\\\").Replace("'", "''");
            return SQLQuery.FnExecSelectIDQuery("SELECT ID FROM StockCmd_Fournisseurs WHERE IDStockCommander='" + safeLongID + "' ;");
        }

        public static string GetFournNameForLongID(fournisseur[] fourn, string longID)
        {
            // An unknown ID returns the ID itself as the name.
            for (int i = 0; i < fourn.Length && fourn[i] != null; i++)
            {
                // As in GetIndexForLongDBID, the comparison can assign a derived ID to a supplier
                // that has none.
                if (fourn[i].GetIDStockCommander() == longID)
                {
                    return fourn[i].Name; 
                }
            }
            return longID; 
        }

        public static bool SendFournisseurToDB(fournisseur[] fourn, int NbrFourn)
        {
            // Under that testing setting nothing is written, and true is returned as if the save
            // had succeeded.
            if (settingMgr.isPRODandPOSSnackTesting())
                return true;
            int indexDecalage = 0;
            // Placeholders with DBID -1 add nothing, so with stored DBIDs 0 to 4 indexDecalage is
            // 5.
            for (int i = 0; i < fourn.Length && fourn[i] != null; i++)
                indexDecalage = Math.Max(indexDecalage, fourn[i].DBID + 1);
            //envoi les données au serveur
            string query = "INSERT IGNORE INTO `StockCmd_Fournisseurs` (`ID`, `NomFournisseur`, `Telephone`, `Fax`, `email`,`emailAddress2`,`emailAddress3`,`sendMailPromo`, `IDStockCommander`   ) VALUES ";
            // A supplier read from the base keeps its ID, a new one (DBID -1) gets one above all
            // of them; INSERT IGNORE skips rows whose key already exists, and the updates below
            // then refresh those rows by IDStockCommander.
            for (int i = 0; i < NbrFourn && fourn[i] != null; i++)
            {
                // Blank names are skipped. With indexDecalage 5, a new supplier in slot 7 gets ID
                // 12; distinct slots give distinct IDs within one call.
                if (fourn[i].Name.Trim() != "")
                    query += " ( " + (fourn[i].DBID >= 0 ? fourn[i].DBID : i + indexDecalage) + ", '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Name) + "' , '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Phone) + "', '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Fax) + "' , '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress) + "', '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress2) + "', '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress3) + "' , '" + myBoolParser.Parse(fourn[i].sendMailPromo) + "' , '" + EscapeSql(fourn[i].GetIDStockCommander()) + "' ),";
            }
            //envoi les données au serveur
            if (query.EndsWith(","))
                SQLQuery.FnExecInsertQuery(query.TrimEnd(',') + ";");

            // The INSERT above is sent only when at least one row was appended, since otherwise
            // its text ends with VALUES. The string is then reused for the UPDATE batch.
            query = "";
            for (int i = 0; i < NbrFourn && fourn[i] != null; i++)
            {
                // Every named supplier gets an UPDATE, including any just inserted. Active is set
                // only here, because the INSERT column list has no Active column. All the
                // statements go out together in one FnExecMultiUpdateQuery call.
                if (fourn[i].Name.Trim() != "")
                    query += "UPDATE  `StockCmd_Fournisseurs` SET  `NomFournisseur` = '" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Name) + "' , `Telephone`='" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Phone) + "', `Fax`='" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].Fax) + "', `email` ='" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress) + "' , `emailAddress2` ='" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress2) + "'  , `emailAddress3` ='" + TransformToSQLCompatible.RemoveWrongChar(fourn[i].emailAddress3) + "'   , `sendMailPromo` ='" + myBoolParser.Parse(fourn[i].sendMailPromo) + "'    , `Active` ='" + myBoolParser.Parse(fourn[i].active) + "'    WHERE `StockCmd_Fournisseurs`.`IDStockCommander` = '" + EscapeSql(fourn[i].GetIDStockCommander()) + "'    ; ";
            }
            if (query != "")
                SQLQuery.FnExecMultiUpdateQuery(query);

            // Returns true whatever the SQL calls reported.
            return true;
        }

        /// <summary>
        /// Doubles backslashes and single quotes inside the quoted value; null becomes an empty
        /// string.
        /// </summary>
        static string EscapeSql(string s)
        {
            if (s == null) return "";
            return s.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
