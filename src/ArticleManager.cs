/*
 * Reads and writes article rows of the Article_cmd table and their Article_cmd_Archive history for
 * one point of sale (IDMainPos), building SQL text by string concatenation and sending it through
 * SQLQuery. Select replies come back as one string, with rows ending in ';' and fields separated
 * by '|', and each reader counts the ';' characters to get the row count before splitting.
 * GetTableauActiveArticlesForPOS fills a null-terminated article array through EnrichArticle and
 * then SetHistoryForTabArticles, and the Send and Update methods walk such arrays back into the
 * table. Several writers replace the point of sale with 99 depending on settingMgr flags. Decimals
 * are converted between ',' and '.' on every read and write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace StockCommander
{

    public static class ArticleManager
    {
        /// <summary>
        /// Renumbers Ordre as 0, 1, 2 and so on for the active articles of posID, keeping their
        /// existing Ordre sequence, and writes the UPDATEs in batches.
        /// </summary>
        internal static void FnClearOrderPOS(int posID)
        {
            string tArticles = SQLQuery.FnExecSelectQuery("SELECT ID FROM Article_cmd WHERE Article_cmd.Active='1' AND IDMainPOS='" + posID + "' ORDER BY Ordre ;");
            //SPLIT
            String delimiter = ";";
            // The row count is the number of ';' characters in the reply, so "12;15;" gives 2. An
            // empty reply gives 0, and then nothing is sent.
            int intArtFound = (tArticles.Length - tArticles.Replace(delimiter, "").Length) / delimiter.Length;
            //UPDATE ORDER VALUE
            String sendQueryUpdate = "";
            int paquet = 0;
            for (int i = 0; i < intArtFound; i++)
            {
                string article_ID;
                // The whole reply is split again on every pass; column 0 is the row's ID.
                article_ID = tArticles.Split(';')[i].Split('|')[0];

                //update order
                sendQueryUpdate = sendQueryUpdate + "UPDATE  `Article_cmd` SET `Ordre` ='" + i + "' WHERE `Article_cmd`.`ID` = '" + article_ID + "'  ; ";
                paquet++;
                // Flushes every 50 statements, so one multi-query never carries more than that.
                // For example, 120 articles are sent as 50, then 50, then 20 by the final send
                // below.
                if (paquet >= 50)
                {
                    SQLQuery.FnExecMultiUpdateQuery(sendQueryUpdate);
                    sendQueryUpdate = "";
                    paquet = 0;
                }
            }
            // Sends the remainder left after the last full batch.
            if (sendQueryUpdate != "") SQLQuery.FnExecMultiUpdateQuery(sendQueryUpdate);
        }

        /// <summary>
        /// Returns the active articles of a point of sale in Ordre order, with their history filled
        /// in.
        /// </summary>
        internal static article[] GetTableauActiveArticlesForPOS(int IDMainPOS) {
            // The array has 999 slots. Slots after the last returned row stay null, and the
            // history loop and the Send methods stop at the first null.
            article[] art = new article[999];

            string sqlSource ;
            sqlSource = "SELECT ID, IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis, Active, DLC, IDFournisseur, Reference, CurrentStock, CurrentOrder, ManualCommand, PreviousStock, PreviousCmd, CodeBarre, PrixAchat, Colisage, QTEBooked, QTEBookedDelta, IDStockCmdFourniseur, Proportion, Som1, Som2, CmdPromo, isExtraFresh, PLU FROM Article_cmd WHERE Article_cmd.Active='1' AND IDMainPOS='" + IDMainPOS + "' ORDER BY ORDRE ;";
            string SQLReplyListArticles = SQLQuery.FnExecSelectQuery(sqlSource);

            // SPLIT
            String delimiter = ";";
            int intArtFound = (SQLReplyListArticles.Length - SQLReplyListArticles.Replace(delimiter, "").Length) / delimiter.Length;
            for (int i = 0; i < intArtFound; i++)
            {
                string SQLArticleID = SQLReplyListArticles.Split(';')[i].Split('|')[0];
                // The constructor receives column 0 (ID), and EnrichArticle then fills the other
                // columns from the same row, so their positions must match this SELECT list.
                art[i] = new article(SQLArticleID);
                art[i] = EnrichArticle(art[i], SQLReplyListArticles.Split(';')[i]);
            }

            // Must run after the array is filled, because it matches archive rows to articles
            // through DBID.
            art = SetHistoryForTabArticles(art, IDMainPOS);

            return art;
        }

        /// <summary>
        /// Fills up to five history slots per article from archive rows newer than the configured
        /// number of days, newest first.
        /// </summary>
        public static article[] SetHistoryForTabArticles(article [] a, int IDMainPOS )
        {
            DateTime d = DateTime.Now;
            // The start date is today minus settingMgr.getdateStartHistory() days; with 35, only
            // archive rows stamped within the last 35 days are read.
            d=d.AddDays(-settingMgr.getdateStartHistory());

            // Ordering by Ordre and then TimeStamp DESC gives each article's newest rows first, so
            // the first five met for an article are its five most recent.
            string SQLReplyListHistory = SQLQuery.FnExecSelectQuery("SELECT Article_cmd_Archive.TimeStamp, Article_cmd_Archive.Stock, Article_cmd_Archive.OrderCommand, Article_cmd_Archive.IDArticle FROM `Article_cmd_Archive`, Article_cmd WHERE Article_cmd.ID=Article_cmd_Archive.IDArticle AND Article_cmd.Active='1' AND Article_cmd_Archive.IDMainPOS='" + IDMainPOS + "' and TimeStamp>='" + d.ToString("yyyy-MM-dd") + "'  ORDER BY Article_cmd.Ordre, TimeStamp DESC  ; ");

            // SPLIT
            String delimiter = ";";
            int intResultQuery = (SQLReplyListHistory.Length - SQLReplyListHistory.Replace(delimiter, "").Length) / delimiter.Length;
            for (int i = 0; i < intResultQuery; i++) {
                // Column 3 is the archive IDArticle, which holds Article_cmd.ID and is compared
                // with the article's DBID.
                string idArt = SQLReplyListHistory.Split(';')[i].Split('|')[3];
                bool trouve = false;

                // on recherche du aticle sur toute la lite
                for (int j = 0; j < a.Length && a[j] != null && !trouve ; j++) {
                    if (idArt == a[j].DBID) {
                        trouve = true;

                        // Rows past the fifth for an article are ignored. Slot k of Cmd and Stock
                        // gets the (k+1)th newest row.
                        if (a[j].cntHistory < 5) {
                            // QTE
                            float qte = float.Parse(SQLReplyListHistory.Split(';')[i].Split('|')[1].Replace('.', ','));
                            // Cmd
                            float cmd = float.Parse(SQLReplyListHistory.Split(';')[i].Split('|')[2].Replace('.', ','));

                            // on met l'historique dans l'article
                            a[j].Cmd[(a[j].cntHistory )] = cmd;
                            a[j].Stock[(a[j].cntHistory)] = qte;

                            // cntHistory is both the next free slot and the cap checked above. It
                            // is not reset here, so it continues from whatever value the article
                            // already carries.
                            a[j].cntHistory++;

                        }
                    }
                }
            }

            return a;
        }

        /// <summary>
        /// Loads the four newest archive rows of one article, matched on DBID, into Cmd and Stock
        /// slots 1 to 4, leaving slot 0 as it was.
        /// </summary>
        public static article GetListHistoryForArticle(article a) {

            string SQLReplyListHistory = SQLQuery.FnExecSelectQuery("SELECT TimeStamp, Stock, OrderCommand FROM `Article_cmd_Archive` WHERE IDArticle = '" + a.DBID + "' ORDER BY TimeStamp DESC LIMIT 4 ; ");

            //SPLIT
            String delimiter = ";";
            // At most 4 rows come back (LIMIT 4); with 2 archive rows, only slots 1 and 2 change.
            int tabLength = (SQLReplyListHistory.Length - SQLReplyListHistory.Replace(delimiter, "").Length) / delimiter.Length;
            for (int j = 0; j < tabLength; j++)
            {
                DateTime qteDate = TranslateDate.TranslateStringToDateTime(SQLReplyListHistory.Split(';')[j].Split('|')[0]);
                float qte = float.Parse(SQLReplyListHistory.Split(';')[j].Split('|')[1].Replace('.', ','));
                float cmd = float.Parse(SQLReplyListHistory.Split(';')[j].Split('|')[2].Replace('.', ','));
                
                // Offset by one: the newest row goes to slot 1 and the fourth newest to slot 4.
                a.Cmd[(j+1)] = cmd;
                a.Stock[(j + 1)] = qte;
            }
            return a;
        }

        /// <summary>
        /// Returns a new, empty list on every call without running a query.
        /// </summary>
        public static List<ArticleQTEDate> GetListHistoryCmdForArticle(article a){

            List<ArticleQTEDate> l = new List<ArticleQTEDate>();
            return l;
        }

        /// <summary>
        /// Like the method above, returns a new, empty list and runs no query.
        /// </summary>
        public static List<ArticleQTEDate> GetListHistoryStockForArticle(article a)
        {
            List<ArticleQTEDate> l = new List<ArticleQTEDate>();
            return l;
        }

        /// <summary>
        /// Copies columns 1 to 27 of one '|'-separated row into the article; column 0 was already
        /// passed to the constructor.
        /// </summary>
        private static article EnrichArticle(article a, string s)
        {
            a.ID = double.Parse(s.Split('|')[1]);
            a.IDMainPOS = int.Parse(s.Split('|')[2]);
            a.Name = s.Split('|')[3];
            a.ordre = int.Parse(s.Split('|')[4]);
            // Decimals arrive with '.', which is turned into ',' before float.Parse, so parsing
            // depends on a culture that reads ',' as the decimal separator.
            a.StockMin = float.Parse(s.Split('|')[5].Replace('.', ','));
            a.Arrondis = float.Parse(s.Split('|')[6].Replace('.', ','));
            a.active = int.Parse(s.Split('|')[7]);
            a.DLC = int.Parse(s.Split('|')[8]);
            a.Fournisseur = int.Parse(s.Split('|')[9]);
            a.Ref = s.Split('|')[10];
            a.SetCurrentStock(float.Parse(s.Split('|')[11].Replace('.', ',')));
            a.SetCurrentOrder(float.Parse(s.Split('|')[12].Replace('.', ',')));
            // Columns 13 to 16 (ManualCommand, PreviousStock, PreviousCmd, CodeBarre) are selected
            // but not copied.
            a.PrixAchat = double.Parse(s.Split('|')[17].Replace('.', ','));
            a.colisage = int.Parse(s.Split('|')[18]);
            a.QTEBooked = float.Parse(s.Split('|')[19].Replace('.', ','));
            a.QTEBookedDelta = float.Parse(s.Split('|')[20].Replace('.', ','));
            a.IDStockCmdFourniseur = s.Split('|')[21];

            a.Proportion = int.Parse(s.Split('|')[22]);
            a.Som1 = int.Parse(s.Split('|')[23]);
            a.Som2 = int.Parse(s.Split('|')[24]);

            a.CmdPromo = float.Parse(s.Split('|')[25].Replace('.', ','));
            a.isExtraFresh = myBoolParser.Parse(s.Split('|')[26]);
            a.PLU = s.Split('|')[27];
            return a;
        }

        /// <summary>
        /// Returns the highest IDArticle for the point of sale, raised to 1000000 or more, or -1
        /// when the reply reports an error.
        /// </summary>
        internal static double GetHighestStockCmdArticleID(int IDMainPOS)
        {
            string highestID = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Article_cmd.IDArticle FROM Article_cmd WHERE IDMainPos='" + IDMainPOS + "' ORDER BY Article_cmd.IDArticle DESC LIMIT 1  ;");
            double id = 0;
            // Error detection is by text: any reply containing "error" or "erreur", in any letter
            // case, yields -1. Callers check for -1 before adding 1.
            if (highestID.ToLower().Contains("error") || highestID.ToLower().Contains("erreur")) return -1;
            // No rows gives 1000000, so the first ID a caller derives from it is 1000001.
            if (highestID == "") id = 1000000;
            else id = double.Parse(highestID);
            // Example: a highest ID of 42 becomes 1000042, while 1000005 is returned unchanged.
            if (id < 1000000) id = id + 1000000;
            return id;
        }
        /// <summary>
        /// Returns the raw reply: for each IDArticle, the summed stock and order of that day's
        /// HISTORY_article_cmd rows marked ValidBureau='1', in Ordre order.
        /// </summary>
        internal static string GetDailyStockForPOS(DateTime date, int IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.IDArticle, SUM(HISTORY_article_cmd.NombreStock), SUM(HISTORY_article_cmd.NombreACommander) FROM Article_cmd, HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd=Article_cmd.ID AND HISTORY_article_cmd.DateCreation='" + date.ToString("yyyy-MM-dd") + "' AND HISTORY_article_cmd.IDMainPos='" + IDMainPOS + "' AND HISTORY_article_cmd.ValidBureau='1' GROUP BY Article_cmd.IDArticle ORDER BY Article_cmd.Ordre ;");
        }

        /// <summary>
        /// Same as the DateTime overload, but takes the date text as given (escaped) and adds a
        /// fourth column holding the summed promo order.
        /// </summary>
        internal static string GetDailyStockForPOS(string date, int IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT Article_cmd.IDArticle, SUM(HISTORY_article_cmd.NombreStock), SUM(HISTORY_article_cmd.NombreACommander), SUM(HISTORY_article_cmd.NombreACommanderPromo) FROM Article_cmd, HISTORY_article_cmd WHERE HISTORY_article_cmd.IDArticleCmd=Article_cmd.ID AND HISTORY_article_cmd.DateCreation='" + EscapeSQLValue(date) + "' AND HISTORY_article_cmd.IDMainPos='" + IDMainPOS + "' AND HISTORY_article_cmd.ValidBureau='1' GROUP BY Article_cmd.IDArticle ORDER BY Article_cmd.Ordre ;");
        }

        /// <summary>
        /// Returns the distinct DateCreation values that have validated history for the point of
        /// sale, newest first.
        /// </summary>
        internal static string GetListDaysWithStockForPOS(int IDMainPOS)
        {
            return SQLQuery.FnExecSelectQuery("SELECT DISTINCT DateCreation FROM HISTORY_article_cmd WHERE HISTORY_article_cmd.IDMainPos='" + IDMainPOS + "' AND HISTORY_article_cmd.ValidBureau='1'  ORDER BY DateCreation DESC  ;");
        }

        /// <summary>
        /// Overwrites every editable field of one article row, found by IDArticle and point of
        /// sale, and marks it active with the given Ordre.
        /// </summary>
        internal static void UpdateOneArticleInDB(article art, int IDMainPos, int ordre)
        {
            
            // When settingMgr.isPRODandPOSSnackTesting() is true and isQAEnvironment() is false,
            // the write goes to point of sale 99 instead of the caller's.
            if (settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
            {
                IDMainPos = 99;
            }
            // Numbers are written with ToString and ',' swapped to '.'. The name goes through
            // RemoveWrongChar and the free-text fields through EscapeSQLValue.
            SQLQuery.FnExecUpdateQuery("UPDATE  `Article_cmd` SET  `Libelle` = '" + TransformToSQLCompatible.RemoveWrongChar(art.Name) + "' , `Ordre`='" + ordre + "', `StockMin`='" + art.StockMin.ToString().Replace(',', '.') + "', `Arrondis` ='" + art.Arrondis.ToString().Replace(',', '.') + "'  , `Active`='1' , `DLC`='" + art.DLC + "' , `IDFournisseur`='" + art.Fournisseur + "', `Reference`='" + EscapeSQLValue(art.Ref) + "', `PrixAchat`='" + art.PrixAchat.ToString().Replace(',', '.') + "' , `Colisage`='" + art.colisage + "'  , `QTEBooked`='" + art.QTEBooked.ToString().Replace(',', '.') + "', `QTEBookedDelta`='" + art.QTEBookedDelta.ToString().Replace(',', '.') + "'  ,`IDStockCmdFourniseur` ='" + EscapeSQLValue(art.IDStockCmdFourniseur) + "'   ,`CurrentStock` ='" + art.GetCurrentStockForDBSQL() + "'   ,`CurrentOrder` ='" + art.GetCurrentOrderForDBSQL() + "' , Proportion='" + art.Proportion + "', Som1='" + art.Som1 + "', Som2='" + art.Som2 + "', CmdPromo='" + art.CmdPromo.ToString().Replace(',', '.') + "'  , `isExtraFresh`= '" + art.GetisExtraFreshForDB() + "', `PLU`= '" + EscapeSQLValue(art.PLU) + "' WHERE `Article_cmd`.`IDArticle` = '" + art.ID + "' AND  `Article_cmd`.`IDMainPos` = '" + IDMainPos + "'   ; ");
        }
        /// <summary>
        /// Deactivates one article row and rewrites its IDArticle using an ID one above the current
        /// highest. Returns false if that lookup failed, otherwise the update's result.
        /// </summary>
        internal static bool DeleteOneArticleInDB(article art, int IDMainPos)
        {
            if (settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
            {
                IDMainPos = 99;
            }
            // The highest ID is looked up on the possibly remapped point of sale, which is the
            // same one the update targets.
            double newArticleID = GetHighestStockCmdArticleID(IDMainPos);
            if (newArticleID == -1) return false;
            newArticleID++;
            return SQLQuery.FnExecUpdateQuery("UPDATE  `Article_cmd` SET  `Active` = '0',  `IDArticle` = ( " + newArticleID + " µ IDArticle ) WHERE `Article_cmd`.`IDArticle` = '" + art.ID + "' AND  `Article_cmd`.`IDMainPos` = '" + IDMainPos + "'   ; ");
        }
        /// <summary>
        /// Gives the article a fresh IDArticle, overwriting art.ID on the caller's object, and then
        /// inserts it.
        /// </summary>
        internal static bool SendOneNewArticleToDBWithNewArticleID(article art, int IDMainPos, int ordre)
        {
            art.ID = GetNextArtIDFromSourceDB(IDMainPos);
            return SendOneNewArticleToDB(art, IDMainPos, ordre);
        }

        /// <summary>
        /// Returns the highest IDArticle plus one, or 1 when the point of sale has no rows. Unlike
        /// GetHighestStockCmdArticleID, the value is not shifted upward: a highest ID of 41 gives
        /// 42.
        /// </summary>
        private static double GetNextArtIDFromSourceDB(int IDMainPos)
        {
            string NextID = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT IDArticle FROM `Article_cmd` WHERE IDMainPos='" + IDMainPos + "'  ORDER BY IDArticle DESC LIMIT 1;");

            if (NextID == "") return 1;
            else return double.Parse(NextID) + 1;
        }

        /// <summary>
        /// Inserts one active row. ID is sent as NULL so the database assigns it; DLC, PrixAchat
        /// and the stock and order columns are not part of this insert.
        /// </summary>
        internal static bool SendOneNewArticleToDB(article art, int IDMainPos, int ordre){
            string SQLUpdateNewArticles = "INSERT INTO `Article_cmd` (`ID`, `IDArticle`, `IDMainPos`, `Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`Colisage` ,`QTEBooked`,`QTEBookedDelta` ,`IDStockCmdFourniseur`, `isExtraFresh`  , `PLU`  ) VALUES ";
	        SQLUpdateNewArticles = SQLUpdateNewArticles + " (NULL, '" + art.ID + "', '" + IDMainPos + "', '" + TransformToSQLCompatible.RemoveWrongChar(art.Name) + "', '" + ordre + "', '" + art.StockMin.ToString().Replace(',', '.') + "', '" + art.Arrondis.ToString().Replace(',', '.') + "','1', '"+ art.Fournisseur +"', '" + EscapeSQLValue(art.Ref) + "'  , '" + art.colisage + "', '" + art.QTEBooked.ToString().Replace(',', '.') + "', '" + art.QTEBookedDelta.ToString().Replace(',', '.') + "' , '" + EscapeSQLValue(art.IDStockCmdFourniseur) + "' , '" + art.GetisExtraFreshForDB() + "' , '" + EscapeSQLValue(art.PLU) + "'  ) ;";

            return SQLQuery.FnExecInsertQuery(SQLUpdateNewArticles);
        }

        /// <summary>
        /// Writes only the current stock, order and promo order of up to MaxArt articles, one
        /// UPDATE each, in a single multi-query call.
        /// </summary>
        internal static void SendQTEStockCmdToDB(article[] art, int MaxArt, int IDMainPos){
            string sqlSource ;

            // Unlike UpdateOneArticleInDB, the remap to 99 here does not depend on the QA check.
            if (settingMgr.isPRODandPOSSnackTesting())
            {
                IDMainPos = 99;
            }
            sqlSource = "";
            // Stops at the first null slot or at MaxArt, whichever comes first; an array whose
            // first slot is null sends nothing.
            for (int i = 0; art[i] != null && i < MaxArt; i++)
            {
                sqlSource = sqlSource + "UPDATE  `Article_cmd` SET `CurrentStock` ='" + art[i].GetCurrentStockForDBSQL() + "'   ,`CurrentOrder` ='" + art[i].GetCurrentOrderForDBSQL() + "' ,`CmdPromo` ='" + art[i].GetCurrentCmdPromoForDBSQL() + "'     WHERE `Article_cmd`.`IDArticle` = '" + art[i].ID + "' AND  `Article_cmd`.`IDMainPos` = '" + IDMainPos + "'   ; ";
            }

            if (sqlSource != "") SQLQuery.FnExecMultiUpdateQuery(sqlSource);
        }

        /// <summary>
        /// Rewrites the article rows of a point of sale, then adds four weekly archive rows per
        /// article from the Stock and Cmd slots. Does nothing when settingMgr.isCloud() is true.
        /// </summary>
        internal static void SendArticlesWithHistoryToDB(article[] art, int MaxArt, int IDMainPos)
        {
            string sqlSource ;

            if (settingMgr.isPRODandPOSSnackTesting())
            {
                IDMainPos = 99;
            }
            if (settingMgr.isCloud())
            {
                return;
            }
            // Runs first so that the active rows exist, because the archive subquery below looks
            // up Article_cmd.ID by IDArticle among the active rows.
            SendArticleToDB(art, MaxArt, IDMainPos);

            sqlSource = "INSERT INTO `Article_cmd_Archive` ( `IDArticle`,   `Stock`, `OrderCommand`, `IDMainPOS` , `Som1`, `Som2`, `PrixAchat`, `IDStockCmdFourniseur` , `TimeStamp`) VALUES ";
            for (int i = 0; art[i] != null && i < MaxArt; i++)
            {
                // j runs from 4 down to 1, so slot 0 is never archived. Each slot j is stamped j
                // weeks before today at midnight; for example, slot 4 gets today minus 28 days.
                for (int j = 4; j > 0; j--)
                {
                    // Som1 and Som2 are written as 0 in these rows.
                    sqlSource = sqlSource + "  (  (SELECT ID FROM Article_cmd WHERE Article_cmd.IDArticle='" + art[i].ID + "' AND IDMAINPOS ='" + IDMainPos + "' AND Active='1' ),  '" + art[i].Stock[j].ToString().Replace(',', '.') + "',  '" + art[i].Cmd[j].ToString().Replace(',', '.') + "' , '" + IDMainPos + "', 0, 0,  '" + art[i].PrixAchat.ToString().Replace(",",".") + "' ,  '" + EscapeSQLValue(art[i].IDStockCmdFourniseur) + "' , '" + System.DateTime.Today.AddDays(-7 * j).ToString("yyyy-MM-dd 00:00:00") + "' ) ,";
                }
            }
            // Sent only when at least one VALUES row was added.
            if (sqlSource.EndsWith(",")) SQLQuery.FnExecInsertQuery(sqlSource.TrimEnd(',')+ ";");
        }

        /// <summary>
        /// For every active article of this point of sale, replaces CurrentOrder and CurrentStock
        /// with their sums over the active rows with the same Reference at all other points of
        /// sale.
        /// </summary>
        internal static void FnCalculateArticlesForCombinedPOS(int IDMainPos)
        {
            // RECUPERER TOUS LES ARTICLES POUR CETTE CMD
            string tabArticles = SQLQuery.FnExecSelectQuery("SELECT ID, Reference FROM Article_cmd WHERE IDMainPos = '" + IDMainPos + "'  AND Article_cmd.Active='1' ;");
            //SPLIT
            String delimiter = ";";
            int intArtFound = (tabArticles.Length - tabArticles.Replace(delimiter, "").Length) / delimiter.Length;
            //UPDATE ORDER 
            for (int i = 0; i < intArtFound; i++)
            {
                string article_ID;
                string REFarticle;
                article_ID = tabArticles.Split(';')[i].Split('|')[0];
                REFarticle = tabArticles.Split(';')[i].Split('|')[1];


                // Example: Reference X with CurrentOrder 3 at one other point of sale and 5 at
                // another gives 8 on this row. Rows of this point of sale are excluded from the
                // sum.
                SQLQuery.FnExecUpdateQuery("UPDATE `Article_cmd` as t1 inner join(SELECT SUM(Article_cmd.CurrentOrder) as SUMCurrentOrder FROM Article_cmd WHERE Article_cmd.Reference = '" + EscapeSQLValue(REFarticle) + "' AND Article_cmd.Active = '1' AND Article_cmd.IDMainPos <> '" + IDMainPos + "' ) as t2 set t1.CurrentOrder = t2.SUMCurrentOrder WHERE t1.ID = '" + EscapeSQLValue(article_ID) + "'; ");
                // Stock is summed in a second, separate statement, so a failure between the two
                // can leave the order updated and the stock not.
                SQLQuery.FnExecUpdateQuery("UPDATE `Article_cmd` as t1 inner join(SELECT SUM(Article_cmd.CurrentStock) as SUMCurrentStock FROM Article_cmd WHERE Article_cmd.Reference = '" + EscapeSQLValue(REFarticle) + "' AND Article_cmd.Active = '1' AND Article_cmd.IDMainPos <> '" + IDMainPos + "' ) as t2 set t1.CurrentStock = t2.SUMCurrentStock WHERE t1.ID = '" + EscapeSQLValue(article_ID) + "'; ");
                // Pauses 50 ms after each article, so n articles take at least n × 50 ms.
                System.Threading.Thread.Sleep(50);
            }
        }


        
        /// <summary>
        /// Rebuilds the article set of a point of sale from the array: it deactivates all the point
        /// of sale's rows, inserts the articles, then updates each row with the full set of fields.
        /// </summary>
        internal static void SendArticleToDB(article[] art, int MaxArt, int IDMainPos)
        {
            string sqlSource;

            if (settingMgr.isPRODandPOSSnackTesting())
            {
                IDMainPos = 99;
            }
            if (settingMgr.isCloud())
            {
                return;
            }
            // After this, only rows matched by the UPDATE loop below become active again; rows for
            // articles absent from the array stay inactive.
            sqlSource = "UPDATE Article_cmd SET Active='0' WHERE IDMainPos='" + IDMainPos + "' ;";
            SQLQuery.FnExecUpdateQuery(sqlSource);
            // INSERT IGNORE skips rows that collide with an existing unique key instead of failing
            // the whole insert. Existing articles are therefore handled by the UPDATE loop.
            sqlSource = "INSERT IGNORE INTO `Article_cmd` (`ID`, `IDArticle`, `IDMainPos`, `Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`PrixAchat`,`Colisage`,`QTEBooked`,`QTEBookedDelta`,`IDStockCmdFourniseur`,`isExtraFresh`,`PLU`   ) VALUES ";
            for (int i = 0; art != null && i < MaxArt; i++)
            {
                // Ordre is set to the array index i. The IDFournisseur value inserted here is
                // overwritten by the later UPDATE, which writes art[i].Fournisseur.
                sqlSource =  sqlSource + " (NULL, '" + art[i].ID + "', '" + IDMainPos + "', '" + TransformToSQLCompatible.RemoveWrongChar(art[i].Name) + "', '" + i + "', '" + art[i].StockMin.ToString().Replace(',', '.') + "', '" + art[i].Arrondis.ToString().Replace(',', '.') + "','1', '" + (art[i].Fournisseur+1).ToString() + "', '" + EscapeSQLValue(art[i].Ref) + "', '" + art[i].PrixAchat.ToString().Replace(',', '.') + "' , '" + art[i].colisage + "' , '" + art[i].QTEBooked.ToString().Replace(',', '.') + "', '" + art[i].QTEBookedDelta.ToString().Replace(',', '.') + "' , '" + EscapeSQLValue(art[i].IDStockCmdFourniseur) + "' , '" + art[i].GetisExtraFreshForDB() + "' , '" + EscapeSQLValue(art[i].PLU) + "'  ),";
            }

            // Sent only when at least one VALUES row was appended.
            if (sqlSource.EndsWith(",")) SQLQuery.FnExecInsertQuery(sqlSource.TrimEnd(',') + ";");

            sqlSource = "";
            // Each UPDATE targets IDArticle and point of sale, sets Active back to '1' and sets
            // Ordre to i, which restores the array order.
            for (int i = 0; art[i] != null && i < MaxArt; i++)
            {
                sqlSource = sqlSource + "UPDATE  `Article_cmd` SET  `Libelle` = '" + TransformToSQLCompatible.RemoveWrongChar(art[i].Name) + "' , `Ordre`='" + i + "', `StockMin`='" + art[i].StockMin.ToString().Replace(',', '.') + "', `Arrondis` ='" + art[i].Arrondis.ToString().Replace(',', '.') + "'  , `Active`='1' , `DLC`='" + art[i].DLC + "' , `IDFournisseur`='" + art[i].Fournisseur + "', `Reference`='" + EscapeSQLValue(art[i].Ref) + "' , `PrixAchat`='" + art[i].PrixAchat.ToString().Replace(',', '.') + "' , `Colisage`='" + art[i].colisage + "'  , `QTEBooked`='" + art[i].QTEBooked.ToString().Replace(',', '.') + "', `QTEBookedDelta`='" + art[i].QTEBookedDelta.ToString().Replace(',', '.') + "'  ,`IDStockCmdFourniseur` ='" + EscapeSQLValue(art[i].IDStockCmdFourniseur) + "'  ,`CurrentStock` ='" + art[i].GetCurrentStockForDBSQL() + "'   ,`CurrentOrder` ='" + art[i].GetCurrentOrderForDBSQL() + "'  , Proportion='" + art[i].Proportion + "', Som1='" + art[i].Som1 + "', Som2='" + art[i].Som2 + "', CmdPromo='" + art[i].CmdPromo.ToString().Replace(',', '.') + "' , `isExtraFresh`= '" + art[i].GetisExtraFreshForDB() + "' , `PLU`= '" + EscapeSQLValue(art[i].PLU) + "'     WHERE `Article_cmd`.`IDArticle` = '" + art[i].ID + "' AND  `Article_cmd`.`IDMainPos` = '" + IDMainPos + "'   ; ";
            }
            if (sqlSource != "")  SQLQuery.FnExecMultiUpdateQuery(sqlSource);
        }
        /// <summary>
        /// Posts an empty form body to a fixed URL and retries on failure. cpt counts the attempts
        /// already made and is normally 0 on the first call.
        /// </summary>
        internal static string FnGenerateBarCode(int cpt)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://barcode.example/interface/generate_articlesCmd_barcode.php");
            string postData = "";
            byte[] send = System.Text.Encoding.UTF8.GetBytes(postData);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = send.Length;
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
            using (System.IO.Stream sout = request.GetRequestStream())
            {
                sout.Write(send, 0, send.Length);
            }
            try
            {

                System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)request.GetResponse();
                System.IO.Stream sin = res.GetResponseStream();
                string response = new System.IO.StreamReader(sin).ReadToEnd();
                res.Close();

                // A reply containing "lost connection" is retried; at cpt 10, such a reply simply
                // returns "".
                if (cpt < 10 && response.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnGenerateBarCode(cpt + 1);
                }
                // Any other reply returns "", so the reply text itself is never passed back.
                return "";
            }
            catch (Exception)
            {
                // Allows up to 10 retries after the first try (cpt 0 to 10, so 11 attempts), 250
                // ms apart. After that, the error text is returned instead of an exception.
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnGenerateBarCode(cpt + 1);
                }
                return "ERROR WARNING CONNECTION LOST"; ;
            }
        }

        /// <summary>
        /// Deletes all archive rows of one article at one point of sale. articleID must be the
        /// Article_cmd.ID value, because the archive IDArticle stores that ID.
        /// </summary>
        public static bool ResetArchiveForArticleAndPOS(int IDMainPOS, string articleID)
        {
            if (!SQLQuery.FnExecDeleteQuery("DELETE FROM Article_cmd_Archive WHERE IDArticle = '" + EscapeSQLValue(articleID) + "' AND IDMainPOS='" + IDMainPOS + "' ; "))
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Sets CurrentStock and CurrentOrder to 0 for the active rows of a point of sale, with the
        /// same remap to 99 as UpdateOneArticleInDB.
        /// </summary>
        public static bool ResetCurrentCmdStock(int IDMainPOS)
        {
            if (settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
            {
                IDMainPOS = 99;
            }
            if (!SQLQuery.FnExecUpdateQuery("UPDATE Article_cmd set CurrentStock='0', CurrentOrder='0' WHERE Active='1' AND IDMainPos='" + IDMainPOS + "';"))
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        


        /// <summary>
        /// Moves current values into history in three steps: archive them, copy them to the
        /// Previous columns, then zero them. Returns false at the first failing step without
        /// undoing the earlier ones.
        /// </summary>
        public static bool ArchiveArticlesForPOS(int IDMainPOS)
        {
            if (settingMgr.isPRODandPOSSnackTesting() && !settingMgr.isQAEnvironment())
            {
                IDMainPOS = 99;
            }
            // The archive IDArticle receives Article_cmd.ID, and TimeStamp is not set by this
            // insert.
            if (!SQLQuery.FnExecInsertQuery("INSERT INTO `Article_cmd_Archive` ( `IDArticle`,   `Stock`, `OrderCommand`, `IDMainPOS` , `Som1`, `Som2`, `PrixAchat`, `IDStockCmdFourniseur`) " +
                                                            " SELECT ID,  CurrentStock, CurrentOrder ,IDMainPOS, Som1, Som2, PrixAchat , IDStockCmdFourniseur   FROM `Article_cmd`  " +
                                                                        "WHERE Article_cmd.IDMainPOS='" + IDMainPOS + "' AND Article_cmd.Active='1' ;"))
            {
                return false;
            }
            else
            {
                // Must run before the zeroing below; otherwise PreviousStock and PreviousCmd would
                // receive 0.
                if (!SQLQuery.FnExecUpdateQuery("UPDATE Article_cmd set PreviousStock=CurrentStock, PreviousCmd=CurrentOrder WHERE Active='1' AND IDMainPos='" + IDMainPOS + "';"))
                {
                    return false;
                }
                else
                {
                    if (!SQLQuery.FnExecUpdateQuery("UPDATE Article_cmd set CurrentStock='0', CurrentOrder='0' WHERE Active='1' AND IDMainPos='" + IDMainPOS + "';"))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the active row with the given Reference from one point of sale to another under a
        /// new IDArticle. Returns 0 when copied, 1 when the target already has an active row with
        /// that Reference, and 2 on an ID lookup or insert failure.
        /// </summary>
        internal static int CopyOneArticlesFromPOStoPOS(int sourcePOS, int targetPOS, string articleRef)
        {
            // The new ID is the target's highest IDArticle plus one, which
            // GetHighestStockCmdArticleID makes at least 1000001.
            double newArticleID = GetHighestStockCmdArticleID(targetPOS);
            if (newArticleID == -1) return 2;
            newArticleID++;

            // The duplicate check counts only active rows, so an inactive row with the same
            // Reference does not block the copy.
            if (SQLQuery.FnExecSelectCount("SELECT COUNT(ID) FROM Article_cmd WHERE Article_cmd.Active='1' AND Article_cmd.Reference = '" + EscapeSQLValue(articleRef) + "' AND Article_cmd.IDMainPOS='" + targetPOS + "' ; ") == 0)
            {
                if (SQLQuery.FnExecInsertQuery( "INSERT INTO `Article_cmd` ( `IDArticle`,   `IDMainPOS` ,  `Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`Colisage` ,`QTEBooked`,`QTEBookedDelta` ,`IDStockCmdFourniseur`,`isExtraFresh` , PrixAchat  , PLU      ) " +
                                                            " SELECT '" + newArticleID + "',  '" + targetPOS + "' ,`Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`Colisage` ,`QTEBooked`,`QTEBookedDelta` ,`IDStockCmdFourniseur` ,`isExtraFresh` , PrixAchat  , PLU " +
                                                                "FROM `Article_cmd`  " +
                                                                        "WHERE Article_cmd.IDMainPOS='" + sourcePOS + "' AND Article_cmd.Active='1' AND Article_cmd.Reference='" + EscapeSQLValue(articleRef) + "'  ;"))
                    {
                        return 0;
                    }
                    else
                    {
                        return 2;
                    }
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Replaces the target's active articles with copies of the source's: it deactivates all
        /// target rows, moves the low target IDs, then inserts the source's active rows with their
        /// own IDArticle.
        /// </summary>
        internal static bool CopyAllArticlesFromPOStoPOS(int sourcePOS, int targetPOS)
        {
            if (!SQLQuery.FnExecUpdateQuery("UPDATE `Article_cmd` SET `Active` = '0' WHERE IDMainPos='" + targetPOS + "' ; "))
            {
                return false;
            }
            // RECHERCHER L'ID DE L'ARTICLE LE PLUS ELEVE POUR LE POS DTE
            double newArticleID = GetHighestStockCmdArticleID(targetPOS);
            if (newArticleID == -1) return false;
            newArticleID++;

            // UPDATE ID 
            if ( !SQLQuery.FnExecUpdateQuery("UPDATE `Article_cmd` SET `IDArticle` = ( " + newArticleID + " µ IDArticle ) WHERE IDMainPos='" + targetPOS + "' AND IDArticle < 1000000 ; ") ) {
                return false;
            }
            // PrixAchat is not among the columns copied here, unlike in
            // CopyOneArticlesFromPOStoPOS.
            if ( !SQLQuery.FnExecInsertQuery( "INSERT INTO `Article_cmd` ( `IDArticle`,   `IDMainPOS` ,  `Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`Colisage` ,`QTEBooked`,`QTEBookedDelta` ,`IDStockCmdFourniseur`,`isExtraFresh` , PLU        ) " +
                                                            " SELECT IDArticle,  '" + targetPOS + "' ,`Libelle`, `Ordre`, `StockMin`, `Arrondis`, `Active` , `IDFournisseur`,`Reference`,`Colisage` ,`QTEBooked`,`QTEBookedDelta` ,`IDStockCmdFourniseur` ,`isExtraFresh` , PLU  " +
                                                                "FROM `Article_cmd`  " +
                                                                        "WHERE Article_cmd.IDMainPOS='" + sourcePOS + "' AND Article_cmd.Active='1' ;"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Copies each article's PrixAchat onto target rows with the same Reference, whether active
        /// or not. Articles with a blank Ref are skipped, and the loop stops at the first null slot
        /// or at MaxArt.
        /// </summary>
        internal static bool CopyPriceAllArticlesFromPOStoPOS(int sourcePOS, int targetPOS, article[] tabart, int MaxArt)
        {
            String sqlupdatePOS="";
            for (int i = 0; tabart[i] != null && i < MaxArt; i++)
            {

                if (tabart[i].Ref.Trim() != "")
                {
                    sqlupdatePOS = sqlupdatePOS + "UPDATE Article_cmd  SET Article_cmd.PrixAchat ='"+ tabart[i].PrixAchat.ToString().Replace(',','.') +"' WHERE Article_cmd.Reference = '"+ EscapeSQLValue(tabart[i].Ref) +"' AND Article_cmd.IDMainPos='"+ targetPOS +"' ; ";
                }
            }
            // When no article has a usable Ref, nothing is sent and true is returned.
            if (sqlupdatePOS != "")
            {
                if (!SQLQuery.FnExecMultiUpdateQuery(sqlupdatePOS))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets PrixAchat on the active rows of one point of sale that carry REF; a blank REF
        /// returns true without running a query.
        /// </summary>
        internal static bool CopyPriceOneArticlesToOnePOSForREF(string REF, double newPrixAchat, int targetPOS)
        {
            if (REF.Trim() == "")
            {
                return true;
            }
            if (!SQLQuery.FnExecUpdateQuery("UPDATE Article_cmd as t SET t.PrixAchat = '" + newPrixAchat.ToString().Replace(',', '.') + "'  WHERE  t.Reference = '" + EscapeSQLValue(REF) + "' AND t.Active='1' AND t.IDMainPos='" + targetPOS + "' ;"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same as the one-POS version, but applies to the active rows at every point of sale.
        /// </summary>
        internal static bool CopyPriceOneArticlesToAllPOSForREF(string REF, double newPrixAchat)
        {
            if (REF.Trim() == "")
            {
                return true;
            }
            if (!SQLQuery.FnExecUpdateQuery("UPDATE Article_cmd as t SET t.PrixAchat = '" + newPrixAchat.ToString().Replace(',', '.') + "'  WHERE  t.Reference = '" + EscapeSQLValue(REF) + "' AND t.Active='1'  ;"))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a text summary of archived order amounts (PrixAchat × OrderCommand, rounded to 2
        /// decimals) per supplier and archive TimeStamp.
        /// </summary>
        internal static string GetMontantGroupedPerPOS(int IDMainPOS)
        {
            string tabGroupBySupplier = SQLQuery.FnExecSelectQuery("SELECT distinct concat( TimeStamp, IDStockCmdFourniseur) as grpFournTime, TimeStamp, StockCmd_Fournisseurs.NomFournisseur,  ROUND( SUM(PrixAchat * OrderCommand) , 2) FROM Article_cmd_Archive, StockCmd_Fournisseurs WHERE IDStockCmdFourniseur is not NULL AND IDStockCmdFourniseur <>'' AND Article_cmd_Archive.IDMainPOS='" + IDMainPOS + "' AND Article_cmd_Archive.IDStockCmdFourniseur=StockCmd_Fournisseurs.IDStockCommander  GROUP BY grpFournTime ORDER BY IDStockCmdFourniseur, TimeStamp DESC ; ");
            
            //SPLIT
            String delimiter = ";";
            int intArtFound = (tabGroupBySupplier.Length - tabGroupBySupplier.Replace(delimiter, "").Length) / delimiter.Length;
            string montantpp = "";
            string lastLibFournisseur = "";
            
             
            for (int i = 0; i < intArtFound; i++)
            {
                string TimeStamp;
                string LibFournisseur;
                string SUMamount;
                // Keeps the first 10 characters of the TimeStamp, which is the date part of a
                // value like yyyy-MM-dd HH:mm:ss.
                TimeStamp = tabGroupBySupplier.Split(';')[i].Split('|')[1].Substring(0, 10);
                // Names are cut or padded to exactly 25 characters so the columns line up. As a
                // result, two suppliers whose first 25 characters match are treated as one.
                LibFournisseur = tabGroupBySupplier.Split(';')[i].Split('|')[2].PadRight(25).Substring(0, 25);
                // The amount is padded on the left to 9 characters, so "8.00" becomes five spaces
                // followed by 8.00, and then the € sign is appended.
                SUMamount = tabGroupBySupplier.Split(';')[i].Split('|')[3].PadLeft(9) + "€";
                // A new line starts only when the supplier changes; the rows are ordered by
                // supplier ID, so each supplier's rows are adjacent. Example: totals 12.50 and
                // 8.00 for supplier Alpha give "\r\n", then Alpha padded to 25, then ": <date> "
                // and the padded 12.50€, then ": <date> " and the padded 8.00€.
                if (lastLibFournisseur != LibFournisseur)
                {
                    lastLibFournisseur = LibFournisseur;
                    montantpp = montantpp + "\r\n" + LibFournisseur;
                }
                montantpp = montantpp + ": " + TimeStamp + " " + SUMamount;

            }
            return montantpp;
        }

        /// <summary>
        /// True when at least one active PromoProduitArticle link ties the article's DBID to an
        /// active PromoProduit.
        /// </summary>
        internal static bool CheckIfArticleIsInPromo(article article)
        {
            return (SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM PromoProduitArticle, PromoProduit WHERE PromoProduitArticle.IDArticleCmd = '" + article.DBID + "' AND PromoProduitArticle.Active='1' AND PromoProduit.Active='1' AND PromoProduitArticle.IDProduitPromo=PromoProduit.ID  ; ") > 0);
        }

        /// <summary>
        /// Doubles backslashes and single quotes for use inside quoted SQL text, and returns null
        /// as null. Example: it's becomes it''s, and a\b becomes a\\b.
        /// </summary>
        private static string EscapeSQLValue(string value)
        {
            if (value == null) return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        internal static string historyArticles ="";
    }
}
