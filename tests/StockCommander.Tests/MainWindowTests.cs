/*
 * Tests the main window end to end on the window thread. It covers login, choosing a POS, editing
 * and saving counts and article fields, deleting and adding articles, orders, configuration, the
 * weekly close and copies between POS. Every action runs through Ui.Run with the replies for the
 * dialogs it opens, in order. The test then checks the window's public fields, such as art, NbrArt
 * and PWD, or the database through Demo.Sql. The demo data has three POS, the third showing the
 * sums of the other two, and ten active articles in POS 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StockCommander;
using Xunit;

namespace StockCommander.Tests
{
    [Collection("demo")]
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Demo.Reset();
        }

        /// <summary>
        /// Grid cells are text boxes in Panel2; Tag is the line index and Name is the column
        /// number. First throws if no cell has both.
        /// </summary>
        static TextBox Cell(MainWindow mw, int line, int col)
        {
            return mw.SCListing.Panel2.Controls.OfType<TextBox>().First(t => (int)t.Tag == line && t.Name == col.ToString());
        }

        [Fact]
        public void StartRefusesAWrongPasswordThenOpensTheFirstPos()
        {
            MainWindow mw = null;
            // The replies, in order: a wrong password, OK on the error box, then the right
            // password, so login is asked again after a failure.
            Ui.Run(() => { mw = new MainWindow(); mw.Show(); }, Ui.Password("faux"), Ui.Ok, Ui.Password("demo"));
            Assert.Equal(new[] { "Mot de passe incorrect" }, Ui.Messages);
            // PWD is 0 after a good login, and 1 when the password window is left with Quitter.
            Assert.Equal(0, mw.PWD);
            Assert.Equal(10, mw.NbrArt);
            Assert.Equal(3, mw.CBChoicePOS.Items.Count);
            Assert.Equal("Coca-Cola 33cl", mw.SCListing.Panel1.Controls[0].Text.Trim());
            // Slot 0 holds the current count of 3, and slots 1 to 4 hold the history.
            Assert.Equal(new float[] { 3, 5, 7, 9, 11 }, mw.art[0].Stock);
            Assert.Equal(2, mw.art[6].Fournisseur);
            // The cells of columns 8 (Stock) and 15 (Prix) must start at the same x as their
            // titles. Positions go through screen coordinates because cells and titles have
            // different parents.
            foreach (int col in new[] { 8, 15 })
            {
                Label title = mw.PNLTitles.Controls.OfType<Label>().First(l => l.Text == (col == 8 ? "Stock" : "Prix"));
                TextBox box = Cell(mw, 0, col);
                Assert.Equal(mw.PointToClient(box.Parent.PointToScreen(box.Location)).X, mw.PointToClient(title.Parent.PointToScreen(title.Location)).X);
            }
            Ui.Close(mw);
        }

        [Fact]
        public void QuitterEndsTheProgram()
        {
            MainWindow mw = null;
            // Quitter on the password window disposes the main window instead of opening it.
            Ui.Run(() => { mw = new MainWindow(); mw.Show(); }, Ui.Click("Quitter"));
            Assert.Equal(1, mw.PWD);
            Assert.True(mw.IsDisposed);
        }

        [Fact]
        public void CombinedPosShowsTheSumsOfTheOthers()
        {
            // POS 1 gets order 5 and stock 4. The combined POS then shows 5+1 = 6 and 4+3 = 7,
            // adding POS 0's current order 1 and stock 3.
            Demo.Sql("UPDATE Article_cmd SET CurrentOrder=5, CurrentStock=4 WHERE IDMainPos=1 AND IDArticle=1");
            MainWindow mw = Ui.Start();
            Ui.Run(() => mw.CBChoicePOS.SelectedIndex = 2);
            Assert.Equal(6f, mw.art[0].Cmd[0]);
            Assert.Equal(7f, mw.art[0].Stock[0]);
            Ui.Close(mw);
        }

        [Fact]
        public void CountsAreSavedAndReadBack()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() =>
            {
                // "7,5" uses the fr-BE decimal comma, and an emptied order cell is read as 0.
                Cell(mw, 0, 8).Text = "7,5";
                mw.FnLineEdited(Cell(mw, 0, 8), EventArgs.Empty);
                Cell(mw, 1, 9).Text = "";
                mw.FnLineEdited(Cell(mw, 1, 9), EventArgs.Empty);
                // FnOpenPlace(0) reloads POS 0 after the save, so the assertions check stored
                // values and not only the edited array.
                mw.TSMISave.PerformClick();
                mw.FnOpenPlace(0);
            });
            Assert.Equal(7.5f, mw.art[0].Stock[0]);
            Assert.Equal(0f, mw.art[1].Cmd[0]);
            Ui.Close(mw);
        }

        [Fact]
        public void ArticleFieldsAreSavedMovedAndFiltered()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() =>
            {
                // The price 2,75 is accepted; the text abc in column 14 is refused, and the cell
                // shows 10 afterwards.
                Cell(mw, 0, 15).Text = "2,75";
                mw.FnLineEdited(Cell(mw, 0, 15), EventArgs.Empty);
                Cell(mw, 0, 14).Text = "abc";
                mw.FnLineEdited(Cell(mw, 0, 14), EventArgs.Empty);
                // Column 12 is the supplier box; choosing index 2 stores that supplier's long ID
                // in the article row.
                ComboBox fourn = mw.SCListing.Panel2.Controls.OfType<ComboBox>().First(c => (int)c.Tag == 0 && c.Name == "12");
                fourn.SelectedIndex = 2;
                mw.FnLineEdited(fourn, EventArgs.Empty);
            });
            Assert.Equal("10", Cell(mw, 0, 14).Text);
            Ui.Run(() =>
            {
                Cell(mw, 0, 14).Text = "2,5";
                mw.FnLineEdited(Cell(mw, 0, 14), EventArgs.Empty);
            });
            // Stored values use a dot and two decimals; Ordre is still 0 before the move button is
            // clicked.
            Assert.Equal("2.75|2.50|FrigoServiceZZZZZZZZZZZZZ|0;", Demo.Sql("SELECT PrixAchat, StockMin, IDStockCmdFourniseur, Ordre FROM Article_cmd WHERE IDMainPos=0 AND IDArticle=1"));

            Ui.Run(() => mw.SCListing.Panel2.Controls.OfType<Button>().First(b => (int)b.Tag == 0 && b.Name == "17").PerformClick());
            Assert.Equal("1;0;", Demo.Sql("SELECT Ordre FROM Article_cmd WHERE IDMainPos=0 AND IDArticle<3 ORDER BY IDArticle"));

            // Changing the filter text hides lines at once, leaving two visible; FnResetFilter
            // shows all ten again.
            Ui.Run(() => mw.TXTBFilter.Text = "pain");
            Assert.Equal(2, mw.SCListing.Panel1.Controls.Cast<Control>().Count(c => c.Visible));
            Ui.Run(() => mw.FnResetFilter());
            Assert.Equal(10, mw.SCListing.Panel1.Controls.Cast<Control>().Count(c => c.Visible));
            Ui.Close(mw);
        }

        [Fact]
        public void DeletingAnArticleTakesItOutOfItsPromoFirst()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() => { mw.FnSelectLine(1); mw.TSMIDelete.PerformClick(); }, Ui.Yes);
            Assert.Equal(9, mw.NbrArt);
            Assert.Equal("0;", Demo.Sql("SELECT PromoProduitArticle.Active FROM PromoProduitArticle"));
            Assert.Equal("0;", Demo.Sql("SELECT Active FROM Article_cmd WHERE IDMainPos=0 AND Libelle='Fanta 33cl'"));
            Ui.Close(mw);
        }

        [Fact]
        public void OrdersOpenWithOneBlockPerSupplier()
        {
            MainWindow mw = Ui.Start();
            string text = null;
            // Each supplier block gives the name, the POS name and code, the date as dd-MM-yyyy
            // and the delivery day. Up to two articles follow per line, as ref : name : qty joined
            // by " | ", and the block ends with ***. A supplier without orders gets no block.
            Ui.Run(() => mw.TSMIOrders.PerformClick(), f => { text = Ui.Find<TextBox>(f, "TXTBtoPrint").Text; f.Close(); });
            Assert.Contains("Brasserie Dupont\r\nSnack Incourt - INC\r\nCommande du " + DateTime.Today.ToString("dd-MM-yyyy") + "\r\nLivraison Lundi\r\nR001 : Coca-Cola 33cl : 1 | R002 : Fanta 33cl : 2\r\nR003 : Bière blonde 25cl : 3\r\n***", text);
            Assert.DoesNotContain("Epicerie Sans Mail", text);
            Ui.Close(mw);
        }

        [Fact]
        public void AnAddedArticleIsListedAndSavedForEveryTickedPos()
        {
            MainWindow mw = Ui.Start();
            mw.CmdDay2 = 0;
            Ui.Run(() => mw.TSMIArticles.PerformClick(), f =>
            {
                Ui.Find<TextBox>(f, "TXTBName").Text = "Eau plate";
                Ui.Find<TextBox>(f, "TXTBRef").Text = "R011";
                // Ticking the second POS makes every added article be written for POS 0 and POS 1.
                f.Controls.Find("FLPPos", true)[0].Controls.OfType<CheckBox>().ElementAt(1).Checked = true;
                // Ajouter adds the article at once, bringing the count to 11; Enter in the name
                // field adds the next one the same way.
                Ui.Click("Ajouter")(f);
                Assert.Equal(11, mw.NbrArt);
                Ui.Find<TextBox>(f, "TXTBName").Text = "Eau pétillante";
                Ui.Find<TextBox>(f, "TXTBRef").Text = "R012";
                Ui.Enter(Ui.Find<TextBox>(f, "TXTBName"));
                // no second order day: the proportion stays locked at 100% - 0%
                Assert.Equal(1, mw.art[11].Proportion);
                Ui.Click("Fermer")(f);
            });
            Assert.Equal(12, mw.NbrArt);
            // In POS 0 the IDArticle is 1000000 plus the new number, 11 or 12; POS 1 keeps the
            // plain number.
            Assert.Equal("0|1000011;1|11;", Demo.Sql("SELECT IDMainPos, IDArticle FROM Article_cmd WHERE Reference='R011' ORDER BY IDMainPos"));
            Assert.Equal("0|1000012;1|12;", Demo.Sql("SELECT IDMainPos, IDArticle FROM Article_cmd WHERE Reference='R012' ORDER BY IDMainPos"));
            Ui.Close(mw);
        }

        [Fact]
        public void ConfigurationAsksItsPasswordAndSavesTheOptions()
        {
            // Removing config.dat starts the window from default options, and the file is read
            // after saving.
            File.Delete(@"data/cfg/config.dat");
            MainWindow mw = Ui.Start();
            mw.CmdDay1 = 2;
            mw.CmdDay2 = 3;
            bool openAfterWrongPct = false;
            // The replies: the config password, the work on the window, then OK for each of the
            // three error boxes listed below.
            Ui.Run(() => mw.TSMIConfig.PerformClick(), Ui.Password("config"), f =>
            {
                TextBox prct = Ui.Find<TextBox>(f, "TXTBPrct");
                // abc is refused three times: on Enter, on Valider, and on TSBClose, which leaves
                // the window open.
                prct.Text = "abc";
                Ui.Enter(prct);
                Ui.Click("Valider", "OK")(f);
                f.Controls.OfType<ToolStrip>().First().Items["TSBClose"].PerformClick();
                openAfterWrongPct = f.Visible;
                Ui.Find<CheckBox>(f, "CKBMask").Checked = false;
                Ui.Find<CheckBox>(f, "CKBPrintFourn").Checked = true;
                prct.Text = "70";
                Ui.Click("Valider", "OK")(f);
            }, Ui.Ok, Ui.Ok, Ui.Ok);
            Assert.Equal(new[] { "La valeur abc est incorrecte", "Valeur du pourcentage incorrect : abc", "Valeur du pourcentage incorrect : abc" }, Ui.Messages);
            Assert.True(openAfterWrongPct);
            // The order days set before opening the configuration come out unchanged.
            Assert.Equal(2, mw.CmdDay1);
            Assert.Equal(3, mw.CmdDay2);
            Assert.Equal(0, mw.PWDCFG);
            // Unticking CKBMask sets OptionHideShow to 2 and hides the first grid control.
            Assert.Equal(2, mw.OptionHideShow);
            Assert.False(mw.SCListing.Panel2.Controls[0].Visible);
            // config.dat starts with the percentage and then the hide option, separated by ';'.
            Assert.StartsWith("70;2;", File.ReadAllText(@"data/cfg/config.dat"));
            Ui.Close(mw);

            // A new main window reads config.dat back, giving 70% and printing per supplier.
            mw = Ui.Start();
            Assert.Equal(70f, mw.pct);
            Assert.True(mw.PrintFournByFourn);
            Ui.Run(() =>
            {
                // pwd.key must then hold EncrypterMD5 of the new password. Slot 1 of the stock
                // becomes 0, and no archive row is left for article 1 of POS 0.
                mw.FnSavePwd(0, "nouveau", 1);
                mw.FnReinitCmd(0);
                mw.FnClearOrderPOS(0);
            });
            Assert.Equal(mw.EncrypterMD5("nouveau"), File.ReadAllText(@"data/cfg/pwd.key").Trim());
            Assert.Equal(0f, mw.art[0].Stock[1]);
            Assert.Equal("0;", Demo.Sql("SELECT COUNT(*) FROM Article_cmd_Archive, Article_cmd WHERE Article_cmd.ID=Article_cmd_Archive.IDArticle AND Article_cmd.IDMainPos=0 AND Article_cmd.IDArticle=1"));
            Ui.Close(mw);
            File.Delete(@"data/cfg/config.dat");
        }

        [Fact]
        public void WeeklyCloseMovesTheHistoryOnAndResetZeroesTheCounts()
        {
            MainWindow mw = Ui.Start();
            // After Yes, the close shifts each history one slot: the current 3 and 1 move to slot
            // 1, the oldest 11 and 6 are dropped, and slot 0 restarts at 0.
            Ui.Run(() => mw.TSMIArchive.PerformClick(), Ui.Yes);
            Assert.Equal(new float[] { 0, 3, 5, 7, 9 }, mw.art[0].Stock);
            Assert.Equal(new float[] { 0, 1, 3, 4, 5 }, mw.art[0].Cmd);
            // Nonzero counts give the reset something to zero.
            Demo.Sql("UPDATE Article_cmd SET CurrentStock=4 WHERE IDMainPos=0");
            Ui.Run(() => mw.TSMIReset.PerformClick(), Ui.Yes);
            Assert.Equal(0f, mw.art[0].Stock[0]);
            Ui.Close(mw);
        }

        [Fact]
        public void CopiesToTheChosenPosReportTheirResult()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() =>
            {
                mw.CBPrix.SelectedIndex = 1;
                mw.FnSelectLine(0);
                mw.TSMICopyArticle.PerformClick();
                mw.TSMICopyPrice.PerformClick();
                mw.TSMICopyAllArticles.PerformClick();
                mw.TSMICopyArticle.PerformClick();
                mw.TSMICopyPriceAll.PerformClick();
            }, Ui.Ok, Ui.Ok, Ui.Yes, Ui.Ok, Ui.Ok, Ui.Ok);
            Assert.Equal(new[] { "L'article existe déjà dans ce point de vente", "Prix copié", "Confirmation", "Articles copiés", "L'article existe déjà dans ce point de vente", "Prix copié dans tous les points de vente" }.Length, Ui.Messages.Count);
            Assert.Equal("Articles copiés", Ui.Messages[3]);
            // POS 1 ends with all ten articles active.
            Assert.Equal("10;", Demo.Sql("SELECT COUNT(*) FROM Article_cmd WHERE IDMainPos=1 AND Active=1"));
            Ui.Close(mw);
        }

        [Fact]
        public void BarcodesAndTheCountsOfADay()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() => mw.TSMIBarCode.PerformClick(), Ui.Ok);
            Assert.Equal(new[] { "Codes-barres générés" }, Ui.Messages);
            // Loading the first listed day replaces slot 0 of stock and order, and the promo
            // order, with yesterday's values from GetDailyStockForPOS.
            Ui.Run(() => { mw.CBDays.SelectedIndex = 0; mw.BTLoadDay.PerformClick(); });
            Assert.Equal(3f, mw.art[0].Stock[0]);
            Assert.Equal(3f, mw.art[0].Cmd[0]);
            Assert.Equal(1f, mw.art[0].CmdPromo);
            Assert.Equal(4f, mw.art[2].Stock[0]);
            Ui.Close(mw);
        }
    }
}
