/*
 * Shows one editable text holding a header and one block per supplier, each block closed by a line
 * of exactly "***". It lets the user pick suppliers and then print, export or mail each picked
 * block. FrmPrint_Load must run before any button, because it creates the supplier check boxes
 * (CKBF) and loads the order history. Every output path first calls FnUpdateTxtFourn, which
 * re-splits the edited text on the "***" lines back into TxtFourn. The export path,
 * FnTempTxtBoxXLS, can also split a block into CSV files at "#bon" lines and send the combined
 * promo mail. The second tab lists order amounts per supplier, each followed by its latest history
 * records.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace StockCommander
{
    public partial class FrmPrint : Form
    {
        /// <summary>
        /// Reader over TXTBTemp that myPrintDocument_PrintPage pulls lines from; it is kept as a
        /// field so each later page resumes where the previous page stopped.
        /// </summary>
        private StringReader myReader = null;
        /// <summary>
        /// Recreated on every page, so the header is drawn at the top of each page.
        /// </summary>
        private StringReader myReaderHeader = null;
        private MainWindow frmParent;
        /// <summary>
        /// Count of TXTBTemp lines consumed so far across PrintPage calls; it is reset to 0 only
        /// when the last page is done, so a print job must start with it at 0.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Read once when the type is initialised; it sizes every per-supplier array below, and
        /// index a in those arrays means supplier a.
        /// </summary>
        private static int NbrFourn = generalSettings.nbrFourn;
        private string TxtToPrint = string.Empty;
        private string Header = string.Empty;
        /// <summary>
        /// Filled in FrmPrint_Load; every button handler reads CKBF[a].Checked for all suppliers,
        /// so no handler may run before Load.
        /// </summary>
        private CheckBox[] CKBF = new CheckBox[NbrFourn];
        private int[] NbrLineFourn = new int[NbrFourn];
        private int[] NbrArtToPrintFourn = new int[NbrFourn];
        /// <summary>
        /// Off-screen box holding one supplier's text; its Lines drive the page count and the title
        /// lines in PrintPage.
        /// </summary>
        private TextBox TXTBTemp = new TextBox();
        /// <summary>
        /// The constructor replaces this with the caller's array reference, so FnUpdateTxtFourn
        /// writes the user's edits straight into the caller's array.
        /// </summary>
        private string[] TxtFourn = new string[NbrFourn];
        /// <summary>
        /// Current page shown in the footer; it goes up per extra page and returns to 1 at job end.
        /// </summary>
        private int PageNumber = 1;
        private double NbrPages = 1;
        /// <summary>
        /// 3 moves the printed left edge from 30 to 10; 1, 2 and 3 pick which worksheet rows
        /// AutoFitColumn makes bold.
        /// </summary>
        private int CmdType;
        private string XlsOutputFile;
        /// <summary>
        /// Set to true by the two print buttons and false by the Excel, PDF and mail buttons,
        /// always just before FnTempTxtBoxXLS runs.
        /// </summary>
        private bool directPrint = false;
        private string POSName = "";
        /// <summary>
        /// Matches the first field of history-file lines; in cloud mode currentPlace - 1 is passed
        /// as the POS index.
        /// </summary>
        private int currentPlace = 0;
        /// <summary>
        /// Filled by LoadCommandHistory in file order; GetHistoryForFournisseur sorts it newest
        /// first each time it reads it.
        /// </summary>
        private List<Commande> listCommandesHistory = new List<Commande>();
        private String StockCmdCodeClient = "";
        private String refCmdGeneric = "";
        /// <summary>
        /// Office address used as the recipient or copy in promo mails; SendPromoACmd may overwrite
        /// it.
        /// </summary>
        private String emailBureau = "";
        /// <summary>
        /// Its indexmail is cycled through 1, 2, 3 by FnTempTxtBoxXLS while mailing.
        /// </summary>
        private email MyEmail;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox TXTBtoPrint;
        private System.Windows.Forms.Button BTPrint;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTCancel;
        private System.Windows.Forms.FlowLayoutPanel FLPFourn;
        private System.Windows.Forms.CheckBox CKBDefautPrinter;
        private System.Windows.Forms.Label LBLSautPage;
        private System.Windows.Forms.Button BTExcelPrint;
        private System.Windows.Forms.Button BTExcel;
        private System.Windows.Forms.Button BTSendPerMail;
        private System.Windows.Forms.Button BTPDF;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabImpression;
        private System.Windows.Forms.TabPage TabMontants;
        private System.Windows.Forms.Button BTCancelMontants;
        private System.Windows.Forms.Button BTNoteMontants;
        private System.Windows.Forms.TextBox TBMontants;
        private System.Windows.Forms.Button BTSendPerMailWithCSV;

        public FrmPrint(MainWindow frmParent, string Header, string[] TxtFourn, int[] NbrArtToPrintFourn, int CmdType, int currentPlace, String refCmdGeneric, String StockCmdCodeClient)
        {
            // Must come first: FnInitTXTBoxPrint below writes into TXTBtoPrint, which this call
            // creates.
            InitializeComponent();

            emailBureau = settingMgr.GetEmailFromCommandes();

            this.frmParent = frmParent;
            this.Header = Header;
            this.TxtFourn = TxtFourn;
            this.NbrArtToPrintFourn = NbrArtToPrintFourn;
            this.CmdType = CmdType;
            // POSName and refCmdGeneric receive the same value; POSName is the one used in promo
            // mail subjects and bodies.
            this.POSName = refCmdGeneric;
            this.currentPlace = currentPlace;
            this.refCmdGeneric = refCmdGeneric;
            this.StockCmdCodeClient = StockCmdCodeClient;

            // Needs Header and TxtFourn already assigned; TxtFourn must hold NbrFourn entries.
            FnInitTXTBoxPrint();

            MyEmail = emailMgr.GetEmailInstanceAndConfigFromCloudDALDENIA();
        }
        // Initializes the text box to print
        private void FnInitTXTBoxPrint()
        {
            //Header Info
            TXTBtoPrint.Text = Header;
            // Separator lines of exactly "***" mark the block borders. Two suppliers give Header,
            // "***", block 0, "***", block 1, "***". FnUpdateTxtFourn only matches whole lines, so
            // each block is expected to start with a line break.
            TXTBtoPrint.Text += "\r\n***";

            // 1 X line for each supplier
            for (int a = 0; a < NbrFourn; a++)
            {
                // An empty block still gets its closing marker, so the a-th block between markers
                // always belongs to supplier a.
                if (TxtFourn[a] != string.Empty)
                {
                    TXTBtoPrint.Text += TxtFourn[a];
                }
                TXTBtoPrint.Text += "\r\n***";
            }
        }
        /// <summary>
        /// Goes through the same export path as BTExcelPrint, with printing flagged by directPrint,
        /// not through FnPrint.
        /// </summary>
        private void BTPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;

            FnTempTxtBoxXLS(false, false);
        }
        // Print function for each form
        private void FnTempTxtBox()
        {
            // Prints each checked supplier's block as its own job, re-reading the user's edits
            // before each one.
            string tmpStr = string.Empty;
            for (int a = 0; a < NbrFourn; a++)
            {
                tmpStr = string.Empty;
                if (CKBF[a].Checked)
                {
                    FnUpdateTxtFourn();
                    tmpStr += TxtFourn[a];
                    tmpStr += "\r\n";
                    FnPrint(tmpStr);
                    // Adds a further pause of about one second between jobs, on top of the one
                    // inside FnPrint.
                    Thread.Sleep(1001);
                }
            }
        }
        // Actualize Textbox with the value modifyed by the user
        private void FnUpdateTxtFourn()
        {
            // Skips the header by reading up to the first "***" line. Each supplier then receives
            // the lines up to the next marker, each prefixed by "\r\n". Example:
            // "H\r\n***\r\nA1\r\nA2\r\n***\r\n***" gives TxtFourn[0] = "\r\nA1\r\nA2" and
            // TxtFourn[1] = "". A deleted marker merges two blocks and shifts the later ones.
            // Entries past the end of the text become empty.
            StringReader myReader = new StringReader(TXTBtoPrint.Text);
            string marker;
            do
            {
                marker = myReader.ReadLine();
            } while (marker != null && marker != "***");
            for (int a = 0; a < NbrFourn; a++)
            {
                TxtFourn[a] = string.Empty;
                string line = myReader.ReadLine();
                while (line != null && line != "***")
                {
                    TxtFourn[a] += "\r\n" + line;
                    line = myReader.ReadLine();
                }
            }
        }
        // Function to print
        private void FnPrint(string tmpStr)
        {
            // PrintPage reads TXTBTemp, so the text must be set before pd.Print starts raising
            // pages.
            TXTBTemp.Text = tmpStr;
            PrintDocument pd = new PrintDocument();
            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.Document = pd;
            pd.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);
            myReader = new StringReader(TXTBTemp.Text);
            int dialogue = 0;
            if (CKBDefautPrinter.Checked)
                dialogue = 0;
            else
                dialogue = 1;

            if (dialogue == 1)
            {
                // Cancelling the dialog prints nothing; exceptions are caught only on the
                // default-printer branch below.
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    pd.Print();
            }
            else
            {
                try
                {
                    pd.Print();
                }
                catch (Exception ppException)
                {
                    System.Windows.Forms.MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + ppException, "Erreur", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // One more second of pause after each job, whichever printer path was taken.
            Thread.Sleep(1001);
        }
        private void myPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Page count is recomputed on every page: 60 text lines per page (65 - 5). Example:
            // 130 lines gives 130 / 60 = 2.17, rounded up to 3, printed as "Page 1 / 3".
            double NbrLine = TXTBTemp.Lines.Length;
            double LineMax = 69 - 4;
            double Tmp = NbrLine / (LineMax - 5);
            NbrPages = Math.Ceiling(Tmp);

            float fontsize = 8.5f;
            float titlesize = 11f;

            // The y of each line is computed from the height of whichever font is current at that
            // step, so line spacing follows the previous line's font.
            System.Drawing.Font printFont = new System.Drawing.Font("Courier New", fontsize, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);

            //On commence l'impression
            Graphics g = e.Graphics;
            // Non-null start so the header loop runs; the loop ends after the iteration where
            // ReadLine returns null, and that iteration also increments count.
            string line = "empty";
            float linesPerPage = 0;

            float xPos = 30;

            float TopMargin = 10;
            if (CmdType == 3)
                xPos = 10;
            int count = 0;
            //Impression de la variable: HEADER
            myReaderHeader = new StringReader(Header);
            int OffsetHeader;
            int index = 0;
            while (line != null)
            {
                line = myReaderHeader.ReadLine();
                linesPerPage = 1 + TopMargin + printFont.GetHeight(e.Graphics) * count;
                // Header lines at zero-based positions 1, 2 and 5 are drawn bold at 11 pt; all
                // other header lines are underlined at 8.5 pt.
                if (index == 1 || index == 2 || index == 5)
                {
                    printFont = new System.Drawing.Font("Courier New", titlesize, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                }
                else
                {
                    printFont = new System.Drawing.Font("Courier New", fontsize, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                }

                g.DrawString(line, printFont, Brushes.Black, xPos, linesPerPage, new StringFormat());
                count++;
                index++;
            }

            //Impression du local a commander               
            OffsetHeader = 4;
            // If the block mentions a French weekday name or an abbreviation such as ":lun"
            // anywhere, case-insensitively, one extra title line is drawn (OffsetHeader 5 instead
            // of 4).
            if (TXTBTemp.Text.ToLower().Contains("lundi") ||
                TXTBTemp.Text.ToLower().Contains("mardi") ||
                TXTBTemp.Text.ToLower().Contains("mercredi") ||
                TXTBTemp.Text.ToLower().Contains("jeudi") ||
                TXTBTemp.Text.ToLower().Contains("vendredi") ||
                TXTBTemp.Text.ToLower().Contains("samedi") ||
                TXTBTemp.Text.ToLower().Contains("dimanche") ||
                TXTBTemp.Text.ToLower().Contains(":lun") ||
                TXTBTemp.Text.ToLower().Contains(":mar") ||
                TXTBTemp.Text.ToLower().Contains(":mer") ||
                TXTBTemp.Text.ToLower().Contains(":jeu") ||
                TXTBTemp.Text.ToLower().Contains(":ven") ||
                TXTBTemp.Text.ToLower().Contains(":sam") ||
                TXTBTemp.Text.ToLower().Contains(":dim"))
                OffsetHeader = 5;

            for (int ii = 1; ii < OffsetHeader; ii++)
            {
                linesPerPage = 1 + TopMargin + printFont.GetHeight(e.Graphics) * count;
                line = TXTBTemp.Lines.GetValue(ii).ToString();
                printFont = new System.Drawing.Font("Courier New", titlesize, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                if (ii == 4)
                {
                    printFont = new System.Drawing.Font("Courier New", fontsize, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                }
                g.DrawString(line, printFont, Brushes.Black, xPos, linesPerPage, new StringFormat());
                count++;
            }

            // empty line
            count++;

            // Stops when the page reaches 65 rows or all lines are used. The first OffsetHeader
            // lines are read but not drawn, since they were already drawn as titles; i counts them
            // too.
            while (count < LineMax && i < NbrLine)
            {
                if (i < OffsetHeader)
                {
                    line = myReader.ReadLine();
                }
                else
                {
                    printFont = new System.Drawing.Font("Courier New", fontsize, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, (byte)0);
                    line = myReader.ReadLine();
                    linesPerPage = 1 + TopMargin + printFont.GetHeight(e.Graphics) * count;
                    g.DrawString(line, printFont, Brushes.Black, xPos, linesPerPage, new StringFormat());
                    count++;
                }
                i++;
            }
            printFont = new System.Drawing.Font("Courier New", fontsize, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            // The footer sits at row 69 of the current font height, after 40 spaces.
            linesPerPage = TopMargin + printFont.GetHeight(e.Graphics) * 69;
            line = string.Empty;
            for (int ii = 0; ii < 40; ii++) line += " ";
            line = line + "Page " + PageNumber + " / " + NbrPages;
            g.DrawString(line, printFont, Brushes.Black, xPos, linesPerPage, new StringFormat());

            // A full page means more text may remain; i and PageNumber carry over to the next
            // PrintPage call.
            if (count >= LineMax)
            {
                e.HasMorePages = true;
                count = 0;
                PageNumber++;
            }
            else
            {
                // Resets the shared counters so the next job starts from the first line and page
                // 1.
                e.HasMorePages = false;
                i = 0;
                PageNumber = 1;
            }
        }
        /// <summary>
        /// Unlocks the text for editing and warns about the markers, because FnUpdateTxtFourn
        /// relies on them to find each supplier's block.
        /// </summary>
        private void BTNote_Click(object sender, EventArgs e)
        {
            TXTBtoPrint.ReadOnly = false;
            BTNote.Enabled = false;
            BTNote.Visible = false;

            LBLSautPage.Text = "!! Les symboles * * * représentent les sauts de page\r\nNe pas les effacer ni les modifier";
            LBLSautPage.Visible = true;
        }
        private void BTCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Creates a box for every supplier index. Only suppliers with a name and at least one
        /// article to print are checked and shown; the others stay unchecked and hidden, so every
        /// handler skips them.
        /// </summary>
        private void FrmPrint_Load(object sender, EventArgs e)
        {
            for (int a = 0; a < NbrFourn; a++)
            {
                CKBF[a] = new CheckBox();
                CKBF[a].Size = new System.Drawing.Size(100, 20);
                CKBF[a].Text = frmParent.fourn[a].Name;
                if (frmParent.fourn[a].Name != "" && NbrArtToPrintFourn[a] > 0)// put checked only if commands
                {
                    CKBF[a].Checked = true;
                    FLPFourn.Controls.Add(CKBF[a]);
                }
            }
            // Must run before the amounts text, which reads the loaded history.
            LoadCommandHistory();

            TBMontants.Text = FnPrintMontantForCommandes();
        }
        /// <summary>
        /// In cloud mode the amounts come from ArticleManager for this POS only. Otherwise the
        /// Cmd[0] quantity times PrixAchat of each article is summed per supplier, in the order
        /// suppliers first appear among articles. Example: quantities 3 at 1.5 and 2 at 4 for one
        /// supplier give 4.5 + 8 = 12.5. Each supplier line then gets up to 4 history records.
        /// </summary>
        private string FnPrintMontantForCommandes()
        {
            string st = "Montant des commandes (" + DateTime.Today.ToString("dd-MM-yyyy") + ")";
            st += " \r\n---------------------------------------------------------- \r\n";
            if (settingMgr.isCloud())
            {
                int posIndex = this.currentPlace - 1;
                st += ArticleManager.GetMontantGroupedPerPOS(posIndex);//just for this POS
            }
            else
            {
                List<MapFounisseurMontant> filteredList = new List<MapFounisseurMontant>();
                for (int a = 0; a < frmParent.NbrArt; a++)
                {
                    // Only articles with a positive first order quantity count toward the amounts.
                    if (frmParent.art[a].Cmd[0] > 0)
                    {
                        bool foundInList = false;
                        foreach (MapFounisseurMontant item in filteredList)
                        {
                            if (item.GetFournisseurIndice() == frmParent.art[a].Fournisseur)
                            {
                                item.AddMontant(frmParent.art[a].Cmd[0] * frmParent.art[a].PrixAchat);
                                foundInList = true;
                            }
                        }
                        if (foundInList == false)
                        {
                            filteredList.Add(new MapFounisseurMontant(frmParent.fourn[frmParent.art[a].Fournisseur].Name, frmParent.art[a].Fournisseur, frmParent.art[a].Cmd[0] * frmParent.art[a].PrixAchat));
                        }
                    }
                }
                foreach (MapFounisseurMontant item in filteredList)
                {
                    st += item.ToString() + " | " + GetHistoryForFournisseur(item.GetFournisseurIndice(), 4);
                    st += "\r\n";
                }
            }
            return st;
        }
        /// <summary>
        /// Sorts the whole history newest first on each call and appends the records of this
        /// supplier, stopping after nbrRecordsMax of them; it returns "" when none match.
        /// </summary>
        private string GetHistoryForFournisseur(int indiceFournisseur, int nbrRecordsMax)
        {
            string returnStr = "";
            int nbrAdded = 0;
            IEnumerable<Commande> historyList = listCommandesHistory.OrderByDescending(i => i.GetDate());
            foreach (Commande item in historyList)
            {
                if (item.GetFournisseurIndice() == indiceFournisseur && nbrAdded < nbrRecordsMax)
                {
                    returnStr += item.PrintToHistoryInTable();
                    nbrAdded++;
                }
            }
            return returnStr;
        }
        /// <summary>
        /// Reads "data\listCommandes.dat" relative to the current directory. Each line is
        /// "place;yyyy-MM-dd;supplier index;supplier name;amount", as Commande.PrintToFile writes
        /// it. Only lines whose first field equals currentPlace are kept. A malformed field throws
        /// out of int.Parse or double.Parse, after the file is closed.
        /// </summary>
        private void LoadCommandHistory()
        {
            string filepath = "data\\listCommandes.dat";
            listCommandesHistory.Clear();
            // A missing file leaves the history empty without error.
            if ((new FileInfo(filepath)).Exists)
            {
                using (FileStream fs = new FileStream(filepath, System.IO.FileMode.Open))
                using (StreamReader streamRead = new StreamReader(fs, Encoding.Default))
                {
                    string ligne = streamRead.ReadLine();
                    while (ligne != null)
                    {
                        String[] t = ligne.Split(';');
                        // The place field is parsed on every line before filtering, so a bad first
                        // field stops loading even for other places.
                        int place = int.Parse(t[0]);
                        if (place == this.currentPlace)
                        {
                            // The date field is split on '-' into year, month and day; an
                            // impossible date throws from the DateTime constructor.
                            DateTime date = new DateTime(int.Parse(t[1].Split('-')[0]), int.Parse(t[1].Split('-')[1]), int.Parse(t[1].Split('-')[2]));
                            // double.Parse uses the current culture, so the amount's decimal
                            // separator must match it.
                            double montant = double.Parse(t[4]);
                            int fournisseurIndice = int.Parse(t[2]);
                            listCommandesHistory.Add(new Commande(t[3], fournisseurIndice, montant, date, place));
                        }
                        ligne = streamRead.ReadLine();
                    }
                    streamRead.Close();
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// One history line per loaded record, in file order.
        /// </summary>
        private string FnPrintMontantHistoryForCommandes()
        {
            string st = " \r\nHistorique des commandes";
            st += " \r\n-----------------------------------  \r\n";

            foreach (Commande c in listCommandesHistory)
            {
                st += c.PrintToHistory() + "\r\n";
            }

            return st;
        }

        /// <summary>
        /// Same export path without CSV files.
        /// </summary>
        private string FnTempTxtBoxXLS(Boolean sendPerMail, Boolean toPDF)
        {
            return FnTempTxtBoxXLS(sendPerMail, toPDF, false);
        }

        /// <summary>
        /// For each checked supplier it builds the header plus that supplier's edited block. It
        /// optionally writes CSV files first and then passes the text and the CSV paths on for
        /// output. It joins the returned messages.
        /// </summary>
        private string FnTempTxtBoxXLS(Boolean sendPerMail, Boolean toPDF, Boolean generateCSV)
        {
            string tmpStr = string.Empty;
            string result = "";
            List<String> filesWithCSVPath = new List<String>();
            // Resets to 1 on each run and, when mailing, advances after every supplier index,
            // checked or not, wrapping 3 to 1. With four suppliers, indexes 1, 2, 3 and 1 are
            // used.
            MyEmail.indexmail = 1;
            for (int a = 0; a < NbrFourn; a++)
            {
                tmpStr = string.Empty;
                filesWithCSVPath.Clear();
                if (CKBF[a].Checked)
                {
                    tmpStr += Header;
                    FnUpdateTxtFourn();
                    tmpStr += TxtFourn[a];
                    tmpStr += "\r\n";

                    if (generateCSV)
                    {
                        filesWithCSVPath = FnGenerateCSV(tmpStr, a, sendPerMail, toPDF);
                    }
                    result += FnGenerateXLSAndSendMail(tmpStr, a, sendPerMail, toPDF, filesWithCSVPath);
                }
                // 100 ms pause per supplier, plus another 100 ms when mailing.
                Thread.Sleep(100);

                if (sendPerMail == true)
                {
                    Thread.Sleep(100);
                    MyEmail.indexmail++;
                    if (MyEmail.indexmail > 3)
                        MyEmail.indexmail = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Turns one supplier's text into CSV files of "code;label;qty" rows, one file per "#bon"
        /// section. A line may carry two entries: fields 0-2 and fields 3-5. Each row is kept only
        /// if its three fields are non-empty. The first "#bon" line only arms splitting; each later
        /// one writes the rows gathered so far to a file and starts a new one. The "#bon" line
        /// itself becomes the first row of its section. On any exception the paths written so far
        /// are returned.
        /// </summary>
        private List<string> FnGenerateCSV(string tmpStr, int fouIndex, Boolean SendPerMail, Boolean toPDF)
        {
            List<string> returnStringsPaths = new List<string>();
            string csvFileName = "";

            //COMPTER LE NBR DE BONS
            string pattern = @"#bon";
            int nbrDeBons = Regex.Matches(tmpStr.ToLower().Trim().Replace(" ", ""), pattern).Count;

            int nbrCSVGenerated = 1;
            try
            {
                //Textbox contains '#bon'
                bool needToCopyIntNewFile = false;
                StringReader myReader = new StringReader(tmpStr);
                string theLine = "";
                System.Text.StringBuilder newContent = new System.Text.StringBuilder();
                newContent.AppendLine("CODE ARTICLE; LIBELLE; QTE");
                // Appending to "" turns a null first read into "", so the loop body runs at least
                // once.
                theLine += myReader.ReadLine();
                int currLineIndex = 1;

                while (theLine != null)
                {
                    // Both '|' and ':' become field breaks, so either character inside a label
                    // moves the later fields along.
                    theLine = theLine.Replace('|', ';');
                    theLine = theLine.Replace(':', ';');
                    string[] lineContent = theLine.Split(';');

                    if (((lineContent.Length >= 3) && (lineContent[0].Trim() != "" && lineContent[1].Trim() != "" && lineContent[2].Trim() != "")))
                    {
                        if (CheckIfNewBon(lineContent[0].Trim()) && needToCopyIntNewFile == false)
                        {
                            needToCopyIntNewFile = true;
                        }
                        else if (CheckIfNewBon(lineContent[0].Trim()) && needToCopyIntNewFile == true)
                        {
                            // The file number and supplier index are joined with no separator:
                            // file 1 of supplier 3 ends in "_13.csv".
                            csvFileName = StockCmdCodeClient + "_" + refCmdGeneric + DateTime.Now.ToString("_yyyyMMddHHmmss") + "_" + nbrCSVGenerated + fouIndex.ToString() + ".csv";
                            csvFileName = Path.Combine(Application.StartupPath, "data\\csv\\", csvFileName);
                            writeCSVToDisk(csvFileName, newContent.ToString());
                            newContent.Clear();
                            newContent.AppendLine("CODE ARTICLE; LIBELLE; QTE");
                            nbrCSVGenerated++;
                            returnStringsPaths.Add(csvFileName);
                        }
                        newContent.AppendLine(lineContent[0].Trim() + ";" + lineContent[1].Trim() + ";" + lineContent[2].Trim());
                    }
                    //DEUXIEME COLONNE
                    if (((lineContent.Length >= 6) && (lineContent[3].Trim() != "" && lineContent[4].Trim() != "" && lineContent[5].Trim() != "")))
                    {
                        if (CheckIfNewBon(lineContent[3].Trim()) && needToCopyIntNewFile == false)
                        {
                            needToCopyIntNewFile = true;
                        }
                        else if (CheckIfNewBon(lineContent[3].Trim()) && needToCopyIntNewFile == true)
                        {
                            csvFileName = StockCmdCodeClient + "_" + refCmdGeneric + DateTime.Now.ToString("_yyyyMMddHHmmss") + "_" + nbrCSVGenerated + fouIndex.ToString() + ".csv";
                            csvFileName = Path.Combine(Application.StartupPath, "data\\csv\\", csvFileName);
                            writeCSVToDisk(csvFileName, newContent.ToString());
                            newContent.Clear();
                            newContent.AppendLine("CODE ARTICLE; LIBELLE; QTE");
                            nbrCSVGenerated++;
                            returnStringsPaths.Add(csvFileName);
                        }
                        newContent.AppendLine(lineContent[3].Trim() + ";" + lineContent[4].Trim() + ";" + lineContent[5].Trim());
                    }
                    theLine = myReader.ReadLine();
                    currLineIndex++;
                }
                // Writes the last section unless it holds only the column titles; rows before the
                // first "#bon" line belong to the first file.
                if (newContent.Length > 0
                    && newContent.ToString().TrimEnd() != "CODE ARTICLE; LIBELLE; QTE")
                {
                    csvFileName = StockCmdCodeClient + "_" + refCmdGeneric + DateTime.Now.ToString("_yyyyMMddHHmmss") + "_" + nbrCSVGenerated + fouIndex.ToString() + ".csv";
                    csvFileName = Path.Combine(Application.StartupPath, "data\\csv\\", csvFileName);
                    writeCSVToDisk(csvFileName, newContent.ToString());
                    nbrCSVGenerated++;
                    returnStringsPaths.Add(csvFileName);
                }
                return returnStringsPaths;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur durant la génération des CSV:\r\n" + ex.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return returnStringsPaths;
        }

        /// <summary>
        /// Lowercases and removes spaces before the match, so "# BON 2" counts as a new order
        /// section.
        /// </summary>
        private bool CheckIfNewBon(string inputStr)
        {
            string pattern = @"#bon";
            if (Regex.Matches(inputStr.ToLower().Trim().Replace(" ", ""), pattern).Count >= 1)
            {
                //new bon
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces any existing file and writes it with the system default encoding. Errors are
        /// shown, not thrown, so FnGenerateCSV still lists the path.
        /// </summary>
        private void writeCSVToDisk(string fileName, string Content)
        {
            try
            {
                string csvGenerationCurrentFile = fileName;
                //On delete le fichier si déjà créé
                FileInfo tmpFileInfo = new FileInfo(csvGenerationCurrentFile);
                if (tmpFileInfo.Exists)
                {
                    tmpFileInfo.Delete();
                }

                StreamWriter tmpStreamWriter = new StreamWriter(csvGenerationCurrentFile, false, Encoding.Default);
                tmpStreamWriter.Write(Content);
                tmpStreamWriter.Close();
            }
            catch (Exception tmpEx)
            {
                MessageBox.Show("Erreur pendant l'écriture du fichier " + fileName + " \r\n" + tmpEx, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same as FnGenerateXLSAndSendMail with no CSV attachments.
        /// </summary>
        private string FnGenerateXLS(string tmpStr, int f, Boolean SendPerMail, Boolean toPDF)
        {
            return FnGenerateXLSAndSendMail(tmpStr, f, SendPerMail, toPDF, new List<String>());
        }

        /// <summary>
        /// Releases an Excel interop COM object and forces a garbage collection whether or not the
        /// release failed.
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
        /// Formats one column of the sheet; for column 1 it also writes "Q" into row 2 of columns 3
        /// and 6. Rows 1 and 2 become bold at 13 pt and 10 pt. CmdType 1-3 bolds row 3; CmdType 1
        /// and 2 also bold row 4 at 10 pt. AutoFit comes last so widths use the final fonts.
        /// </summary>
        public void AutoFitColumn(Microsoft.Office.Interop.Excel.Worksheet ws, int col)
        {
            //TITLE
            if (col == 1)
            {
                ws.Range[ws.Cells[2, 3], ws.Cells[2, 3]].Value = "Q";
                ws.Range[ws.Cells[2, 6], ws.Cells[2, 6]].Value = "Q";
            }
            ws.Range[ws.Cells[1, col], ws.Cells[1, col]].EntireColumn.Font.Size = 10;
            ws.Range[ws.Cells[1, col], ws.Cells[1, col]].EntireColumn.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            ws.Range[ws.Cells[1, col], ws.Cells[1, col]].EntireRow.Font.Bold = true;
            ws.Range[ws.Cells[2, col], ws.Cells[2, col]].EntireRow.Font.Bold = true;
            ws.Range[ws.Cells[1, col], ws.Cells[1, col]].EntireRow.Font.Size = 13;
            ws.Range[ws.Cells[2, col], ws.Cells[2, col]].EntireRow.Font.Size = 10;

            //MEDICAMENTS OU STOCK
            if ((CmdType == 1) || (CmdType == 2) || (CmdType == 3))
            {
                ws.Range[ws.Cells[3, col], ws.Cells[3, col]].EntireRow.Font.Bold = true;
                ws.Range[ws.Cells[2, col], ws.Cells[2, col]].EntireRow.Font.Size = 10;
            }
            if ((CmdType == 1) || (CmdType == 2))
            {
                ws.Range[ws.Cells[4, col], ws.Cells[4, col]].EntireRow.Font.Size = 10;
                ws.Range[ws.Cells[4, col], ws.Cells[4, col]].EntireRow.Font.Bold = true;

            }

            //GLOBAL
            ws.Range[ws.Cells[1, col], ws.Cells[1, col]].EntireColumn.AutoFit();

        }
        /// <summary>
        /// Same as BTPrint: export path with printing flagged.
        /// </summary>
        private void BTExcelPrint_Click(object sender, EventArgs e)
        {
            directPrint = true;
            FnTempTxtBoxXLS(false, false);
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            directPrint = false;
            FnTempTxtBoxXLS(false, false);

        }

        /// <summary>
        /// Mails each checked supplier's PDF, then the combined promo mail. SendPromoACmd always
        /// returns text, so the info box always appears.
        /// </summary>
        private void BTSendPerMail_Click(object sender, EventArgs e)
        {
            directPrint = false;
            string strRetour = "";
            strRetour = FnTempTxtBoxXLS(true, true);
            strRetour += SendPromoACmd();
            if (strRetour != "")
            {
                MessageBox.Show(strRetour, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BTPDF_Click(object sender, EventArgs e)
        {
            directPrint = false;
            FnTempTxtBoxXLS(false, true);
        }

        /// <summary>
        /// Builds a promo order for supplier f alone, if it is checked. It sends it to that
        /// supplier's address, with the office address and the supplier's third address passed
        /// along. It returns "" when there is nothing to send. PadRight(2) gives "[+5 ]" for 5 and
        /// "[+12]" for 12.
        /// </summary>
        private string SendPromoACmdForOneFournisseur(int f)
        {
            //send bon promo
            string strBonPromo = "**COMMANDE D'ARTICLES PROMO**\r\n" + POSName + "\r\n" + DateTime.Today.ToString("dd/MM/yyyy");
            Boolean promoToSend = false;
            string msgPromoRetourEmail = "";
            if (CKBF[f].Checked)
            {
                Boolean titledPromoOnlyForThisFournisseur = false;
                for (int a = 0; a < frmParent.NbrArt; a++)
                {
                    if (frmParent.art[a].Fournisseur == f)
                    {
                        if (frmParent.art[a].CmdPromo > 0)
                        {
                            if (titledPromoOnlyForThisFournisseur == false)
                            {
                                titledPromoOnlyForThisFournisseur = true;
                                //title
                                strBonPromo += "\r\n\r\n*" + CKBF[f].Text;
                                strBonPromo += "\r\n[QTE] : Article";
                            }
                            promoToSend = true;
                            //article
                            strBonPromo += "\r\n[+" + frmParent.art[a].CmdPromo.ToString().PadRight(2) + "] : " + frmParent.art[a].Name;
                        }
                    }
                }
            }
            if (promoToSend)
            {
                Thread.Sleep(500);
                msgPromoRetourEmail = "\r\nPROMO:" + emailMgr.SendEmail(frmParent.fourn[f].emailAddress, POSName + ":Commandes Articles PROMO: " + DateTime.Today.ToString("dd-MM-yyyy"), strBonPromo, currentPlace, emailBureau, "", "", MyEmail, frmParent.fourn[f].emailAddress3);
            }
            else
            {
                msgPromoRetourEmail = "";
            }

            return msgPromoRetourEmail;
        }

        // send bon promo
        // information sended to all fournisseurs in one time
        private string SendPromoACmd()
        {
            string strBonPromo = "**COMMANDE D'ARTICLES PROMO**\r\n" + POSName + "\r\n" + DateTime.Today.ToString("dd/MM/yyyy");
            Boolean promoToSend = false;
            string msgPromoRetourEmail = "";
            for (int f = 0; f < NbrFourn; f++)
            {
                if (CKBF[f].Checked)
                {
                    Boolean titledPromoOnlyForThisFournisseur = false;
                    for (int a = 0; a < frmParent.NbrArt; a++)
                    {
                        if (frmParent.art[a].Fournisseur == f)
                        {
                            if (frmParent.art[a].CmdPromo > 0)
                            {
                                if (titledPromoOnlyForThisFournisseur == false)
                                {
                                    titledPromoOnlyForThisFournisseur = true;
                                    //title
                                    strBonPromo += "\r\n\r\n*" + CKBF[f].Text;
                                    strBonPromo += "\r\n[QTE] : Article";
                                }
                                promoToSend = true;
                                //article
                                strBonPromo += "\r\n[+" + frmParent.art[a].CmdPromo.ToString().PadRight(2) + "] : " + frmParent.art[a].Name;
                            }
                        }
                    }
                }
            }
            if (promoToSend)
            {
                // When this setting check is true, emailBureau is replaced for the rest of the
                // form's life, so later sends also use the new address.
                if (settingMgr.isPRODandPOSSnackTesting())
                {
                    emailBureau = "info@office-mail.example";
                }
                Thread.Sleep(500);
                msgPromoRetourEmail = "\r\nPROMO:" + emailMgr.SendEmail(emailBureau, POSName + ":Commandes Articles PROMO: " + DateTime.Today.ToString("dd-MM-yyyy"), strBonPromo, currentPlace, emailBureau, "", "", MyEmail, "");
            }
            else
            {
                // Returned instead of a send result, so the caller always has a line to show.
                msgPromoRetourEmail = "\r\nPas de mail de PROMO envoyé";
            }

            return msgPromoRetourEmail;
        }

        private void BTCancelMontants_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only unlocks editing of the amounts text; nothing reads the edits back.
        /// </summary>
        private void BTNoteMontants_Click(object sender, EventArgs e)
        {
            TBMontants.ReadOnly = false;
        }

        private void BTPrintMontant_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the combined promo mail and discards the returned status text.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            SendPromoACmd();
        }

        /// <summary>
        /// Same as BTSendPerMail but also splits each block into CSV files attached to its mail.
        /// </summary>
        private void BTSendPerMailWithCSV_Click(object sender, EventArgs e)
        {
            directPrint = false;
            string strRetour = "";
            strRetour = FnTempTxtBoxXLS(true, true, true);
            strRetour += SendPromoACmd();
            if (strRetour != "")
            {
                MessageBox.Show(strRetour, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs. Both text boxes start read-only until their "Annoter" button is
        /// pressed. The Load handler is attached here, so FrmPrint_Load runs when the form is first
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.TXTBtoPrint = new System.Windows.Forms.TextBox();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.FLPFourn = new System.Windows.Forms.FlowLayoutPanel();
            this.CKBDefautPrinter = new System.Windows.Forms.CheckBox();
            this.LBLSautPage = new System.Windows.Forms.Label();
            this.BTExcelPrint = new System.Windows.Forms.Button();
            this.BTExcel = new System.Windows.Forms.Button();
            this.BTSendPerMail = new System.Windows.Forms.Button();
            this.BTPDF = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabImpression = new System.Windows.Forms.TabPage();
            this.TabMontants = new System.Windows.Forms.TabPage();
            this.BTNoteMontants = new System.Windows.Forms.Button();
            this.TBMontants = new System.Windows.Forms.TextBox();
            this.BTCancelMontants = new System.Windows.Forms.Button();
            this.BTSendPerMailWithCSV = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.TabImpression.SuspendLayout();
            this.TabMontants.SuspendLayout();
            this.SuspendLayout();
            // 
            // TXTBtoPrint
            // 
            this.TXTBtoPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXTBtoPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TXTBtoPrint.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBtoPrint.Location = new System.Drawing.Point(6, 160);
            this.TXTBtoPrint.Multiline = true;
            this.TXTBtoPrint.Name = "TXTBtoPrint";
            this.TXTBtoPrint.ReadOnly = true;
            this.TXTBtoPrint.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TXTBtoPrint.Size = new System.Drawing.Size(797, 470);
            this.TXTBtoPrint.TabIndex = 0;
            // 
            // BTPrint
            // 
            this.BTPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTPrint.Location = new System.Drawing.Point(6, 7);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(88, 25);
            this.BTPrint.TabIndex = 1;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.UseVisualStyleBackColor = true;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTNote
            // 
            this.BTNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNote.Location = new System.Drawing.Point(715, 36);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(88, 25);
            this.BTNote.TabIndex = 2;
            this.BTNote.Text = "Annoter";
            this.BTNote.UseVisualStyleBackColor = true;
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTCancel.Location = new System.Drawing.Point(715, 7);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(88, 25);
            this.BTCancel.TabIndex = 3;
            this.BTCancel.Text = "Fermer";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // FLPFourn
            // 
            this.FLPFourn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLPFourn.AutoScroll = true;
            this.FLPFourn.AutoSize = true;
            this.FLPFourn.Location = new System.Drawing.Point(6, 74);
            this.FLPFourn.Name = "FLPFourn";
            this.FLPFourn.Size = new System.Drawing.Size(799, 66);
            this.FLPFourn.TabIndex = 4;
            // 
            // CKBDefautPrinter
            // 
            this.CKBDefautPrinter.AutoSize = true;
            this.CKBDefautPrinter.Location = new System.Drawing.Point(100, 7);
            this.CKBDefautPrinter.Name = "CKBDefautPrinter";
            this.CKBDefautPrinter.Size = new System.Drawing.Size(165, 17);
            this.CKBDefautPrinter.TabIndex = 5;
            this.CKBDefautPrinter.Text = "Utiliser l'imprimante par défaut";
            this.CKBDefautPrinter.UseVisualStyleBackColor = true;
            // 
            // LBLSautPage
            // 
            this.LBLSautPage.AutoSize = true;
            this.LBLSautPage.ForeColor = System.Drawing.Color.Red;
            this.LBLSautPage.Location = new System.Drawing.Point(271, 7);
            this.LBLSautPage.Name = "LBLSautPage";
            this.LBLSautPage.Size = new System.Drawing.Size(242, 13);
            this.LBLSautPage.TabIndex = 6;
            this.LBLSautPage.Text = "!! Les symboles *** représentent les sauts de page";
            this.LBLSautPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBLSautPage.Visible = false;
            // 
            // BTExcelPrint
            // 
            this.BTExcelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcelPrint.Location = new System.Drawing.Point(116, 38);
            this.BTExcelPrint.Name = "BTExcelPrint";
            this.BTExcelPrint.Size = new System.Drawing.Size(104, 23);
            this.BTExcelPrint.TabIndex = 19;
            this.BTExcelPrint.Text = "Excel > Imprimer";
            this.BTExcelPrint.UseVisualStyleBackColor = true;
            this.BTExcelPrint.Click += new System.EventHandler(this.BTExcelPrint_Click);
            // 
            // BTExcel
            // 
            this.BTExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcel.Location = new System.Drawing.Point(6, 38);
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(104, 23);
            this.BTExcel.TabIndex = 18;
            this.BTExcel.Text = "Excel";
            this.BTExcel.UseVisualStyleBackColor = true;
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // BTSendPerMail
            // 
            this.BTSendPerMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTSendPerMail.Location = new System.Drawing.Point(324, 38);
            this.BTSendPerMail.Name = "BTSendPerMail";
            this.BTSendPerMail.Size = new System.Drawing.Size(95, 23);
            this.BTSendPerMail.TabIndex = 20;
            this.BTSendPerMail.Text = "PDF > Mail";
            this.BTSendPerMail.UseVisualStyleBackColor = true;
            this.BTSendPerMail.Click += new System.EventHandler(this.BTSendPerMail_Click);
            // 
            // BTPDF
            // 
            this.BTPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPDF.Location = new System.Drawing.Point(226, 38);
            this.BTPDF.Name = "BTPDF";
            this.BTPDF.Size = new System.Drawing.Size(92, 23);
            this.BTPDF.TabIndex = 21;
            this.BTPDF.Text = "PDF";
            this.BTPDF.UseVisualStyleBackColor = true;
            this.BTPDF.Click += new System.EventHandler(this.BTPDF_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabImpression);
            this.tabControl1.Controls.Add(this.TabMontants);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1135, 645);
            this.tabControl1.TabIndex = 22;
            // 
            // TabImpression
            // 
            this.TabImpression.Controls.Add(this.BTSendPerMailWithCSV);
            this.TabImpression.Controls.Add(this.BTPrint);
            this.TabImpression.Controls.Add(this.BTCancel);
            this.TabImpression.Controls.Add(this.FLPFourn);
            this.TabImpression.Controls.Add(this.TXTBtoPrint);
            this.TabImpression.Controls.Add(this.LBLSautPage);
            this.TabImpression.Controls.Add(this.BTSendPerMail);
            this.TabImpression.Controls.Add(this.BTNote);
            this.TabImpression.Controls.Add(this.BTPDF);
            this.TabImpression.Controls.Add(this.CKBDefautPrinter);
            this.TabImpression.Controls.Add(this.BTExcel);
            this.TabImpression.Controls.Add(this.BTExcelPrint);
            this.TabImpression.Location = new System.Drawing.Point(4, 22);
            this.TabImpression.Name = "TabImpression";
            this.TabImpression.Padding = new System.Windows.Forms.Padding(3);
            this.TabImpression.Size = new System.Drawing.Size(1127, 619);
            this.TabImpression.TabIndex = 0;
            this.TabImpression.Text = "Impression";
            this.TabImpression.UseVisualStyleBackColor = true;
            // 
            // TabMontants
            // 
            this.TabMontants.Controls.Add(this.BTNoteMontants);
            this.TabMontants.Controls.Add(this.TBMontants);
            this.TabMontants.Controls.Add(this.BTCancelMontants);
            this.TabMontants.Location = new System.Drawing.Point(4, 22);
            this.TabMontants.Name = "TabMontants";
            this.TabMontants.Padding = new System.Windows.Forms.Padding(3);
            this.TabMontants.Size = new System.Drawing.Size(1127, 619);
            this.TabMontants.TabIndex = 1;
            this.TabMontants.Text = "Montants";
            this.TabMontants.UseVisualStyleBackColor = true;
            // 
            // BTNoteMontants
            // 
            this.BTNoteMontants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNoteMontants.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNoteMontants.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNoteMontants.Location = new System.Drawing.Point(1031, 38);
            this.BTNoteMontants.Name = "BTNoteMontants";
            this.BTNoteMontants.Size = new System.Drawing.Size(88, 25);
            this.BTNoteMontants.TabIndex = 6;
            this.BTNoteMontants.Text = "Annoter";
            this.BTNoteMontants.UseVisualStyleBackColor = true;
            this.BTNoteMontants.Click += new System.EventHandler(this.BTNoteMontants_Click);
            // 
            // TBMontants
            // 
            this.TBMontants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBMontants.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBMontants.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBMontants.Location = new System.Drawing.Point(7, 74);
            this.TBMontants.Multiline = true;
            this.TBMontants.Name = "TBMontants";
            this.TBMontants.ReadOnly = true;
            this.TBMontants.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TBMontants.Size = new System.Drawing.Size(1113, 537);
            this.TBMontants.TabIndex = 5;
            // 
            // BTCancelMontants
            // 
            this.BTCancelMontants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTCancelMontants.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTCancelMontants.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTCancelMontants.Location = new System.Drawing.Point(1031, 7);
            this.BTCancelMontants.Name = "BTCancelMontants";
            this.BTCancelMontants.Size = new System.Drawing.Size(88, 25);
            this.BTCancelMontants.TabIndex = 4;
            this.BTCancelMontants.Text = "Fermer";
            this.BTCancelMontants.UseVisualStyleBackColor = true;
            this.BTCancelMontants.Click += new System.EventHandler(this.BTCancelMontants_Click);
            // 
            // BTSendPerMailWithCSV
            // 
            this.BTSendPerMailWithCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTSendPerMailWithCSV.Location = new System.Drawing.Point(425, 38);
            this.BTSendPerMailWithCSV.Name = "BTSendPerMailWithCSV";
            this.BTSendPerMailWithCSV.Size = new System.Drawing.Size(118, 23);
            this.BTSendPerMailWithCSV.TabIndex = 22;
            this.BTSendPerMailWithCSV.Text = "PDF + CSV > Mail";
            this.BTSendPerMailWithCSV.UseVisualStyleBackColor = true;
            this.BTSendPerMailWithCSV.Click += new System.EventHandler(this.BTSendPerMailWithCSV_Click);
            // 
            // FrmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 645);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmPrint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Imprimer";
            this.Load += new System.EventHandler(this.FrmPrint_Load);
            this.tabControl1.ResumeLayout(false);
            this.TabImpression.ResumeLayout(false);
            this.TabImpression.PerformLayout();
            this.TabMontants.ResumeLayout(false);
            this.TabMontants.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
