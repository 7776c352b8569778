/*
 * Drives the orders and listing windows from the main window and checks the PDF, Excel, CSV and
 * mail output that they write to the data folders. Each test opens the main window with Ui.Start
 * and clicks a menu item inside Ui.Run. Its replies act on each modal window in the order the
 * windows open. Files are counted afterwards, which is why the constructor empties the export
 * folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StockCommander;
using Xunit;

namespace StockCommander.Tests
{
    [Collection("demo")]
    public class ExportTests
    {
        public ExportTests()
        {
            Demo.Reset();
            // Files left by an earlier test would change the counts asserted below.
            Demo.Clear("xls");
            Demo.Clear("pdf");
            Demo.Clear("csv");
        }

        /// <summary>
        /// Closes the orders window after the inner reply has pressed its buttons; Ui.Run would not
        /// return while that modal window stays open.
        /// </summary>
        static Action<Form> Orders(Action<Form> inside)
        {
            return f => { inside(f); f.Close(); };
        }

        [Fact]
        public void OrderSheetsAndPdfsForTheTickedSuppliersOnly()
        {
            MainWindow mw = Ui.Start();
            Ui.Run(() => mw.TSMIOrders.PerformClick(), Orders(f =>
            {
                // Only the suppliers still ticked are exported: two PDFs, and four sheets from
                // Excel > Imprimer.
                Ui.Find<FlowLayoutPanel>(f, "FLPFourn").Controls.OfType<CheckBox>().First(c => c.Text == "Frigo Service").Checked = false;
                Ui.Click("PDF")(f);
                Ui.Click("Excel > Imprimer")(f);
            }));
            Assert.Equal(2, Demo.Files("pdf", "*.pdf").Length);
            Assert.Equal(4, Demo.Files("xls", "*.xls").Length);
            // Sheets are tab-separated text; the one ending in _0 holds two articles per line,
            // each as reference, name and quantity.
            string sheet = File.ReadAllText(Demo.Files("xls", "*_0.xls")[0]);
            Assert.Contains("R001\tCoca-Cola 33cl\t1\tR002\tFanta 33cl\t2", sheet);
            // Every PDF file begins with the %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(Demo.Files("pdf", "*_1.pdf")[0]));
            Ui.Close(mw);
        }

        [Fact]
        public void OrdersAreMailedWithPdfAndCsvAndASupplierWithoutAddressIsReported()
        {
            // Gives an order to article 9 of POS 0, so that a supplier without a mail address has
            // an order and is reported as not sent.
            Demo.Sql("UPDATE Article_cmd SET CurrentOrder=2 WHERE IDMainPos=0 AND IDArticle=9");
            MainWindow mw = Ui.Start();
            string amounts = null;
            Ui.Run(() => mw.TSMIOrders.PerformClick(), Orders(f =>
            {
                // The amounts box is read before sending; it pads each supplier name to a fixed
                // column, followed by the date seven days back.
                amounts = Ui.Find<TextBox>(f, "TBMontants").Text;
                Ui.Click("PDF + CSV > Mail")(f);
            }), Ui.Ok);
            string summary = Ui.Messages[0];
            Assert.Contains("Email envoyé:commandes@brasserie.example", summary);
            Assert.Contains("Email non envoyé", summary);
            Assert.Contains("PROMO:Email envoyé:bureau@stockcmd.example", summary);
            // Four mails are logged and four CSV files written; one CSV holds the R003 line, with
            // ';' between the fields.
            Assert.Equal("4;", Demo.Sql("SELECT COUNT(*) FROM EMAIL_HISTORY"));
            Assert.Equal(4, Demo.Files("csv", "*.csv").Length);
            Assert.Contains(Demo.Files("csv", "*.csv"), c => File.ReadAllText(c).Contains("R003;Bière blonde 25cl;3"));
            Assert.Contains("Brasserie Dupont         : " + DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), amounts);
            Ui.Close(mw);
        }

        [Fact]
        public void ListingsExportPerSupplierAndOnOnePage()
        {
            MainWindow mw = Ui.Start();
            string[] buttons = { "Listing Articles pour prise de stock", "Listing Articles avec stock", "Listing Articles avec Ref et Prix - POS ouvert", "Listing Articles avec Ref et Prix et Stock - POS ouvert" };
            string withStock = null;
            foreach (string listing in buttons)
            {
                // The first reply picks the listing in the articles window; the second acts on the
                // listing window that this opens.
                Ui.Run(() => mw.TSMIArticles.PerformClick(), f => Ui.Click(listing)(f), l =>
                {
                    // Unticking Frigo Service drops Glace vanille from the screen text and the
                    // sheets, while Sel fin stays.
                    Ui.Find<FlowLayoutPanel>(l, "FLPFourn").Controls.OfType<CheckBox>().First(c => c.Text == "Frigo Service").CheckState = CheckState.Unchecked;
                    withStock = Ui.Find<TextBox>(l, "TXTBtoPrint").Text;
                    Ui.Find<CheckBox>(l, "CKSortFourn").Checked = true;
                    Ui.Click("PDF")(l);
                    l.Close();
                });
            }
            Assert.Equal(2 + 2 * 3, Demo.Files("pdf", "*.pdf").Length);
            Assert.DoesNotContain(Demo.Files("xls", "*.xls"), x => File.ReadAllText(x).Contains("Glace vanille"));
            Assert.Contains(Demo.Files("xls", "*.xls"), x => File.ReadAllText(x).Contains("Sel fin"));
            // the stock columns stay after a supplier is unticked, on screen and in the sheets
            Assert.DoesNotContain("Glace vanille", withStock);
            // Seven '|' fields on the Sel fin line show that the stock columns remain after a
            // supplier is unticked.
            Assert.Contains(withStock.Split('\n'), line => line.Contains("Sel fin") && line.Split('|').Length == 7);
            Assert.Contains(Demo.Files("xls", "*.xls"), x => File.ReadAllText(x).Contains("Sel fin") && File.ReadAllLines(x).Any(line => line.Split('\t').Length == 7));

            Ui.Run(() => mw.TSMIArticles.PerformClick(), f => Ui.Click(buttons[0])(f), l =>
            {
                // With one-page and per-supplier sorting both off, this run must add exactly one
                // PDF.
                Ui.Find<CheckBox>(l, "CKB1Page").Checked = false;
                Ui.Find<CheckBox>(l, "CKSortFourn").Checked = false;
                Ui.Click("PDF")(l);
                l.Close();
            });
            Assert.Equal(2 + 2 * 3 + 1, Demo.Files("pdf", "*.pdf").Length);
            Ui.Close(mw);
        }

        [Fact]
        public void ConfigurationWindowShowsItsToolbar()
        {
            MainWindow mw = Ui.Start();
            // The configuration window asks for its own password first.
            Ui.Run(() => mw.TSMIConfig.PerformClick(), Ui.Password("config"), f =>
            {
                // The toolbar may sit on the form itself or deeper inside it, so both searches are
                // joined; its first item must have an image loaded.
                Assert.NotNull(f.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Concat(f.Controls.OfType<ToolStrip>()).First().Items[0].Image);
                f.Close();
            });
            Ui.Close(mw);
        }
    }
}
