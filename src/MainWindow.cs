/*
 * Runs the main stock window for one point of sale. The constructor builds the column titles,
 * reads the saved options, asks for the password and loads suppliers and points of sale; choosing
 * a point of sale in CBChoicePOS then calls FnOpenPlace, which fills art and draws one line of
 * controls per article. Every line keeps its controls in lineCtrl, with the line index in each
 * control's Tag and the column number in its Name, so the edit, move and filter handlers find
 * their article and column from the control alone. Current stock and order stay in memory until
 * the save menu sends them, while the other article fields are written to the database as soon as
 * they are edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace StockCommander
{
    /// <summary>
    /// Main window: the articles of one point of sale, one line each, with their stock and order
    /// history, the current counts and the article settings. POS ID, entr index and combo index are
    /// the same number; place is that number plus one.
    /// </summary>
    public partial class MainWindow : Form
    {
        #region variables globales

        /// <summary>
        /// Replaced by the array that FnOpenPlace gets; only the entries before the first null are
        /// articles, and NbrArt counts them.
        /// </summary>
        internal article[] art = new article[999];
        internal int NbrArt;
        /// <summary>
        /// Always one more than LastArtID, set when a point of sale is opened.
        /// </summary>
        internal double NextID;
        internal double LastArtID;
        /// <summary>
        /// Replaced in the constructor by the suppliers read from the database; an article's
        /// Fournisseur is an index into this array.
        /// </summary>
        internal fournisseur[] fourn = new fournisseur[generalSettings.nbrFourn];
        internal int NbrFournUse;
        /// <summary>
        /// Indexed by POS ID; FnOpenPlace checks an entry for null before reading it.
        /// </summary>
        internal Entreprise[] entr = new Entreprise[99];
        internal int nbrActivePlaces;
        /// <summary>
        /// Set to 1 by the first FnOpenPlace; most menu handlers do nothing while it is still 0,
        /// since no lines exist yet.
        /// </summary>
        internal int loaded;
        /// <summary>
        /// Shared by the two scroll handlers so that both panels stay at the same vertical offset.
        /// </summary>
        internal int currentScrollValue;

        /// <summary>
        /// Each option hides its columns unless it equals 1 (see FnIsColumnShown); OptionHideShow
        /// covers all eight history columns at once.
        /// </summary>
        internal int OptionHideShow = 1;
        internal int OptionHideShowProp = 1;
        internal int OptionHideShowFourn = 1;
        internal int OptionHideShowArr = 1;
        internal int OptionHideShowSTMin = 1;
        internal int OptionHideShowReport = 1;
        internal int OptionHideShowMove = 1;
        /// <summary>
        /// The report column can be edited only when this equals 2.
        /// </summary>
        internal int OptionModReport = 1;
        internal bool useReport = true;
        /// <summary>
        /// Percentage shown in the first proportion choice, e.g. 60 gives "60% - 40%".
        /// </summary>
        internal float pct = 60;
        internal int CmdDay1;
        internal int CmdDay2;
        internal bool PrintFournByFourn;
        /// <summary>
        /// FnSaveCfg sets only the first two descriptions and references; the others are written
        /// back with the values FnReadCfg read.
        /// </summary>
        internal string Desc1 = "", Desc2 = "", Desc3 = "", Desc4 = "", Desc5 = "";
        internal string RefCmd1 = "", RefCmd2 = "", RefCmd3 = "", RefCmd4 = "", RefCmd5 = "";

        internal string password = "";
        internal string passwordcfg = "";
        /// <summary>
        /// Both start at 1; the constructor and TSMIConfig_Click treat any other value as unlocked,
        /// and FnSavePwd mode 1 writes the hashes held in password and passwordcfg.
        /// </summary>
        internal int PWD = 1;
        internal int PWDCFG = 1;
        internal string ProgrammeVersion = "v3.0";

        /// <summary>ID of the open POS, -1 when none is open.</summary>
        internal int currentPOS = -1;
        /// <summary>Line of the selected article, -1 when none is selected.</summary>
        internal int selectedLine = -1;
        /// <summary>
        /// True while FnFillCBWithPOS refills a combo, so that setting its selection does not
        /// reopen the point of sale.
        /// </summary>
        private bool refreshingCB;

        /// <summary>
        /// Row pitch in pixels; each control is 2 pixels shorter, leaving a gap between rows.
        /// </summary>
        private const int lineHeight = 24;
        /// <summary>
        /// A relative path, so it is resolved against the current directory.
        /// </summary>
        private const string cfgFile = @"data\cfg\config.dat";
        // Columns of SCListing.Panel2, in this order; each line keeps its controls by column.
        private const int colHist = 0, colStock = 8, colCmd = 9, colReport = 10, colProp = 11, colFourn = 12, colArr = 13, colSTMin = 14, colPrix = 15, colUp = 16, colDown = 17, nbrCols = 18;
        /// <summary>
        /// One width per column, nbrCols entries in all; the first eight are the history columns.
        /// </summary>
        private static readonly int[] colWidth = { 38, 38, 38, 38, 38, 38, 38, 38, 55, 55, 50, 120, 140, 50, 50, 60, 26, 26 };
        /// <summary>
        /// S-1 to S-4 show Stock[1] to Stock[4], C-1 to C-4 show Cmd[1] to Cmd[4]; index 0 holds
        /// the current count.
        /// </summary>
        private static readonly string[] colTitle = { "S-1", "S-2", "S-3", "S-4", "C-1", "C-2", "C-3", "C-4", "Stock", "Cmd", "Report", "Proportion", "Fournisseur", "Arr.", "St.Min", "Prix", "", "" };
        /// <summary>
        /// Sized like art, one entry per possible line; FnAddLine overwrites the entries each time
        /// a point of sale is opened.
        /// </summary>
        private Label[] LBLName = new Label[999];
        private Control[,] lineCtrl = new Control[999, nbrCols];
        private Label[] LBLTitle = new Label[nbrCols];

        #endregion

        public MainWindow()
        {
            // The order matters: the splitter distance fixes where the titles start, and FnReadCfg
            // must run before FnLayoutColumns, which reads the options.
            InitializeComponent();
            SCListing.SplitterDistance = 260;
            for (int c = 0; c < nbrCols; c++)
            {
                LBLTitle[c] = new Label();
                LBLTitle[c].Text = colTitle[c];
                LBLTitle[c].TextAlign = ContentAlignment.MiddleCenter;
                LBLTitle[c].Size = new Size(colWidth[c], lineHeight);
                PNLTitles.Controls.Add(LBLTitle[c]);
            }

            new checkdir().NewDirOk();
            AutoSave.SaveData();
            FnReadCfg();
            FnLayoutColumns();

            // The window stays hidden while the password dialog is open.
            Visible = false;
            new Password(this, 1).ShowDialog();
            // PWD starts at 1, so the window stays only if the dialog, which gets this form,
            // changed it; otherwise the close is put off until Load because the form is not shown
            // yet.
            if (PWD == 1)
            {
                Load += (s, e) => Close();
                return;
            }

            // Suppliers are read before FnInitListFourn counts them, and points of sale before
            // FnOpenPlace reads entr.
            fourn = FournisseurManager.GetFournisseurTableauFromDB();
            entr = EntrepriseManager.GetTableauEntreprisesFromDB();
            nbrActivePlaces = EntrepriseManager.GetAmountEntreprise();
            FnInitListFourn();
            RefreshCBPOS();
            RefreshCBPrix();
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, which opens the first
            // point of sale.
            if (CBChoicePOS.Items.Count > 0)
            {
                CBChoicePOS.SelectedIndex = 0;
            }
        }

        #region configuration et mots de passe

        internal string getDay(int day)
        {
            // Index 0 is Monday and 6 Sunday; any other number gives an empty string.
            string[] days = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
            if (day < 0 || day >= days.Length) return "";
            return days[day];
        }

        internal string FnConvCommaPoint(string s)
        {
            // Turns every point into a comma before a number is parsed.
            return s.Replace('.', ',');
        }

        internal double FnGenerateID()
        {
            // Gives the same value until LastArtID changes.
            return LastArtID + 1;
        }

        internal string EncrypterMD5(string s)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // MD5 of the UTF-8 bytes as 32 lowercase hex digits, each byte written with "x2",
                // e.g. 10 as "0a".
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// opt 1 writes pwd.key, opt 2 pwdcfg.key; mode 0 stores the MD5 of pwd, mode 1 the hash
        /// already held.
        /// </summary>
        internal void FnSavePwd(int mode, string pwd, int opt)
        {
            // Any mode other than 0 stores the hash already held; any opt other than 1 goes to
            // pwdcfg.key.
            string hash = mode == 0 ? EncrypterMD5(pwd) : (opt == 1 ? password : passwordcfg);
            File.WriteAllText(opt == 1 ? @"data\cfg\pwd.key" : @"data\cfg\pwdcfg.key", hash + "\r\n");
        }

        internal void FnSaveCfg(float pct, int optionHideShow, int optionHideShowProp, int optionHideShowFourn, string Desc1, string Desc2, string RefCmd1, string RefCmd2, int CmdDay1, int CmdDay2, int optionHideShowSTMin, int optionHideShowReport, int optionHideShowMove, int optionModReport, int optionHideShowArr)
        {
            this.pct = pct;
            this.Desc1 = Desc1;
            this.Desc2 = Desc2;
            this.RefCmd1 = RefCmd1;
            this.RefCmd2 = RefCmd2;
            this.CmdDay1 = CmdDay1;
            this.CmdDay2 = CmdDay2;
            OptionHideShow = optionHideShow;
            OptionHideShowProp = optionHideShowProp;
            OptionHideShowFourn = optionHideShowFourn;
            OptionHideShowSTMin = optionHideShowSTMin;
            OptionHideShowReport = optionHideShowReport;
            OptionHideShowMove = optionHideShowMove;
            OptionModReport = optionModReport;
            OptionHideShowArr = optionHideShowArr;
            // Writes 22 fields in a fixed order; FnReadCfg reads them back by position, so both
            // methods must change together.
            File.WriteAllText(cfgFile, string.Join(";", new object[] { pct, OptionHideShow, OptionHideShowProp, OptionHideShowFourn, OptionHideShowArr, OptionHideShowSTMin, OptionHideShowReport, OptionHideShowMove, OptionModReport, CmdDay1, CmdDay2, myBoolParser.Parse(PrintFournByFourn), this.Desc1, this.Desc2, Desc3, Desc4, Desc5, this.RefCmd1, this.RefCmd2, RefCmd3, RefCmd4, RefCmd5 }));
        }

        /// <summary>
        /// Reads back what FnSaveCfg wrote; without the file the defaults stay.
        /// </summary>
        private void FnReadCfg()
        {
            string[] v;
            try
            {
                // Trim removes the line end so that the last field does not keep it.
                v = File.ReadAllText(cfgFile).Trim().Split(';');
            }
            catch (IOException)
            {
                // A missing file or folder raises an IOException, and then every default stays.
                return;
            }
            // Fields are set in file order, so a short or bad file keeps what was read before the
            // failure; e.g. a file of 12 fields sets everything up to PrintFournByFourn, then
            // v[12] throws and the texts keep their defaults.
            try
            {
                pct = float.Parse(v[0]);
                OptionHideShow = int.Parse(v[1]);
                OptionHideShowProp = int.Parse(v[2]);
                OptionHideShowFourn = int.Parse(v[3]);
                OptionHideShowArr = int.Parse(v[4]);
                OptionHideShowSTMin = int.Parse(v[5]);
                OptionHideShowReport = int.Parse(v[6]);
                OptionHideShowMove = int.Parse(v[7]);
                OptionModReport = int.Parse(v[8]);
                CmdDay1 = int.Parse(v[9]);
                CmdDay2 = int.Parse(v[10]);
                PrintFournByFourn = myBoolParser.Parse(v[11]);
                Desc1 = v[12]; Desc2 = v[13]; Desc3 = v[14]; Desc4 = v[15]; Desc5 = v[16];
                RefCmd1 = v[17]; RefCmd2 = v[18]; RefCmd3 = v[19]; RefCmd4 = v[20]; RefCmd5 = v[21];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur pendant la lecture de config.dat\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region points de vente

        internal void RefreshCBPOS()
        {
            FnFillCBWithPOS(CBChoicePOS);
        }

        internal void RefreshCBPrix()
        {
            FnFillCBWithPOS(CBPrix);
        }

        /// <summary>
        /// Refills the combo and keeps its selection without opening the POS again.
        /// </summary>
        private void FnFillCBWithPOS(ComboBox cb)
        {
            // Remembered because Clear drops the selection; when the new list is shorter than the
            // old index the combo stays unselected.
            int selected = cb.SelectedIndex;
            refreshingCB = true;
            cb.Items.Clear();
            foreach (string pos in EntrepriseManager.GetListPOSCloud())
            {
                cb.Items.Add(pos);
            }
            if (selected < cb.Items.Count) cb.SelectedIndex = selected;
            refreshingCB = false;
        }

        private void CBChoicePOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, such as after a refill with no selection, opens nothing.
            if (!refreshingCB && CBChoicePOS.SelectedIndex >= 0)
            {
                FnOpenPlace(CBChoicePOS.SelectedIndex);
            }
        }

        /// <summary>
        /// Loads the active articles of the POS with their history and draws their lines. A
        /// combined POS first gets the sums of the other POS.
        /// </summary>
        internal void FnOpenPlace(int index)
        {
            Cursor = Cursors.WaitCursor;
            currentPOS = index;
            // The sums for a combined point of sale are computed before the articles are read, so
            // the read gets them.
            if (entr[index] != null && entr[index].isPOS_StockCmd_Combined == 1)
            {
                ArticleManager.FnCalculateArticlesForCombinedPOS(index);
            }
            // The returned array may be of any length, so the loop stops at its end or at its
            // first null.
            art = ArticleManager.GetTableauActiveArticlesForPOS(index);
            NbrArt = 0;
            while (NbrArt < art.Length && art[NbrArt] != null)
            {
                int f = FournisseurManager.GetIndexForLongDBID(fourn, art[NbrArt].IDStockCmdFourniseur);
                // With no matching supplier the article keeps the Fournisseur value it came with.
                if (f != -1)
                {
                    art[NbrArt].Fournisseur = f;
                }
                // TSMIOrders_Click sorts articles on sortedRef.
                art[NbrArt].SortRef();
                NbrArt++;
            }
            // Locations in an auto-scrolled panel are taken from its scrolled view, so both panels
            // go back to the top before new lines are placed.
            SCListing.Panel1.Controls.Clear();
            SCListing.Panel2.Controls.Clear();
            SCListing.Panel1.AutoScrollPosition = new Point(0, 0);
            SCListing.Panel2.AutoScrollPosition = new Point(0, 0);
            currentScrollValue = 0;
            selectedLine = -1;
            for (int i = 0; i < NbrArt; i++)
            {
                FnAddLine(i);
            }
            LastArtID = ArticleManager.GetHighestStockCmdArticleID(index);
            NextID = FnGenerateID();
            CBDays.Items.Clear();
            // Empty entries are dropped, e.g. "a;;b;" gives two days.
            foreach (string day in ArticleManager.GetListDaysWithStockForPOS(index).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                CBDays.Items.Add(day);
            }
            loaded = 1;
            BackColor = generalSettings.GetMainColorForPlace(index + 1);
            Text = "StockCommander " + ProgrammeVersion + " - " + (entr[index] != null ? entr[index].officialName : "");
            Cursor = Cursors.Arrow;
        }

        internal void FnClearOrderPOS(int pos)
        {
            ArticleManager.FnClearOrderPOS(pos);
            // The open lines are redrawn only when the cleared point of sale is the one shown.
            if (loaded == 1 && pos == currentPOS)
            {
                FnOpenPlace(currentPOS);
            }
        }

        #endregion

        #region lignes d'articles

        /// <summary>
        /// Draws line i: its name in Panel1 and its other columns in Panel2, at y = i * line
        /// height; the caller scrolls both panels to 0 first.
        /// </summary>
        internal void FnAddLine(int i)
        {
            article a = art[i];
            // Even lines are white, odd lines take the alternate colour; FnSelectLine restores the
            // same colour.
            Color back = i % 2 == 0 ? Color.White : generalSettings.alternateColor;
            LBLName[i] = new Label();
            LBLName[i].Text = a.GetShortName(30);
            LBLName[i].Font = new Font("Courier New", 9f);
            LBLName[i].Location = new Point(0, i * lineHeight);
            LBLName[i].Size = new Size(SCListing.Panel1.Width, lineHeight - 2);
            LBLName[i].TextAlign = ContentAlignment.MiddleLeft;
            LBLName[i].BackColor = back;
            LBLName[i].Tag = i;
            // The handler reads the line index from Tag instead of capturing i.
            LBLName[i].Click += (s, e) => FnSelectLine((int)((Control)s).Tag);
            SCListing.Panel1.Controls.Add(LBLName[i]);

            for (int c = 0; c < nbrCols; c++)
            {
                Control ctrl;
                // Proportion and supplier are combos, the two move columns are buttons, and every
                // other column is a text box; the eight history columns before colStock are
                // read-only.
                if (c == colProp || c == colFourn)
                {
                    ComboBox cb = new ComboBox();
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    // SelectionChangeCommitted is raised only by a user's choice, so setting
                    // SelectedIndex in FnShowLine saves nothing.
                    cb.SelectionChangeCommitted += FnLineEdited;
                    ctrl = cb;
                }
                else if (c == colUp || c == colDown)
                {
                    Button bt = new Button();
                    bt.Text = c == colUp ? "▲" : "▼";
                    bt.Click += BTMove_Click;
                    ctrl = bt;
                }
                else
                {
                    TextBox tb = new TextBox();
                    tb.ReadOnly = c < colStock;
                    // Both leaving the box and pressing Enter call FnLineEdited, so one edit can
                    // be handled twice.
                    tb.Leave += FnLineEdited;
                    tb.KeyPress += (s, e) => { if (e.KeyChar == '\r') FnLineEdited(s, e); };
                    ctrl = tb;
                }
                // FnLineEdited parses this number back, and BTMove_Click compares it with colUp.
                ctrl.Name = c.ToString();
                ctrl.Tag = i;
                ctrl.Size = new Size(colWidth[c] - 2, lineHeight - 2);
                // Read-only boxes take the row colour; editable ones keep their default.
                ctrl.BackColor = ctrl is TextBox && ((TextBox)ctrl).ReadOnly ? back : ctrl.BackColor;
                lineCtrl[i, c] = ctrl;
                SCListing.Panel2.Controls.Add(ctrl);
            }
            // The combos are filled before FnShowLine sets their selection, which must fall inside
            // their items.
            FnFillCBProp((ComboBox)lineCtrl[i, colProp]);
            FnFillCBFourn((ComboBox)lineCtrl[i, colFourn]);
            FnShowLine(i);
            // A new line sits at row i; FnFilter places it again later.
            FnLayoutLine(i, i);
        }

        /// <summary>Puts the values of art[i] in line i.</summary>
        private void FnShowLine(int i)
        {
            article a = art[i];
            LBLName[i].Text = a.GetShortName(30);
            for (int h = 0; h < 4; h++)
            {
                lineCtrl[i, colHist + h].Text = a.Stock[h + 1].ToString();
                lineCtrl[i, colHist + 4 + h].Text = a.Cmd[h + 1].ToString();
            }
            // 999 marks "no count" and is shown empty; FnLineEdited stores 999 when the box is
            // emptied.
            lineCtrl[i, colStock].Text = a.Stock[0] == 999f ? "" : a.Stock[0].ToString();
            lineCtrl[i, colCmd].Text = a.Cmd[0] == 999f ? "" : a.Cmd[0].ToString();
            lineCtrl[i, colReport].Text = a.Som2.ToString();
            ((TextBox)lineCtrl[i, colReport]).ReadOnly = OptionModReport != 2;
            ComboBox prop = (ComboBox)lineCtrl[i, colProp];
            // An index past the items gives no selection, e.g. Proportion 7 with the 7 choices of
            // FnFillCBProp.
            prop.SelectedIndex = a.Proportion < prop.Items.Count ? a.Proportion : -1;
            ComboBox cbFourn = (ComboBox)lineCtrl[i, colFourn];
            cbFourn.SelectedIndex = a.Fournisseur < cbFourn.Items.Count ? a.Fournisseur : -1;
            lineCtrl[i, colArr].Text = a.Arrondis.ToString();
            lineCtrl[i, colSTMin].Text = a.StockMin.ToString();
            lineCtrl[i, colPrix].Text = a.PrixAchat.ToString();
        }

        private bool FnIsColumnShown(int c)
        {
            // Stock, order and price are never hidden, since no option reaches them.
            if (c < colStock) return OptionHideShow == 1;
            if (c == colReport) return OptionHideShowReport == 1;
            if (c == colProp) return OptionHideShowProp == 1;
            if (c == colFourn) return OptionHideShowFourn == 1;
            if (c == colArr) return OptionHideShowArr == 1;
            if (c == colSTMin) return OptionHideShowSTMin == 1;
            if (c == colUp || c == colDown) return OptionHideShowMove == 1;
            return true;
        }

        /// <summary>Places line i at row y, its hidden columns left out.</summary>
        private void FnLayoutLine(int i, int y)
        {
            // Hidden columns take no width, so later ones move left; e.g. with OptionHideShow not
            // 1, Stock sits at x = 0 instead of 8 × 38 = 304.
            LBLName[i].Location = new Point(0, y * lineHeight);
            int x = 0;
            for (int c = 0; c < nbrCols; c++)
            {
                lineCtrl[i, c].Visible = FnIsColumnShown(c);
                lineCtrl[i, c].Location = new Point(x, y * lineHeight);
                if (FnIsColumnShown(c)) x += colWidth[c];
            }
        }

        /// <summary>
        /// Applies the column options to the titles and, when a POS is open, to its lines; lines
        /// that the filter hides stay hidden.
        /// </summary>
        private void FnLayoutColumns()
        {
            // Titles start after the splitter so that they stand above the columns of Panel2.
            int x = SCListing.SplitterDistance + SCListing.SplitterWidth;
            for (int c = 0; c < nbrCols; c++)
            {
                LBLTitle[c].Visible = FnIsColumnShown(c);
                LBLTitle[c].Location = new Point(x, 0);
                if (FnIsColumnShown(c)) x += colWidth[c];
            }
            // FnFilter lays every line out again and keeps the filtered ones hidden.
            if (loaded == 1) FnFilter();
        }

        /// <summary>
        /// Only mode 1 lays the columns out again; any other mode does nothing.
        /// </summary>
        internal void FnMask(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskProp(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskFourn(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskArr(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskSTMin(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskReport(int old, int mode) { if (mode == 1) FnLayoutColumns(); }
        internal void FnMaskMove(int old, int mode) { if (mode == 1) FnLayoutColumns(); }

        /// <summary>Mode 2 makes the report column editable.</summary>
        internal void FnModReport(int mode)
        {
            // Only the lines drawn now change; FnShowLine takes the flag from OptionModReport
            // instead.
            for (int i = 0; i < NbrArt; i++)
            {
                ((TextBox)lineCtrl[i, colReport]).ReadOnly = mode != 2;
            }
        }

        private void FnFillCBProp(ComboBox cb)
        {
            cb.Items.Clear();
            // The item index is the article's Proportion, so the order of these choices must not
            // change.
            cb.Items.AddRange(new object[] { pct.ToString() + "% - " + (100f - pct).ToString() + "%  - sans report", "100% - 0%", "1/2 - 1/2", "2/3 - 1/3", "75% - 25% ", "85% - 15% ", "9/10 - 1/10" });
        }

        private void FnFillCBFourn(ComboBox cb)
        {
            cb.Items.Clear();
            // The combo index equals the index in fourn, which FnLineEdited relies on.
            for (int f = 0; f < NbrFournUse; f++)
            {
                cb.Items.Add(fourn[f].Name);
            }
        }

        internal void FnInitListButtons()
        {
            FnLayoutColumns();
        }

        internal void FnInitListFourn()
        {
            // Counts suppliers that exist and have a non-empty name.
            NbrFournUse = fourn.Count(f => f != null && f.Name != "");
            for (int i = 0; i < NbrArt; i++)
            {
                // Refilling clears the selection, so FnShowLine puts it back.
                FnFillCBFourn((ComboBox)lineCtrl[i, colFourn]);
                FnShowLine(i);
            }
        }

        internal void FnInitListProp()
        {
            for (int i = 0; i < NbrArt; i++)
            {
                FnFillCBProp((ComboBox)lineCtrl[i, colProp]);
                FnShowLine(i);
            }
        }

        internal void FnSelectLine(int i)
        {
            // Checked against NbrArt because a reload can leave fewer lines than before.
            if (selectedLine >= 0 && selectedLine < NbrArt)
            {
                LBLName[selectedLine].BackColor = selectedLine % 2 == 0 ? Color.White : generalSettings.alternateColor;
            }
            selectedLine = i;
            LBLName[i].BackColor = Color.LightSkyBlue;
            TSSLStatus.Text = art[i].Name + " (" + art[i].Ref + ")";
        }

        /// <summary>
        /// Reads a changed field back into its article. Current stock and order stay in memory
        /// until they are saved; the article's own fields are saved at once. A value that is not
        /// a number is shown again as it was.
        /// </summary>
        internal void FnLineEdited(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            int i = (int)ctrl.Tag;
            // Tag gives the article's line and Name the column, as set in FnAddLine.
            int c = int.Parse(ctrl.Name);
            article a = art[i];
            string text = FnConvCommaPoint(ctrl.Text.Trim());
            float value;
            bool isNumber = float.TryParse(text, out value);
            if (c == colStock || c == colCmd)
            {
                // An empty box stores 999, meaning no count; any other text that is not a number
                // brings back the old value. Nothing is saved here.
                if (text == "") value = 999f;
                else if (!isNumber) { FnShowLine(i); return; }
                if (c == colStock) a.Stock[0] = value; else a.Cmd[0] = value;
                return;
            }
            if (c == colProp)
            {
                a.Proportion = ((ComboBox)ctrl).SelectedIndex;
            }
            else if (c == colFourn)
            {
                a.Fournisseur = ((ComboBox)ctrl).SelectedIndex;
                // SelectedIndex is at least 0 after a committed choice, so it indexes fourn.
                a.IDStockCmdFourniseur = fourn[a.Fournisseur].GetIDStockCommander();
            }
            else if (c >= colReport && c <= colPrix && !((TextBox)ctrl).ReadOnly)
            {
                if (!isNumber) { FnShowLine(i); return; }
                // The cast drops the fraction, e.g. "2,7" stores 2.
                if (c == colReport) a.Som2 = (int)value;
                else if (c == colArr) a.Arrondis = value;
                else if (c == colSTMin) a.StockMin = value;
                else if (c == colPrix) a.PrixAchat = double.Parse(text);
            }
            else
            {
                // History columns change nothing and save nothing.
                return;
            }
            ArticleManager.UpdateOneArticleInDB(a, currentPOS, i);
        }

        /// <summary>
        /// Swaps the article with the one above or below and saves both with their new order.
        /// </summary>
        private void BTMove_Click(object sender, EventArgs e)
        {
            int i = (int)((Control)sender).Tag;
            // The top line moving up or the last moving down finds j outside the list and stops.
            int j = ((Control)sender).Name == colUp.ToString() ? i - 1 : i + 1;
            if (j < 0 || j >= NbrArt) return;
            // Only the articles swap; the controls stay on their rows, are refilled, and both
            // articles are saved with their new positions.
            article tmp = art[i];
            art[i] = art[j];
            art[j] = tmp;
            FnShowLine(i);
            FnShowLine(j);
            ArticleManager.UpdateOneArticleInDB(art[i], currentPOS, i);
            ArticleManager.UpdateOneArticleInDB(art[j], currentPOS, j);
            // The selection follows the moved article.
            FnSelectLine(j);
        }

        /// <summary>
        /// Shows only the lines whose name holds the filter text, one under the other.
        /// </summary>
        private void FnFilter()
        {
            // Back to the top before placing lines, for the same reason as in FnOpenPlace.
            SCListing.Panel1.AutoScrollPosition = new Point(0, 0);
            SCListing.Panel2.AutoScrollPosition = new Point(0, 0);
            // Matching ignores case; an empty filter matches every name.
            string filter = TXTBFilter.Text.Trim().ToLower();
            int y = 0;
            for (int i = 0; i < NbrArt; i++)
            {
                bool shown = art[i].Name.ToLower().Contains(filter);
                FnLayoutLine(i, y);
                LBLName[i].Visible = shown;
                for (int c = 0; c < nbrCols; c++)
                {
                    // Overrides the visibility FnLayoutLine just set, so a hidden line hides all
                    // its columns.
                    lineCtrl[i, c].Visible = shown && FnIsColumnShown(c);
                }
                if (shown) y++;
            }
        }

        internal void FnResetFilter()
        {
            TXTBFilter.Text = "";
            FnFilter();
        }

        private void TXTBFilter_TextChanged(object sender, EventArgs e)
        {
            // Before a point of sale is open no lines exist to filter.
            if (loaded == 1) FnFilter();
        }

        private void BTResetFilter_Click(object sender, EventArgs e)
        {
            FnResetFilter();
        }

        private void SCListing_Panel2_Scroll(object sender, ScrollEventArgs e)
        {
            // Each panel's scroll moves the other to the same vertical offset, keeping names and
            // values on the same row.
            currentScrollValue = SCListing.Panel2.VerticalScroll.Value;
            SCListing.Panel1.AutoScrollPosition = new Point(0, currentScrollValue);
        }

        private void SCListing_Panel1_Scroll(object sender, ScrollEventArgs e)
        {
            currentScrollValue = SCListing.Panel1.VerticalScroll.Value;
            SCListing.Panel2.AutoScrollPosition = new Point(0, currentScrollValue);
        }

        /// <summary>Clears the history of article i, in the database and on its line.</summary>
        internal void FnReinitCmd(int i)
        {
            // The database is cleared first; the four history entries follow in memory, and index
            // 0 keeps the current count.
            ArticleManager.ResetArchiveForArticleAndPOS(currentPOS, art[i].DBID);
            for (int h = 1; h < 5; h++)
            {
                art[i].Stock[h] = 0;
                art[i].Cmd[h] = 0;
            }
            FnShowLine(i);
        }

        #endregion

        #region commandes

        private bool FnConfirm(string question)
        {
            return MessageBox.Show(question, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void FnInfo(string text)
        {
            MessageBox.Show(text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private article FnSelectedArticle()
        {
            // Shows a message and returns null when no point of sale is open or no line is
            // selected.
            if (loaded == 1 && selectedLine >= 0 && selectedLine < NbrArt) return art[selectedLine];
            FnInfo("Sélectionnez d'abord un article");
            return null;
        }

        private void TSMISave_Click(object sender, EventArgs e)
        {
            if (loaded != 1) return;
            // Sends the current stock and order of every drawn article.
            ArticleManager.SendQTEStockCmdToDB(art, NbrArt, currentPOS);
            TSSLStatus.Text = "Quantités enregistrées";
        }

        /// <summary>
        /// Opens the order window: for each supplier, its articles with a current order as lines
        /// "Ref : Name : Qty | Ref : Name : Qty", sorted by reference.
        /// </summary>
        private void TSMIOrders_Click(object sender, EventArgs e)
        {
            if (loaded != 1) return;
            Entreprise pos = entr[currentPOS];
            string Ligne = "__________________________________________________________________________________________";
            string header = Ligne + "\r\n" + pos.officialName + "\r\nCOMMANDE " + pos.RefCommande + "\r\n" + DateTime.Today.ToString("dd-MM-yyyy") + "\r\n" + Ligne;
            string[] txtFourn = new string[generalSettings.nbrFourn];
            int[] nbrArtFourn = new int[generalSettings.nbrFourn];
            for (int f = 0; f < generalSettings.nbrFourn; f++)
            {
                txtFourn[f] = string.Empty;
                // Each supplier index gets its articles with a positive current order, sorted on
                // sortedRef; its count goes to nbrArtFourn.
                List<article> ordered = art.Take(NbrArt).Where(a => a.Fournisseur == f && a.GetCurrentOrder() > 0).OrderBy(a => a.sortedRef).ToList();
                nbrArtFourn[f] = ordered.Count;
                if (ordered.Count == 0) continue;
                txtFourn[f] = "\r\n" + fourn[f].Name + "\r\n" + pos.officialName + " - " + pos.RefCommande + "\r\nCommande du " + DateTime.Today.ToString("dd-MM-yyyy");
                // The delivery line appears only when a day is set.
                if (pos.getDayLivraison(0) != "") txtFourn[f] += "\r\nLivraison " + pos.getDayLivraison(0);
                for (int a = 0; a < ordered.Count; a++)
                {
                    // Articles go two per line: even ones start a line, odd ones join with " | ";
                    // e.g. A, B and C give "A | B" then "C".
                    txtFourn[f] += (a % 2 == 0 ? "\r\n" : " | ") + ordered[a].Ref + " : " + ordered[a].Name + " : " + ordered[a].GetCurrentOrder();
                }
            }
            new FrmPrint(this, header, txtFourn, nbrArtFourn, 1, currentPOS + 1, pos.RefCommande, pos.StockCmdCodeClient).ShowDialog();
        }

        private void TSMIArticles_Click(object sender, EventArgs e)
        {
            if (loaded != 1) return;
            new FrmNewArticle(this, currentPOS + 1).ShowDialog();
        }

        private void TSMIConfig_Click(object sender, EventArgs e)
        {
            // The dialog opens only while locked; the second test sees whether it unlocked, and
            // once PWDCFG is 0 later openings skip it.
            if (PWDCFG != 0)
            {
                new Password(this, 2).ShowDialog();
            }
            if (PWDCFG == 0)
            {
                new FrmConfig(this, generalSettings.nbrFourn).ShowDialog();
            }
        }

        private void TSMIDelete_Click(object sender, EventArgs e)
        {
            article a = FnSelectedArticle();
            if (a == null || !FnConfirm("Voulez-vous supprimer l'article " + a.Name + " ?")) return;
            // Promotions lose the article before it is deleted.
            if (ArticleManager.CheckIfArticleIsInPromo(a))
            {
                PromoProduitArticleManager.DeleteArticleFromAllPromos(a);
            }
            if (!ArticleManager.DeleteOneArticleInDB(a, currentPOS))
            {
                FnInfo("Erreur : l'article n'a pas été supprimé");
            }
            // The lines are reloaded even after a failure.
            FnOpenPlace(currentPOS);
        }

        private void TSMIArchive_Click(object sender, EventArgs e)
        {
            if (loaded != 1 || !FnConfirm("Voulez-vous clôturer la semaine pour " + entr[currentPOS].officialName + " ?")) return;
            if (!ArticleManager.ArchiveArticlesForPOS(currentPOS))
            {
                FnInfo("Erreur pendant la clôture");
            }
            FnOpenPlace(currentPOS);
        }

        private void TSMIReset_Click(object sender, EventArgs e)
        {
            if (loaded != 1 || !FnConfirm("Voulez-vous remettre à zéro le stock et la commande en cours ?")) return;
            if (!ArticleManager.ResetCurrentCmdStock(currentPOS))
            {
                FnInfo("Erreur pendant la remise à zéro");
            }
            FnOpenPlace(currentPOS);
        }

        private void TSMICopyArticle_Click(object sender, EventArgs e)
        {
            article a = FnSelectedArticle();
            if (a == null || CBPrix.SelectedIndex < 0) return;
            // The copy result, 0 to 2, picks the message; the target index is a POS ID because
            // both combos are filled from the same list.
            string[] result = { "Article copié", "L'article existe déjà dans ce point de vente", "Erreur : l'article n'a pas été copié" };
            FnInfo(result[ArticleManager.CopyOneArticlesFromPOStoPOS(currentPOS, CBPrix.SelectedIndex, a.Ref)]);
        }

        private void TSMICopyAllArticles_Click(object sender, EventArgs e)
        {
            if (loaded != 1 || CBPrix.SelectedIndex < 0 || !FnConfirm("Voulez-vous remplacer tous les articles de " + CBPrix.Text + " par ceux-ci ?")) return;
            FnInfo(ArticleManager.CopyAllArticlesFromPOStoPOS(currentPOS, CBPrix.SelectedIndex) ? "Articles copiés" : "Erreur : les articles n'ont pas été copiés");
        }

        private void TSMICopyAllPrices_Click(object sender, EventArgs e)
        {
            if (loaded != 1 || CBPrix.SelectedIndex < 0) return;
            FnInfo(ArticleManager.CopyPriceAllArticlesFromPOStoPOS(currentPOS, CBPrix.SelectedIndex, art, NbrArt) ? "Prix copiés" : "Erreur : les prix n'ont pas été copiés");
        }

        private void TSMICopyPrice_Click(object sender, EventArgs e)
        {
            article a = FnSelectedArticle();
            if (a == null || CBPrix.SelectedIndex < 0) return;
            FnInfo(ArticleManager.CopyPriceOneArticlesToOnePOSForREF(a.Ref, a.PrixAchat, CBPrix.SelectedIndex) ? "Prix copié" : "Erreur : le prix n'a pas été copié");
        }

        private void TSMICopyPriceAll_Click(object sender, EventArgs e)
        {
            article a = FnSelectedArticle();
            if (a == null) return;
            FnInfo(ArticleManager.CopyPriceOneArticlesToAllPOSForREF(a.Ref, a.PrixAchat) ? "Prix copié dans tous les points de vente" : "Erreur : le prix n'a pas été copié");
        }

        private void TSMIBarCode_Click(object sender, EventArgs e)
        {
            string result = ArticleManager.FnGenerateBarCode(0);
            // An empty result means the codes were generated; any other text is shown as it is.
            FnInfo(result == "" ? "Codes-barres générés" : result);
        }

        /// <summary>
        /// Puts the counts of the chosen day into the current stock, order and promo order of the
        /// matching articles.
        /// </summary>
        private void BTLoadDay_Click(object sender, EventArgs e)
        {
            if (loaded != 1 || CBDays.SelectedIndex < 0) return;
            // Rows come as "ID|stock|order|promo" separated by ';'; points become commas before
            // the numbers are parsed, and the loop updates every article with that ID.
            string rows = ArticleManager.GetDailyStockForPOS(CBDays.Text, currentPOS);
            foreach (string row in rows.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] v = row.Split('|');
                for (int i = 0; i < NbrArt; i++)
                {
                    if (art[i].ID == double.Parse(v[0]))
                    {
                        art[i].Stock[0] = float.Parse(v[1].Replace('.', ','));
                        art[i].Cmd[0] = float.Parse(v[2].Replace('.', ','));
                        art[i].CmdPromo = float.Parse(v[3].Replace('.', ','));
                        FnShowLine(i);
                    }
                }
            }
            // Nothing is saved here; the save menu sends the loaded counts.
            TSSLStatus.Text = "Comptages du " + CBDays.Text + " chargés";
        }

        private void TSMIQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
