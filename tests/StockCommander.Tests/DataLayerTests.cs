/*
 * Checks the program's static data helpers against the demo database, which is recreated before
 * each test. The helpers covered are the SQL select and update wrappers, the text and date
 * conversions, article history and daily stock, the mail settings, supplier lookups and barcode
 * generation. Each test calls one helper directly and reads the effect back through Demo.Sql.
 * Demo.Sql returns rows as fields joined by '|', with each row ended by ';'.
 */
using System;
using System.Linq;
using StockCommander;
using Xunit;

namespace StockCommander.Tests
{
    /// <summary>
    /// All classes in the "demo" collection share one database and one window thread, and xUnit
    /// runs the tests of a collection one after another, so no test can reset the data under
    /// another.
    /// </summary>
    [Collection("demo")]
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            // xUnit builds a new instance for every test, so every test starts from a freshly
            // recreated database.
            Demo.Reset();
        }

        [Fact]
        public void SelectIsReadBackAsRowsAndRefusedSqlAsFailure()
        {
            // A refused query gives an empty string from FnExecSelectQuery but text starting with
            // ERREUR from the one-record variant, while the update wrapper returns false.
            Assert.Equal("0|Incourt;1|Jodoigne;2|Central;", SQLQuery.FnExecSelectQuery("SELECT ID, LongName FROM POS ORDER BY ID ;"));
            Assert.Equal("", SQLQuery.FnExecSelectQuery("SELECT Nothing FROM POS ;"));
            Assert.StartsWith("ERREUR", SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Nothing FROM POS ;"));
            Assert.Equal("", SQLQuery.FnExecSelectIDQuery("SELECT ID FROM POS WHERE ID=42 ;"));
            Assert.Equal(3, SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM POS ;"));
            Assert.False(SQLQuery.FnExecUpdateQuery("UPDATE Nothing SET a=1 ;"));
            // Several updates separated by ';' go in one call, and both take effect, as the
            // read-back on the next line shows.
            Assert.True(SQLQuery.FnExecMultiUpdateQuery("UPDATE POS SET city='A' WHERE ID=0 ; UPDATE POS SET city='B' WHERE ID=1 ; "));
            Assert.Equal("A;B;", Demo.Sql("SELECT city FROM POS WHERE ID<2 ORDER BY ID"));
        }

        [Fact]
        public void DeleteMovesTheArticleIDWithMicroRunAsPlus()
        {
            article a = ArticleManager.GetTableauActiveArticlesForPOS(0)[2];
            // The row is kept but turned inactive (Active 0), and its IDArticle is moved out of
            // the range of live numbers.
            Assert.True(ArticleManager.DeleteOneArticleInDB(a, 0));
            // highest 10 is lifted to 1000010, plus one, plus the old ID 3
            Assert.Equal("1000014|0;", Demo.Sql("SELECT IDArticle, Active FROM Article_cmd WHERE ID=" + a.DBID));
        }

        [Fact]
        public void RemoveWrongCharDropsWhatBreaksSqlOrTheReply()
        {
            // Quotes, double quotes, backslashes, ';' and '|' are removed; ';' and '|' are the row
            // and field separators of query replies. Null gives an empty string.
            Assert.Equal("LAmi des Snacks 5 ok", TransformToSQLCompatible.RemoveWrongChar("L'Ami \"des\" Snacks\\ 5;| ok"));
            Assert.Equal("", TransformToSQLCompatible.RemoveWrongChar(null));
        }

        [Fact]
        public void TranslateDateReadsTheServerFormsAndRefusesOthers()
        {
            // Only yyyy-MM-dd, with or without HH:mm:ss, is read; a day-first date throws
            // FormatException.
            Assert.Equal(new DateTime(2024, 3, 4, 10, 5, 6), TranslateDate.TranslateStringToDateTime("2024-03-04 10:05:06"));
            Assert.Equal(new DateTime(2024, 3, 4), TranslateDate.TranslateStringToDateTime("2024-03-04"));
            Assert.Throws<FormatException>(() => TranslateDate.TranslateStringToDateTime("04/03/2024"));
        }

        [Fact]
        public void HistoryOfOneArticleComesNewestFirst()
        {
            article a = new article(Demo.Sql("SELECT ID FROM Article_cmd WHERE IDMainPos=0 AND IDArticle=1").TrimEnd(';'));
            // The call fills the Stock and Cmd arrays of the article passed in, without using a
            // return value.
            ArticleManager.GetListHistoryForArticle(a);
            // week k: stock (3 + 2k) % 15, order (1 + k) % 8 + 1
            Assert.Equal(new float[] { 0, 5, 7, 9, 11 }, a.Stock);
            Assert.Equal(new float[] { 0, 3, 4, 5, 6 }, a.Cmd);
        }

        [Fact]
        public void DailyStockSumsTheCountsValidatedByTheOffice()
        {
            // Only yesterday has counts, each given as article number|stock|order with two
            // decimals; a day without counts gives an empty string.
            Assert.Equal("1|3.00|3.00;2|3.00|2.00;3|4.00|2.00;", ArticleManager.GetDailyStockForPOS(DateTime.Today.AddDays(-1), 0));
            Assert.Equal("", ArticleManager.GetDailyStockForPOS(DateTime.Today.AddDays(-2), 0));
        }

        [Fact]
        public void EmailConfigurationIsReadFromTheCloud()
        {
            email m = emailMgr.GetEmailInstanceAndConfigFromCloud();
            Assert.Equal("commandes@stockcmd.example", m.AddressEmail);
            Assert.Equal("127.0.0.1", m.ServerSend);
            Assert.Equal("Commandes", m.From);
            m.indexmail = 2;
            // With indexmail 2, GetFrom returns the sender name followed by a space and 2.
            Assert.Equal("Commandes 2", m.GetFrom());
        }

        [Fact]
        public void SupplierLookupsByIdAndLongId()
        {
            fournisseur[] fourn = FournisseurManager.GetFournisseurTableauFromDB();
            // Index lookups return the array position or -1; the long ID is a text key, and a name
            // lookup with an unknown key returns the key itself.
            Assert.Equal(2, FournisseurManager.GetIndexForDBID(fourn, 2));
            Assert.Equal(-1, FournisseurManager.GetIndexForDBID(fourn, 42));
            Assert.Equal(2, FournisseurManager.GetIndexForLongDBID(fourn, "FrigoServiceZZZZZZZZZZZZZ"));
            Assert.Equal(-1, FournisseurManager.GetIndexForLongDBID(fourn, "Inconnu"));
            Assert.Equal("2", FournisseurManager.GetDBIDForFournisseurLongID("FrigoServiceZZZZZZZZZZZZZ"));
            Assert.Equal("Frigo Service", FournisseurManager.GetFournNameForLongID(fourn, "FrigoServiceZZZZZZZZZZZZZ"));
            Assert.Equal("Inconnu", FournisseurManager.GetFournNameForLongID(fourn, "Inconnu"));
        }

        [Fact]
        public void ANewSupplierIsSavedWhateverTheStoredIDsAndRowsPast50AreLeft()
        {
            // Every stored ID is raised by one, working from the highest ID down, so a row never
            // takes an ID that another row still holds; after this, IDs no longer match array
            // positions.
            Demo.Sql("UPDATE StockCmd_Fournisseurs SET ID = ID + 1 ORDER BY ID DESC");
            fournisseur[] fourn = FournisseurManager.GetFournisseurTableauFromDB();
            fourn[4].Name = "Primeur Martin";
            // Saving with a count of 5 must still write the fifth entry, which is read back as the
            // only row with an ID above 4.
            Assert.True(FournisseurManager.SendFournisseurToDB(fourn, 5));
            Assert.Equal("Primeur Martin;", Demo.Sql("SELECT NomFournisseur FROM StockCmd_Fournisseurs WHERE ID > 4"));
            // Adds rows with IDs 100 to 150; the read must leave out the rows that do not fit and
            // still start with the first supplier.
            Demo.Sql("INSERT INTO StockCmd_Fournisseurs (ID, NomFournisseur) SELECT seq, CONCAT('F', seq) FROM seq_100_to_150");
            Assert.Equal("Brasserie Dupont", FournisseurManager.GetFournisseurTableauFromDB()[0].Name);
        }

        [Fact]
        public void BarcodesAreGivenToArticlesWithout()
        {
            // All three runs return an empty string, and article row 1 keeps the one code it was
            // given.
            for (int i = 0; i < 3; i++)
                Assert.Equal("", ArticleManager.FnGenerateBarCode(0));
            Assert.Equal("2000000000015;", Demo.Sql("SELECT CodeBarre FROM Article_cmd WHERE ID=1"));
        }
    }
}
