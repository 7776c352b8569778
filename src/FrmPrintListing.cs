/*
 * Shows a text listing of articles in a read-only, monospaced box and sends it to a printer or to
 * an Excel or PDF export, optionally filtered or split by supplier. Each constructor fixes the
 * data source: per-supplier text arrays indexed like the parent's supplier table, plain text with
 * no supplier filter, or a supplier list turned into aligned rows here. The supplier checkboxes in
 * CKBF decide which suppliers are included. The one-page and sort-by-supplier checkboxes pick one
 * of four layouts, both in FnPrint and in FnTempTxtBoxXLS. Those paths swap the part to output
 * into the textbox, because the page handler counts lines there and reads them from myReader, and
 * then they put the saved text back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace StockCommander
{
    public partial class FrmPrintListing : Form
    {
        /// <summary>
        /// Body text per supplier, indexed like the parent's supplier table. Only the table-based
        /// constructor replaces it, so in the other modes it stays an array of NbrFourn nulls.
        /// </summary>
        string[] TxtToPrintFournByFourn = new string[NbrFourn];
        string TxtToPrint = string.Empty;
        /// <summary>
        /// Article count per supplier index. A supplier is printed or exported on its own only when
        /// its count is above zero and its checkbox is checked.
        /// </summary>
        int[] NbrArtPrint = new int[NbrFourn];
        string[] TxtToPrintHeaderByFourn = new string[NbrFourn];
        /// <summary>
        /// One checkbox per supplier slot: slot i matches supplier index i in table mode and list
        /// position i in list mode. A null slot means no checkbox exists. The list generators then
        /// include that supplier, and FrmPrintListing_Load treats a null first slot as a listing
        /// without supplier filtering.
        /// </summary>
        CheckBox[] CKBF = new CheckBox[NbrFourn];
        string Header = string.Empty;
        /// <summary>
        /// Page number drawn in the footer of paged output; the page handler advances it when
        /// another page follows.
        /// </summary>
        int CurrentPage = 1;

        /// <summary>
        /// Place heading put in front of each supplier's header whenever text is assembled per
        /// supplier.
        /// </summary>
        private string HeaderPlace;
        /// <summary>
        /// Source of the lines the page handler draws. It must sit at the start of the text before
        /// each PrintDocument.Print call. It is read forward across pages, so each page continues
        /// where the last one stopped.
        /// </summary>
        StringReader myReader;
        MainWindow frmParent = null;
        /// <summary>
        /// Count of lines drawn so far by this form instance. It decides whether paged output has
        /// more pages and limits the bold header to the first three lines drawn.
        /// </summary>
        int PrintedLines = 0;

        private string XlsOutputFile;
        /// <summary>
        /// Set to true by the two print buttons and to false by the Excel and PDF buttons, just
        /// before the shared export path runs.
        /// </summary>
        private bool directPrint;
        /// <summary>
        /// True for the two supplier-list constructors; it selects the per-supplier export that
        /// rebuilds rows from listFournisseurs.
        /// </summary>
        private bool isBasedOnList = false;
        /// <summary>
        /// True only when the listing carries stock columns, so rebuilds and exports keep using the
        /// stock-aware generator.
        /// </summary>
        private bool isWithStock = false;
        /// <summary>
        /// Last row scanned by AutoFitColumn when it looks for section headings in one-page sorted
        /// sheets.
        /// </summary>
        private int NbrLinesInXLS;
        private string POSName = "";
        private List<fournisseur> listFournisseurs = new List<fournisseur>();

        /// <summary>
        /// Static, so it is set before the instance array initializers above use it as their
        /// length.
        /// </summary>
        private static int NbrFourn = generalSettings.nbrFourn;

        /// <summary>
        /// Table mode: the text arrives prebuilt per supplier. FillFLPFournBasedOnTable runs last
        /// because it reads NbrArtPrint to decide which boxes to check.
        /// </summary>
        public FrmPrintListing(MainWindow frmParent, string Header, string TxtToPrint, string[] TxtToPrintFournByFourn, int[] NbrArtPrint, string[] TxtToPrintHeaderByFourn, string HeaderPlace)
        {
            this.InitializeComponent();
            this.frmParent = frmParent;

            this.Header = Header;

            this.TxtToPrint = TxtToPrint;
            this.TxtToPrintFournByFourn = TxtToPrintFournByFourn;
            this.NbrArtPrint = NbrArtPrint;
            this.TxtToPrintHeaderByFourn = TxtToPrintHeaderByFourn;

            this.HeaderPlace = HeaderPlace;

            FillFLPFournBasedOnTable();
        }

        /// <summary>
        /// Plain mode: there is no supplier data, so CKBF stays all null and the panel and sort
        /// option are hidden. With sorting hidden and left unset by FrmPrintListing_Load, only the
        /// unsorted print and export branches run, and those do not read CKBF.
        /// </summary>
        public FrmPrintListing(MainWindow frmParent, string Header, string TxtToPrint,  string HeaderPlace)
        {

            this.InitializeComponent();
            this.frmParent = frmParent;

            this.Header = Header;

            this.TxtToPrint = TxtToPrint;

            this.HeaderPlace = HeaderPlace;
            FLPFourn.Visible = false;
            CKSortFourn.Visible = false;
        }
        public FrmPrintListing(MainWindow frmParent, string Header, string TxtToPrint, string HeaderPlace, List<fournisseur> listFournisseurs, string POSName)
        {

            this.InitializeComponent();
            this.frmParent = frmParent;

            this.Header = Header;
            this.POSName = POSName;

            // This runs before FillFLPFournBasedOnList, so every CKBF slot is still null and the
            // generator's null test includes every supplier.
            this.TxtToPrint = GenerateTxtToPrintBasedOnList(listFournisseurs, POSName, true);

            this.HeaderPlace = HeaderPlace;
            this.listFournisseurs = listFournisseurs;

            FillFLPFournBasedOnList();
            isBasedOnList = true;

        }

        public FrmPrintListing(MainWindow frmParent, string Header, string TxtToPrint, string HeaderPlace, List<fournisseur> listFournisseurs, string POSName, string stock)
        {

            this.InitializeComponent();
            this.frmParent = frmParent;

            this.Header = Header;
            this.POSName = POSName;

            // As in the list constructor, the rows are generated while CKBF is still empty, so
            // every supplier is included at first.
            this.TxtToPrint = GenerateTxtToPrintBasedOnListWithStock(listFournisseurs, POSName, true);
            // Recorded so that checkbox rebuilds and per-supplier exports keep the stock columns.
            isWithStock = true;

            this.HeaderPlace = HeaderPlace;
            this.listFournisseurs = listFournisseurs;

            FillFLPFournBasedOnList();
            isBasedOnList = true;

        }

        /// <summary>
        /// Builds one line per article, each starting with CRLF so the result can follow a header
        /// directly. Columns are separated by '|' and padded: point-of-sale name to 20, short name
        /// as returned by GetShortName(30), reference to 10, supplier name to 30, price with a euro
        /// sign to 10, then current and minimum stock to 10 each. For example, stock 4 becomes "4"
        /// followed by nine spaces.
        /// </summary>
        private string GenerateTxtToPrintBasedOnListWithStock(List<fournisseur> listFournisseurs, string POSName, bool checkCheckBox)
        {
            string tmpStr1 = string.Empty;
            int i = 0;
            foreach (fournisseur fourn in listFournisseurs)
            {
                // List position i pairs with CKBF[i]. With checkCheckBox false, every supplier is
                // taken without reading CKBF. With true, a supplier is taken when its box is
                // checked or when it has no box yet.
                if(!checkCheckBox || (checkCheckBox && CKBF[i] != null && CKBF[i].Checked) || CKBF[i] == null)
                {
                    foreach (var item in fourn.GetListArticle())
                    {
                        tmpStr1 += "\r\n";
                        tmpStr1 += POSName.PadRight(20);
                        tmpStr1 += "|" + item.GetShortName(30);
                        tmpStr1 += "|" + item.Ref.PadRight(10);
                        // The supplier name comes from the parent's table through the article's
                        // own supplier index, not from the list entry being iterated.
                        tmpStr1 += "|" + frmParent.fourn[item.Fournisseur].Name.PadRight(30);
                        tmpStr1 += "|" + (item.PrixAchat.ToString()+"€").PadRight(10);
                        tmpStr1 += "|" + item.GetCurrentStock().ToString().PadRight(10);
                        tmpStr1 += "|" + item.StockMin.ToString().PadRight(10);
                    }
                }
                i++;
            }
            return tmpStr1;
        }
        /// <summary>
        /// Same row layout as the stock variant, without the two stock columns.
        /// </summary>
        public string GenerateTxtToPrintBasedOnList(List<fournisseur> listFournisseurs, string POSName, bool checkCheckBox)
        {
            string tmpStr1 = string.Empty;
            int i = 0;
            foreach (fournisseur fourn in listFournisseurs)
            {
                if(!checkCheckBox || (checkCheckBox && CKBF[i] != null && CKBF[i].Checked) || CKBF[i] == null)
                {
                    foreach (var item in fourn.GetListArticle())
                    {
                        tmpStr1 += "\r\n";
                        tmpStr1 += POSName.PadRight(20);
                        tmpStr1 += "|"+ item.GetShortName(30);
                        tmpStr1 += "|"+ item.Ref.PadRight(10);
                        tmpStr1 += "|"+ frmParent.fourn[item.Fournisseur].Name.PadRight(30);
                        tmpStr1 += "|"+ (item.PrixAchat.ToString()+"€").PadRight(10);
                    }
                }
                i++;
            }
            return tmpStr1;
        }

        /// <summary>
        /// Goes through the export path with direct printing, exactly like BTExcelPrint_Click;
        /// FnPrint is not called from here.
        /// </summary>
        private void BTPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;
            FnTempTxtBoxXLS();
        }

        /// <summary>
        /// Prints text through PrintDocument. Each of the four branches loads text into the textbox
        /// and myReader, prints, then restores the saved textbox text. PrintDocument.Print raises
        /// the page events before it returns, so the restore only happens after every page is
        /// drawn.
        /// </summary>
        private void FnPrint()
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            PrintDialog pdd = new PrintDialog();
            pdd.Document = pd;
            pd.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);
            // 0 prints straight to the default printer and reports a failure in a message box; 1
            // shows the print dialog and prints only when the user confirms with OK.
            int defPrinter = 0;
            if (CKBDefautPrinter.Checked)
            {
                defPrinter = 0;
            }
            else
            {
                defPrinter = 1;
            }

            // One page, unsorted: the whole textbox goes on a single page, with the font shrunk
            // according to the line count.
            if (CKB1Page.Checked && !CKSortFourn.Checked)
            {
                myReader = new StringReader(TXTBtoPrint.Text);
                string tmpStr = TXTBtoPrint.Text;
                myReader = new StringReader(TXTBtoPrint.Text);
                if (defPrinter == 1)
                {
                    if (pdd.ShowDialog() == DialogResult.OK)
                    {
                        pd.Print();
                    }
                }
                else
                {
                    try
                    {
                        pd.Print();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + error, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                TXTBtoPrint.Text = tmpStr;
                return;
            }
            else if (!CKB1Page.Checked && !CKSortFourn.Checked)
            {
                // Paged, unsorted: the page handler splits the same text into 60-line pages, each
                // with a page footer.
                myReader = new StringReader(TXTBtoPrint.Text);
                string tmpStr = TXTBtoPrint.Text;
                myReader = new StringReader(TXTBtoPrint.Text);
                if (defPrinter == 1)
                {
                    if (pdd.ShowDialog() == DialogResult.OK)
                    {
                        pd.Print();
                    }
                }
                else
                {
                    try
                    {
                        pd.Print();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + error, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                TXTBtoPrint.Text = tmpStr;
                return;
            }
            else if (!CKB1Page.Checked && CKSortFourn.Checked)
            {
                string tmpStr = TXTBtoPrint.Text;
                TXTBtoPrint.Text = string.Empty;
                // Paged, sorted: one print job per supplier index that has articles and a checked
                // box. Each job is built from HeaderPlace, that supplier's header and its body. In
                // dialog mode the dialog appears once per supplier. Each job comes out as one page
                // at 10 pt, because in this mode the page handler neither shrinks the font nor
                // splits pages.
                for (int i = 0; i < frmParent.NbrFournUse; i++)
                {
                    if (NbrArtPrint[i] > 0 && CKBF[i].Checked)
                    {
                        TXTBtoPrint.Text = HeaderPlace;
                        TXTBtoPrint.Text += TxtToPrintHeaderByFourn[i];
                        TXTBtoPrint.Text += TxtToPrintFournByFourn[i];
                        myReader = new StringReader(TXTBtoPrint.Text);
                        if (defPrinter == 1)
                        {
                            if (pdd.ShowDialog() == DialogResult.OK)
                            {
                                pd.Print();
                            }
                        }
                        else
                        {
                            try
                            {
                                pd.Print();
                            }
                            catch (Exception error)
                            {
                                MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + error, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // Waits 100 ms after every supplier index, whether or not anything was printed
                    // for it.
                    System.Threading.Thread.Sleep(100);
                }
                TXTBtoPrint.Text = tmpStr;
                return;
            }
            else if (CKB1Page.Checked && CKSortFourn.Checked)
            {
                // One page, sorted: the selected suppliers' headers and bodies follow a single
                // HeaderPlace and go out as one job. The reader is recreated after each append, so
                // it ends up over the full text.
                string tmpStr = TXTBtoPrint.Text;
                TXTBtoPrint.Text = string.Empty;
                TXTBtoPrint.Text += HeaderPlace;
                for (int i = 0; i < frmParent.NbrFournUse; i++)
                {
                    if (NbrArtPrint[i] > 0 && CKBF[i].Checked)
                    {
                        TXTBtoPrint.Text += TxtToPrintHeaderByFourn[i];
                        TXTBtoPrint.Text += TxtToPrintFournByFourn[i];
                        myReader = new StringReader(TXTBtoPrint.Text);
                    }
                }
                if (defPrinter == 1)
                {
                    if (pdd.ShowDialog() == DialogResult.OK)
                    {
                        pd.Print();
                    }
                }
                else
                {
                    try
                    {
                        pd.Print();
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + error, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                TXTBtoPrint.Text = tmpStr;
            }
        }


        /// <summary>
        /// This draws one page. In one-page mode every line of the textbox goes on the same page
        /// and the font shrinks with the line count. For example, 80 lines gives 8 pt and 130 lines
        /// gives 6 pt. At 140 lines or more it is 5 pt. In paged mode (neither box
        /// checked) it draws 60 lines per page and a "Page x / n" footer.
        /// </summary>
        private void myPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The line count comes from the textbox, not from myReader, so callers must load the
            // same text into both.
            int lineNbr = TXTBtoPrint.Lines.Length;
            Brush brush = Brushes.Black;
            float FontSize = 10;
            if (CKB1Page.Checked)
            {
                if (lineNbr < 60)
                {
                    FontSize = 10;
                }
                else if (lineNbr < 75)
                {
                    FontSize = 9;
                }
                else if (lineNbr < 100)
                {
                    FontSize = 8;
                }
                else if (lineNbr < 120)
                {
                    FontSize = 7;
                }
                else if (lineNbr < 140)
                {
                    FontSize = 6;
                }
                else
                {
                    FontSize = 5;
                }
            }
            // The bold second header line is 11 pt, whatever size the body font has shrunk to.
            float FontSizeHeader = 11;
            Font usedFont = new Font("Courier New", FontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
            Graphics g = e.Graphics;
            var line = "empty";
            float linesPerPage = 0;
            float leftMargin = 30;
            float topMargin = 10;
            int nbrPages = 1;
            // By default one page holds every line. Paged unsorted mode caps a page at 60 lines
            // and computes the page count: 125 lines give ceiling(125 / 60) = 3 pages.
            int nbrLinesOnPage = lineNbr;
            if (!CKB1Page.Checked && !CKSortFourn.Checked)
            {
                nbrLinesOnPage = 60;
                decimal dlineNbr = Convert.ToDecimal(lineNbr);
                decimal dLinesOnPage = Convert.ToDecimal(nbrLinesOnPage);
                nbrPages = Convert.ToInt32(Math.Ceiling(dlineNbr / dLinesOnPage));
            }
            for (int i = 0; i < nbrLinesOnPage; i++)
            {
                line = myReader.ReadLine();
                // Each line's font is disposed before the next one is created, and the final font
                // is disposed after the loop.
                usedFont.Dispose();
                // Only the first three lines this form ever draws get the bold header style.
                // PrintedLines only grows, so later pages and later jobs of the same form show no
                // bold header.
                if (i < 3 && PrintedLines < 3)
                {
                    if (i == 1)
                    {
                        usedFont = new Font("Courier New", FontSizeHeader, FontStyle.Bold, GraphicsUnit.Point, 0);
                    }
                    else
                    {
                        usedFont = new Font("Courier New", FontSize, FontStyle.Bold, GraphicsUnit.Point, 0);
                    }
                    // Row y is topMargin + 1 plus i times the height of that row's font, so rows
                    // follow the current font's line grid.
                    linesPerPage = topMargin + 1 + usedFont.GetHeight(e.Graphics) * i;
                    g.DrawString(line, usedFont, brush, leftMargin, linesPerPage, new StringFormat());
                }
                else
                {
                    // Body lines are italic and underlined on even rows and underlined only on odd
                    // rows. The row index restarts on each page, and 60 is even, so the pattern
                    // stays in step across pages.
                    if (i % 2 == 0)
                    {
                        usedFont = new Font("Courier New", FontSize, FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, 0);
                        brush = Brushes.Black;
                    }
                    else
                    {
                        usedFont = new Font("Courier New", FontSize, FontStyle.Underline, GraphicsUnit.Point, 0);
                        brush = Brushes.Black;
                    }
                    linesPerPage = topMargin + 1 + usedFont.GetHeight(e.Graphics) * i;
                    g.DrawString(line, usedFont, brush, leftMargin, linesPerPage, new StringFormat());
                }
                PrintedLines++;
            }
            usedFont.Dispose();
            if (!CKB1Page.Checked && !CKSortFourn.Checked)
            {

                usedFont = new Font("Courier New", FontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
                brush = Brushes.Black;
                // The footer sits five rows below the 60-line grid.
                linesPerPage = topMargin + 1 + usedFont.GetHeight(e.Graphics) * (60 + 5);
                g.DrawString("                                       Page " + CurrentPage + " / " + nbrPages, usedFont, brush, leftMargin, linesPerPage, new StringFormat());
                usedFont.Dispose();
                // Trace for 125 lines: after page 1 PrintedLines is 60, after page 2 it is 120,
                // both below 125, so more pages follow. Page 3 reads 60 more and reaches 180,
                // which ends the job; its footer reads "Page 3 / 3".
                if (PrintedLines < lineNbr)
                {
                    e.HasMorePages = true;
                    CurrentPage++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                // One-page and sorted modes always stop after the first page.
                e.HasMorePages = false;
            }
        }

        private void BTNote_Click(object sender, EventArgs e)
        {
            // Lets the user edit the text; print and export read the textbox, so they use the
            // edited text.
            TXTBtoPrint.ReadOnly = false;
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Creates a checkbox for every supplier index below NbrFournUse, so FnPrint and the
        /// exports can dereference CKBF[i] at any such index. Only named suppliers with articles to
        /// print are checked and shown. The rest stay unchecked and off the panel, which leaves
        /// them out.
        /// </summary>
        private void FillFLPFournBasedOnTable()
        {
            for (int i = 0; i < frmParent.NbrFournUse; i++)
            {
                CKBF[i] = new CheckBox();
                CKBF[i].Size = new System.Drawing.Size(100, 20);
                CKBF[i].Text = frmParent.fourn[i].Name;
                if (frmParent.fourn[i].Name != string.Empty)
                {
                    if (NbrArtPrint[i] > 0)
                    {
                        CKBF[i].Checked = true;
                        FLPFourn.Controls.Add(CKBF[i]);
                    }
                }
            }
        }

        /// <summary>
        /// List counterpart: one checkbox per list position, checked and shown only for a named
        /// supplier with at least one article. The handler is attached after the first Checked
        /// assignment, so filling the panel triggers no rebuild; later toggles of any box do.
        /// </summary>
        private void FillFLPFournBasedOnList()
        {
            int i = 0;
            foreach (var fourn in listFournisseurs)
            {
                CKBF[i] = new CheckBox();
                CKBF[i].Size = new System.Drawing.Size(100, 20);
                CKBF[i].Text = fourn.Name;
                if (fourn.Name != string.Empty)
                {
                    if (fourn.GetListArticle().Count > 0)
                    {
                        CKBF[i].Checked = true;
                        FLPFourn.Controls.Add(CKBF[i]);
                    }
                }
                CKBF[i].CheckStateChanged += FrmPrintListing_CheckStateChanged;
                i++;
            }
        }
        private void FrmPrintListing_CheckStateChanged(object sender, EventArgs e)
        {
            // The rebuild uses the variant the form was opened with, and Header is prefixed
            // again because TxtToPrint holds only article lines.
            TxtToPrint = isWithStock ? GenerateTxtToPrintBasedOnListWithStock(listFournisseurs, POSName, true) : GenerateTxtToPrintBasedOnList(listFournisseurs, POSName, true);
            TXTBtoPrint.Text = Header + TxtToPrint;
        }

        private void FrmPrintListing_Load(object sender, EventArgs e)
        {
            TXTBtoPrint.Text = Header + TxtToPrint;
            BTNote.Visible = false;
            // Only a listing with supplier checkboxes can be sorted by supplier.
            if (CKBF[0] != null) CKSortFourn.Checked = frmParent.PrintFournByFourn;
        }

        /// <summary>
        /// Builds a two-column checklist of short names for articles whose supplier box is checked,
        /// each padded to 35 and followed by an empty box. It reads CKBF through each article's
        /// supplier index, so every such index needs a checkbox.
        /// </summary>
        private string FnGenerateListing1PageNoHeaderNotSorted()
        {
            string result = string.Empty;
            int toPrint = 0;
            int nbrLinesPerCol = 0;
            // Fixed buffers of 999 names, set to empty strings so the output loop can tell filled
            // slots from unused ones.
            string[] tmpLineCol1 = new string[999];
            string[] tmpLineCol2 = new string[999];
            for (int i = 0; i < 999; i++)
            {
                tmpLineCol1[i] = string.Empty;
                tmpLineCol2[i] = string.Empty;
            }
            toPrint = 0;
            nbrLinesPerCol = 0;
            for (int i = 0; i < frmParent.NbrArt; i++)
            {
                if (CKBF[frmParent.art[i].Fournisseur].Checked)
                {
                    toPrint++;
                }

            }
            // Rows per column is toPrint halved and rounded up: 5 articles give 3 rows, and 6 also
            // give 3.
            if (toPrint != 0)
            {
                nbrLinesPerCol = 0;
                if (toPrint % 2 == 0)
                {
                    nbrLinesPerCol = toPrint / 2;
                }
                else
                {
                    nbrLinesPerCol = (toPrint / 2) + 1;
                }
                int k = 0;
                int l = 0;
                for (int i = 0; i < frmParent.NbrArt; i++)
                {
                    if (CKBF[frmParent.art[i].Fournisseur].Checked)
                    {
                        if (k <= nbrLinesPerCol)
                        {
                            tmpLineCol1[k] = frmParent.art[i].GetShortName();
                            k++;
                        }
                        else
                        {
                            tmpLineCol2[l] = frmParent.art[i].GetShortName();
                            l++;
                        }
                    }
                }
                // A row is written only where the left column has a name; the separator and
                // right-hand name are added only when the right slot is filled.
                for (int i = 0; i < toPrint; i++)
                {
                    if (tmpLineCol1[i] != string.Empty)
                    {
                        result += "\r\n" + tmpLineCol1[i].PadRight(35, ' ');
                        result += "[    ]";
                        if (tmpLineCol2[i] != string.Empty)
                        {
                            result += " | ";
                            result += tmpLineCol2[i].PadRight(35, ' ');
                            result += "[    ]";
                        }
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Another two-column layout: the left column takes article indexes from 0 up to
        /// nbrLinesPerCol - 1, and the right column starts at index nbrLinesPerCol and advances
        /// with z.
        /// </summary>
        private string FnGen()
        {
            string tmpStr = string.Empty;
            int toPrint = 0;
            int nbrLinesPerCol = 0;
            int next = 0;
            int z = 0;
            for (int i = 0; i < frmParent.NbrArt; i++)
            {
                if (CKBF[frmParent.art[i].Fournisseur].Checked)
                {
                    toPrint++;
                }
            }
            // next is 1 for an even count and 0 for an odd one; with an odd count the last row has
            // no right-hand entry. Example: 5 articles give 3 rows, the right entries come from
            // indexes 3 and 4, and the third row stands alone.
            if (toPrint % 2 == 0)
            {
                nbrLinesPerCol = toPrint / 2;
                next = 1;
            }
            else
            {
                nbrLinesPerCol = (toPrint / 2) + 1;
                next = 0;
            }
            z = nbrLinesPerCol;
            for (int i = 0; i < nbrLinesPerCol; i++)
            {
                if (CKBF[frmParent.art[i].Fournisseur].Checked)
                {
                    tmpStr += "\r\n" + frmParent.art[i].GetShortName();
                    tmpStr += "[    ]";
                    // "[    ]" is 6 characters long, so this loop adds one space before the
                    // separator.
                    for (int j = "[    ]".Length; j < 7; j++)
                    {
                        tmpStr += " ";
                    }
                    tmpStr += "| ";
                    if (next != 0 || i != nbrLinesPerCol - 1)
                    {
                        tmpStr += frmParent.art[z].GetShortName();
                        tmpStr += "[    ]";
                    }
                    z++;
                }
            }
            return tmpStr;
        }

        /// <summary>
        /// Releases a COM wrapper through Marshal.ReleaseComObject, reports any failure in a
        /// message box, and forces a garbage collection in every case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Formats worksheet column col with 8 pt text and continuous borders, bolds the heading
        /// rows of the current layout, then fits the width. Rows 1 and 2 are headings in every
        /// layout. Row 3 is a heading in one-page unsorted and paged sorted layouts, and row 4 only
        /// in paged sorted.
        /// </summary>
        public void AutoFitColumn(Microsoft.Office.Interop.Excel.Worksheet ws, int col)
        {
            ws.Cells[1, col].EntireColumn.Font.Size = 8;
            ws.Cells[1, col].EntireColumn.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            ws.Cells[1, col].EntireRow.Font.Bold = true;
            ws.Cells[2, col].EntireRow.Font.Bold = true;
            ws.Cells[1, col].EntireRow.Font.Size = 10;
            ws.Cells[2, col].EntireRow.Font.Size = 9;
            if (CKB1Page.Checked && !CKSortFourn.Checked || !CKB1Page.Checked && CKSortFourn.Checked)
            {
                ws.Cells[3, col].EntireRow.Font.Bold = true;
                ws.Cells[3, col].EntireRow.Font.Size = 9;
            }
            if (!CKB1Page.Checked && CKSortFourn.Checked)
            {
                ws.Cells[4, col].EntireRow.Font.Bold = true;
                ws.Cells[4, col].EntireRow.Font.Size = 9;
            }
            // One-page sorted sheets hold several supplier sections, so headings are found by
            // scanning column A from row 1 to NbrLinesInXLS. A row is bolded when its text
            // contains "Article" or any non-empty supplier name, and the inner loop stops at the
            // first supplier that matches.
            if (CKB1Page.Checked && CKSortFourn.Checked)
            {
                for (int i = 1; i <= NbrLinesInXLS; i++)
                {
                    string tmpStrName = ws.Cells[i, 1].Text;
                    if (tmpStrName.Contains("Article"))
                    {
                        ws.Cells[i, col].EntireRow.Font.Bold = true;
                        ws.Cells[i, col].EntireRow.Font.Size = 9;
                    }
                    else if (tmpStrName != string.Empty)
                    {
                        bool ok = false;
                        for (int j = 0; !ok && j < frmParent.NbrFournUse; j++)
                        {
                            if (frmParent.fourn[j].Name != string.Empty && tmpStrName.Contains(frmParent.fourn[j].Name))
                            {
                                ws.Cells[i, col].EntireRow.Font.Bold = true;
                                ws.Cells[i, col].EntireRow.Font.Size = 9;
                                ok = true;
                            }
                        }
                    }
                }
            }
            ws.Cells[1, col].EntireColumn.AutoFit();
        }

        /// <summary>
        /// Same path as BTPrint_Click: export with direct printing.
        /// </summary>
        private void BTExcelPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;
            FnTempTxtBoxXLS();
        }

        /// <summary>
        /// Exports without direct printing.
        /// </summary>
        private void BTExcel_Click(object sender, EventArgs e)
        {
            directPrint = false;
            FnTempTxtBoxXLS();
        }
        private void FnTempTxtBoxXLS()
        {
            // Default export: not sent by mail and not converted to PDF.
            FnTempTxtBoxXLS(false,false);
        }

        /// <summary>
        /// The export mirrors the print branches; unsorted, on one page or not, the whole listing
        /// is one sheet. The second argument of FnGenerateXLS is 99 for a
        /// whole-listing sheet and a supplier index for a per-supplier sheet. The current textbox
        /// text is saved and restored around each export.
        /// </summary>
        private void FnTempTxtBoxXLS(bool sendPerMail, bool toPDF)
        {
            // Unsorted: the textbox text goes out as one sheet, on one page or not.
            if (!CKSortFourn.Checked)
            {
                myReader = new StringReader(TXTBtoPrint.Text);
                string tmpStr = TXTBtoPrint.Text;

                FnGenerateXLS(TXTBtoPrint.Text, 99, sendPerMail, toPDF);
                TXTBtoPrint.Text = tmpStr;
            }
            else if (!CKB1Page.Checked && CKSortFourn.Checked)
            {
                // Paged sorted: one sheet per supplier index that has articles and a checked box,
                // passing that index so the sheet covers a single supplier.
                string tmpStr = TXTBtoPrint.Text;
                TXTBtoPrint.Text = string.Empty;
                for (int i = 0; i < frmParent.NbrFournUse; i++)
                {
                    if (NbrArtPrint[i] > 0 && CKBF[i].Checked)
                    {
                        TXTBtoPrint.Text = HeaderPlace;
                        TXTBtoPrint.Text += TxtToPrintHeaderByFourn[i];
                        TXTBtoPrint.Text += TxtToPrintFournByFourn[i];

                        FnGenerateXLS(TXTBtoPrint.Text, i, sendPerMail, toPDF);
                    }
                    System.Threading.Thread.Sleep(100);
                }
                TXTBtoPrint.Text = tmpStr;
            }
            else if (CKB1Page.Checked && CKSortFourn.Checked)
            {
                // Table mode joins every selected supplier after one HeaderPlace into a single
                // whole-listing sheet.
                if (!isBasedOnList)
                {

                    string tmpStr = TXTBtoPrint.Text;
                    TXTBtoPrint.Text = string.Empty;
                    TXTBtoPrint.Text += HeaderPlace;
                    for (int i = 0; i < frmParent.NbrFournUse; i++)
                    {
                        if (NbrArtPrint[i] > 0 && CKBF[i].Checked)
                        {
                            TXTBtoPrint.Text += TxtToPrintHeaderByFourn[i];
                            TXTBtoPrint.Text += TxtToPrintFournByFourn[i];
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                    FnGenerateXLS(TXTBtoPrint.Text, 99, sendPerMail, toPDF);
                    TXTBtoPrint.Text = tmpStr;
                }
                else
                {
                    // List mode walks CKBF until the first null slot or the end of the array,
                    // exporting one sheet per checked list entry that has articles. Each
                    // one-supplier list is generated with checkCheckBox false, so its box is not
                    // tested again. Header is added in front because the generators return rows
                    // only.
                    int i = 0;
                    string tmpStrNoHeader = TXTBtoPrint.Text;
                    while (i < CKBF.Length && CKBF[i] != null)
                    {
                        if (CKBF[i].Checked && listFournisseurs.ElementAt(i).GetListArticle().Count > 0)
                        {
                            TXTBtoPrint.Text = string.Empty;
                            TXTBtoPrint.Text += Header;
                            List<fournisseur> tmpFournsList = new List<fournisseur>();
                            tmpFournsList.Add(listFournisseurs.ElementAt(i));
                            TXTBtoPrint.Text += isWithStock ? GenerateTxtToPrintBasedOnListWithStock(tmpFournsList, POSName, false) : GenerateTxtToPrintBasedOnList(tmpFournsList, POSName, false);
                            FnGenerateXLS(TXTBtoPrint.Text, i, sendPerMail, toPDF);
                        }
                        i++;
                    }
                    TXTBtoPrint.Text = tmpStrNoHeader;
                }
            }
        }
        private void FnGenerateXLS(string tmpStr, int f)
        {
            // Shorthand for an export that is neither sent by mail nor converted to PDF.
            FnGenerateXLS(tmpStr, f, false,false);
        }

        private void BTPDF_Click(object sender, EventArgs e)
        {
            // Exports to PDF without direct printing.
            directPrint = false;
            FnTempTxtBoxXLS(false,true);
        }
    }
}
