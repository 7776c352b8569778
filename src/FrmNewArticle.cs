/*
 * Adds articles to the parent window's in-memory list and sends each new one to the database for
 * every point of sale ticked in the right-hand panel. It also builds plain-text article listings
 * that FrmPrintListing prints. On load, the proportion, supplier and minimum-stock combos and the
 * point-of-sale checkboxes are filled from MainWindow state. OK or Enter then creates the article
 * in frmParent.art, draws its row, advances the parent's counters and resets the inputs. The
 * listing methods read the same parent arrays, lay articles out in fixed-width columns (two per
 * row, or one row per article) and show the print form modally. place is a 1-based point-of-sale
 * number, always used as index place - 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace StockCommander
{
    public class FrmNewArticle : Form
    {
        /// <summary>
        /// Read once from generalSettings when the class is first used. The three per-supplier
        /// arrays below are sized from it, so every supplier index a listing writes, up to
        /// NbrFournUse - 1, must stay below this value.
        /// </summary>
        internal static int NbrFourn = 
            generalSettings.nbrFourn;//nbr de fournisseur max

        #region variables globales

        /// <summary>
        /// Parent window whose arrays art, fourn and entr, and whose counters NbrArt, NextID and
        /// LastArtID, this form reads and changes directly. It also supplies useReport, pct,
        /// CmdDay1 and CmdDay2 for the proportion combo.
        /// </summary>
        internal MainWindow frmParent;
        /// <summary>
        /// Set to 1 after the first article is added and never reset. BTCancel_Click checks it to
        /// decide whether the parent's view must be reloaded.
        /// </summary>
        private int ArtCreated;
        /// <summary>
        /// 1-based number of the open point of sale. Every use subtracts one, both to index
        /// frmParent.entr and to match the checkbox id built in FillFLPPOS.
        /// </summary>
        private int place;
        /// <summary>
        /// Per-supplier header text for the two-column listings, filled by FnCreateListing or
        /// FnCreateListingWithStock and passed to FrmPrintListing with the next two arrays. Index i
        /// belongs to frmParent.fourn[i].
        /// </summary>
        private string[] TxtToPrintHeaderByFourn = new string[NbrFourn];
        /// <summary>
        /// Per-supplier body rows for the two-column listings. Each used entry is cleared when a
        /// listing starts and then built up with += for its supplier.
        /// </summary>
        private string[] TxtToPrintFournByFourn = new string[NbrFourn];
        /// <summary>
        /// Number of articles per supplier, counted while the listing is built and handed to
        /// FrmPrintListing. A supplier with zero articles keeps an empty body string.
        /// </summary>
        private int[] NbrArtPrint = new int[NbrFourn];
        private List<CheckBox> ckbPOS = new List<CheckBox>();
        #endregion

        #region éléments de la Win Form

        private System.ComponentModel.IContainer components;
        private TextBox TXTBName;
        private Label LBLArtName;
        private Button BTCancel;
        private Button BTOK;
        private Label label1;
        private Label LBLStatus;
        private Label LBLCBOXProp;
        private ComboBox CBOXProp;
        private Label LBLProp;
        private ComboBox CBoxFourn;
        private Label label3;
        private ComboBox CboxStockMin;
        private GroupBox GBNewArticle;
        private Button BTListArticles;
        private Label label4;
        private TextBox TXTBRef;
        private Button BTListingCurrentPOS;
        private GroupBox groupBox1;
        private Button BTListingCurrentPOSWithFourn;
        private Button BTListingCurrentPOSWithFournAndStock;
        private Button BTListArticlesWithStock;
        private FlowLayoutPanel FLPPos;
        private Label label2;
        private TextBox TBPLU;

        #endregion

        /// <summary>
        /// Only field assignment and event wiring happen here. The combos are filled later in
        /// FrmNewArticleLoad, which the Load event wired in InitializeComponent runs before the
        /// form is shown.
        /// </summary>
        public FrmNewArticle(MainWindow frmParent,int place)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.place = place;
            // Enter in the name, minimum stock, proportion and supplier controls adds the article
            // through CheckKeys. The reference and PLU boxes are not hooked, so Enter there adds
            // nothing.
            this.TXTBName.KeyPress += new KeyPressEventHandler(this.CheckKeys);
            this.CboxStockMin.KeyPress += new KeyPressEventHandler(this.CheckKeys);
            this.CBOXProp.KeyPress += new KeyPressEventHandler(this.CheckKeys);
            this.CBoxFourn.KeyPress += new KeyPressEventHandler(this.CheckKeys);
            //Rendre invisible les label et valeur de la Proportion si useReport est false
            LBLCBOXProp.Visible = CBOXProp.Visible = frmParent.useReport;
        }
        #region gestion évènements

        /// <summary>
        /// Creates the article in the parent first, then sends it once per ticked point of sale. If
        /// FnValidateNewArticle returns null, nothing is sent.
        /// </summary>
        void BTOK_Click(object sender, EventArgs e)
        {
            article a = FnValidateNewArticle();
            if(a != null){
                // FillFLPPOS is the only code here that adds controls to FLPPos, so each one is a
                // MyCheckBox. The foreach casts every control and would throw InvalidCastException
                // on any other type.
                foreach(MyCheckBox t in FLPPos.Controls){
                    if(t.Checked){
                        // The open point of sale (id place - 1) goes through
                        // SendOneNewArticleToDB; every other ticked one goes through
                        // SendOneNewArticleToDBWithNewArticleID. Both calls get the same article
                        // and the value 999.
                        if(t.id == place - 1)
                            ArticleManager.SendOneNewArticleToDB(a,t.id,999);
                        else
                            ArticleManager.SendOneNewArticleToDBWithNewArticleID(a,t.id,999);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the new article at index NbrArt of frmParent.art, adds its row to the parent's
        /// listing, advances the parent's counters and resets the inputs for the next entry. The
        /// returned reference is the same object stored in the parent array.
        /// </summary>
        article FnValidateNewArticle()
        {
            int ErrCode = 0;
            string ErrMsg = "";
            // Semicolons in the name become spaces before the name is stored, so neither the saved
            // article name nor the status message contains one.
            TXTBName.Text = TXTBName.Text.Replace(";", " ");
            if (ErrCode == 0)
            {
                // Saved because NbrArt is incremented further down; the final return uses this
                // index to hand back the article just built. Example: with NbrArt 12 the article
                // goes to art[12], NbrArt becomes 13, and art[12] is returned.
                int ArtToCreate = frmParent.NbrArt; 
                // CboxStockMin is a DropDownList holding the integers 0 to 50, so its Text is
                // always one of those numbers and float.Parse reads it as is. NextID, generated
                // after the previous add, becomes the new article's ID.
                frmParent.art[frmParent.NbrArt] = new article(frmParent.NextID, TXTBName.Text, (float.Parse(CboxStockMin.Text)),999f,0f,0f,0f,0f,0f,0f,0f,0f,0f);
                frmParent.art[frmParent.NbrArt].Cmd[0] = 0;
                frmParent.art[frmParent.NbrArt].Proportion = CBOXProp.SelectedIndex;
                // Proportion and supplier are stored as combo indexes. CBoxFourn was filled in
                // frmParent.fourn order, so the supplier index points straight into that array, as
                // the lookup of IDStockCmdFourniseur two lines down relies on.
                frmParent.art[frmParent.NbrArt].Fournisseur = CBoxFourn.SelectedIndex;
                frmParent.art[frmParent.NbrArt].Arrondis = 0.3f;
                frmParent.art[frmParent.NbrArt].Ref = TXTBRef.Text;
                frmParent.art[frmParent.NbrArt].PLU = TBPLU.Text;
                frmParent.art[frmParent.NbrArt].IDStockCmdFourniseur = frmParent.fourn[frmParent.art[frmParent.NbrArt].Fournisseur].GetIDStockCommander();
                // Both panels of SCListing are scrolled to the top before FnAddLine draws the new
                // row, then set back to currentScrollValue. The row is therefore placed from the
                // top origin, and the view then returns to the parent's stored position.
                frmParent.SCListing.Panel2.AutoScrollPosition = new Point(0, 0);
                frmParent.SCListing.Panel1.AutoScrollPosition = new Point(0, 0);
                frmParent.FnAddLine(frmParent.NbrArt);
                frmParent.SCListing.Panel2.AutoScrollPosition = new Point(0, frmParent.currentScrollValue);
                frmParent.SCListing.Panel1.AutoScrollPosition = new Point(0, frmParent.currentScrollValue);
                // The counters move only after the row is drawn with the old NbrArt. NextID is
                // regenerated last, so the next article gets a fresh ID from FnGenerateID.
                frmParent.LastArtID++;
                frmParent.NbrArt++;
                frmParent.NextID = frmParent.FnGenerateID();
                ArtCreated = 1;
                // The status text is built before TXTBName is cleared a few lines down; swapping
                // the order would show an empty name.
                LBLStatus.Text = "Article " + TXTBName.Text + " ajouté";
                TXTBName.Text = string.Empty;
                TXTBRef.Text = "";
                TBPLU.Text = "";
                // The three combos go back to their first item, but for the proportion combo that
                // the load handler locked at index 1.
                CboxStockMin.SelectedIndex = 0;
                CBoxFourn.SelectedIndex = 0;
                if (CBOXProp.Enabled) CBOXProp.SelectedIndex = 0;
                // Focus returns to the name box so the next article can be typed and confirmed
                // with Enter straight away.
                TXTBName.Focus();
                return frmParent.art[ArtToCreate];
            }
            else if (ErrCode != 0)
            {
                MessageBox.Show(ErrMsg);
            }
            // Reached only when no article is created. The status label then shows ErrMsg, and
            // BTOK_Click receives null and sends nothing.
            LBLStatus.Text = ErrMsg;
            return null;
        }

        /// <summary>
        /// The form shows no control box, so this button is its visible way to close. When at least
        /// one article was added, the parent's filter is reset and the point of sale selected in
        /// its CBChoicePOS combo is reopened, so the new rows appear in its view.
        /// </summary>
        void BTCancel_Click(object sender, EventArgs e)
        {
            if (ArtCreated == 1) //On actualise l'affichage si au moins un article a été crée
            {
                frmParent.FnResetFilter();
                frmParent.FnOpenPlace(frmParent.CBChoicePOS.SelectedIndex);

            }
            Close();
        }

        /// <summary>
        /// Enter adds and saves the article as the OK button does.
        /// </summary>
        void CheckKeys(object sender, KeyPressEventArgs e)
        {
            // KeyPress delivers '\r' for Enter. The sender and event args are passed on to
            // BTOK_Click, which does not use them.
            if (e.KeyChar == '\r')
            {
                BTOK_Click(sender, e);
            }
        }

		/// <summary>
		/// Fills the three combos and the point-of-sale panel from the parent's state. Setting
		/// SelectedIndex on CBOXProp raises CBOXProp_SelectedIndexChanged, so that handler already
		/// runs here during load.
		/// </summary>
		void FrmNewArticleLoad(object sender, EventArgs e){
			// The first entry uses the parent's pct for the general split; with pct 60 it reads
			// "60% - 40%  - sans report". The seven items must keep this order, because the
			// article stores only the selected index as Proportion.
			CBOXProp.Items.Add((1f*frmParent.pct).ToString()+"% - "+(100f-frmParent.pct).ToString()+"%  - sans report");
			CBOXProp.Items.Add("100% - 0%");
			CBOXProp.Items.Add("1/2 - 1/2");
			CBOXProp.Items.Add("2/3 - 1/3");
			CBOXProp.Items.Add("75% - 25% ");
			CBOXProp.Items.Add("85% - 15% ");
            CBOXProp.Items.Add("9/10 - 1/10");

			// With reporting on and a second order day set (CmdDay2 not 0), the first entry is
			// preselected. With no second day, entry 1, "100% - 0%", is forced and the combo is
			// disabled, which also stops FnValidateNewArticle from resetting it. With reporting
			// off, the constructor hides the combo and it stays at 0.
			if(frmParent.useReport){
				if(frmParent.CmdDay2 != 0){
					CBOXProp.SelectedIndex = 0;
				}else{
					CBOXProp.SelectedIndex = 1;
					CBOXProp.Enabled = false;
				}
			}else{
				CBOXProp.SelectedIndex = 0;
			}


			// Suppliers are listed in frmParent.fourn order, so the combo index equals the array
			// index. At least one supplier is needed, because setting SelectedIndex to 0 on an
			// empty combo throws ArgumentOutOfRangeException.
			for(int i=0;i<frmParent.NbrFournUse;i++){
				CBoxFourn.Items.Add(frmParent.fourn[i].Name);
			}
			CBoxFourn.SelectedIndex = 0;
			// Minimum stock choices are the 51 integers 0 to 50 inclusive.
			for(int i=0; i<=50;i++){
				CboxStockMin.Items.Add(i);
			}
			CboxStockMin.SelectedIndex = 0;
            FillFLPPOS();
		}

        /// <summary>
        /// Rebuilds the panel with one MyCheckBox per active place, showing the upper-cased
        /// official name, with id i. Only the box for the open point of sale (i == place - 1)
        /// starts ticked, so by default the article goes to the open place alone.
        /// </summary>
        void FillFLPPOS(){
            FLPPos.Controls.Clear();
            for(int i=0;i<frmParent.nbrActivePlaces;i++){
                MyCheckBox ckb = new MyCheckBox(frmParent.entr[i].officialName.ToUpper(), i);
                // Each box is the panel width less 15 pixels, leaving room for the vertical scroll
                // bar that AutoScroll adds when the list is taller than the panel.
                ckb.Size = new Size((FLPPos.Width - 15), 20);
				if (i == place - 1)
					ckb.Checked = true;
                FLPPos.Controls.Add(ckb);
            }

        }

		/// <summary>
		/// Picks the text of LBLProp by comparing the combo text with "0" to "6". Branch 1 prints
		/// CmdDay1 as it is; branches 2 to 6 name both order days through getDay(CmdDay1) and
		/// getDay(CmdDay2). When the text matches no branch, the label keeps its previous text.
		/// LBLProp is created hidden in InitializeComponent.
		/// </summary>
		void CBOXProp_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (CBOXProp.Text == "0")
            {
                LBLProp.Text = "Pourcentage général";
            }
            else if (CBOXProp.Text == "1")
            {
                LBLProp.Text = "100% " + frmParent.CmdDay1;
            }
            else if (CBOXProp.Text == "2")
            {
                LBLProp.Text = "1/2 " + frmParent.getDay(frmParent.CmdDay1) + " 1/2 " + frmParent.getDay(frmParent.CmdDay2);
            }
            else if (CBOXProp.Text == "3")
            {
                LBLProp.Text = "2/3 " + frmParent.getDay(frmParent.CmdDay1) + " 1/3 " + frmParent.getDay(frmParent.CmdDay2);
            }
            else if (CBOXProp.Text == "4")
            {
                LBLProp.Text = "75% " + frmParent.getDay(frmParent.CmdDay1) + " 25% " + frmParent.getDay(frmParent.CmdDay2);
            }
            else if (CBOXProp.Text == "5")
            {
                LBLProp.Text = "85% " + frmParent.getDay(frmParent.CmdDay1) + " 15% " + frmParent.getDay(frmParent.CmdDay2);
            }
			else if(CBOXProp.Text == "6")
			{
				LBLProp.Text = "9/10 "+frmParent.getDay(frmParent.CmdDay1)+" 1/10 " +frmParent.getDay(frmParent.CmdDay2);
			}

		}

        #endregion

        #region listing & Impression

		/// <summary>
		/// Stock-taking listing with an empty box in place of the stock values, built by
		/// FnCreateListing.
		/// </summary>
		void BTListArticles_Click(object sender, EventArgs e)
		{
            FnCreateListing();
		}

        /// <summary>
        /// Same two-column layout as FnCreateListing, but each article shows its current stock from
        /// GetCurrentStock and its StockMin instead of an empty box. It builds a header and footer,
        /// a global body over all frmParent.NbrArt articles and one header and body per supplier in
        /// the shared arrays, then shows FrmPrintListing modally.
        /// </summary>
        void FnCreateListingWithStock(){

            string TxtToPrintHeader = string.Empty;
            string TxtToPrintFooter = string.Empty;
            string TxtToPrint = string.Empty;

            // Only the first NbrFournUse entries are cleared. Entries from NbrFournUse up to
            // NbrFourn - 1 are not touched here, yet FrmPrintListing receives the whole arrays.
            for (int i = 0; i < frmParent.NbrFournUse; i++)
            {
                TxtToPrintFournByFourn[i] = string.Empty;
                TxtToPrintHeaderByFourn[i] = string.Empty;
                NbrArtPrint[i] = 0;
            }

            // Header and footer share the rule line, 35 spaces, the RefCommande of the open point
            // of sale, 60 spaces and the "LE    /    /" blank. Only the header adds a second rule
            // and the column titles. place must be at least 1 for the entr lookup.
            String Ligne = "__________________________________________________________________________________________";
            TxtToPrintHeader += Ligne;
            TxtToPrintFooter += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";
            for (int j = 0; j < 35; j++)
            {
                TxtToPrintHeader += " ";
                TxtToPrintFooter += " ";
            }
            TxtToPrintHeader += frmParent.entr[place - 1].RefCommande;
            TxtToPrintFooter += frmParent.entr[place - 1].RefCommande;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";
            for (int j = 0; j < 60; j++)
            {
                TxtToPrintHeader += " ";
                TxtToPrintFooter += " ";

            }
            TxtToPrintHeader += "     LE    /    / ";
            TxtToPrintFooter += "     LE    /    / ";
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += Ligne;
            TxtToPrintHeader += "\r\nArticle                            Stock  |StockMin| Article                            Stock|StockMin";
            int NbrArtTotal = 0;
            int NbrmnbHalf = 0;
            int ModNbr = 0;
            int Offset = 0;
            // NbrmnbHalf is the number of rows, which is the article count halved and rounded up;
            // ModNbr is 1 when the count is even. Example: 5 articles give 3 rows with ModNbr 0
            // (left art[0..2], right art[3] and art[4]), and the third row has no right cell. 4
            // articles give 2 rows (left art[0..1], right art[2..3]). 0 articles give no rows.
            NbrArtTotal = frmParent.NbrArt;
            NbrmnbHalf = 0;
            ModNbr = 0;
//So nbr is an Even or an Odd Number
            if (NbrArtTotal % 2 == 0)
            {
                NbrmnbHalf = NbrArtTotal / 2;
                ModNbr = 1;
            }
            else
            {
                NbrmnbHalf = (NbrArtTotal / 2) + 1;
                ModNbr = 0;
            }
            // Offset walks the right column. It starts at the first article after the left half
            // and rises by one per row.
            Offset = NbrmnbHalf;
            for (int i = 0; i < NbrmnbHalf; i++)
            {
                TxtToPrint += "\r\n";
                TxtToPrint += frmParent.art[i].Name;
                // Pads the name to 35 characters. A name of 35 characters or more gets no padding
                // and pushes the rest of its row to the right.
                for (int j = frmParent.art[i].Name.Length; j < 35; j++)
                {
                    TxtToPrint += " ";
                }
                // PadRight(4) keeps short values four wide inside the brackets, so a value whose
                // text is 7 prints as "[7   ]". Longer text widens the bracket and shifts the
                // right column.
                TxtToPrint += "[" + (frmParent.art[i].GetCurrentStock()).ToString().PadRight(4) + "]";
                TxtToPrint += "[" + (frmParent.art[i].StockMin).ToString().PadRight(4) + "]";
                // "[    ]" is 6 characters long, so this loop always adds exactly one space before
                // the separator.
                for (int j = "[    ]".Length; j < 7; j++)
                {
                    TxtToPrint += " ";
                }
                TxtToPrint += "| ";
                // The right cell is skipped only on the last row of an odd count, where Offset
                // equals NbrArt and would point past the last article.
                if (ModNbr != 0 || (i != NbrmnbHalf -1)){
                    TxtToPrint += frmParent.art[Offset].Name;
                    for (int j = frmParent.art[Offset].Name.Length; j < 35; j++)
                    {
                        TxtToPrint += " ";
                    }
                    TxtToPrint += "[" + (frmParent.art[Offset].GetCurrentStock()).ToString().PadRight(4) + "]";
                    TxtToPrint += "[" + (frmParent.art[Offset].StockMin).ToString().PadRight(4) + "]";
                }

                Offset++;
            }

            // One section per supplier in use, with nbrFourn as the index into frmParent.fourn.
            // The row layout above is repeated but restricted to articles whose Fournisseur equals
            // that index, and the left column is filled in list order.
            for (int nbrFourn = 0; nbrFourn < frmParent.NbrFournUse; nbrFourn++)
            {
                TxtToPrintHeaderByFourn[nbrFourn] = "\r\n" + Ligne;
                TxtToPrintHeaderByFourn[nbrFourn] += "\r\n" + frmParent.fourn[nbrFourn].Name;
                TxtToPrintHeaderByFourn[nbrFourn] += "\r\n" + Ligne;
                TxtToPrintHeaderByFourn[nbrFourn] += "\r\nArticle                            Stock  | Article                            Stock";
                NbrArtPrint[nbrFourn] = 0;



                // Fresh buffers for each supplier, sized 999, so each of its two columns can hold
                // up to 999 articles.
                string[] ArtNameByFourn = new string[999];
                string[] ArtNameByFournSecondCol = new string[999];
                article[] ArtByFourn = new article[999];
                article[] ArtByFournSecondCol = new article[999];
                for (int j = 0; j < 999; j++)
                {
                    ArtNameByFourn[j] = string.Empty;
                    ArtNameByFournSecondCol[j] = string.Empty;
                }
                NbrArtTotal = 0;
                NbrmnbHalf = 0;
                ModNbr = 0;
                Offset = 0;

                // The first pass counts the supplier's articles, both for the row split and for
                // NbrArtPrint.
                for (int i = 0; i < frmParent.NbrArt; i++)
                {
                    if (frmParent.art[i].Fournisseur == nbrFourn)
                    {
                        NbrArtTotal++;
                        NbrArtPrint[nbrFourn]++;
                    }
                }
                // A supplier without articles gets only its header; its body stays an empty
                // string.
                if (NbrArtTotal != 0)
                {
                    NbrmnbHalf = 0;
                    ModNbr = 0;
//So nbr is an Even or an Odd Number
                    if (NbrArtTotal % 2 == 0)
                    {
                        NbrmnbHalf = NbrArtTotal / 2;
                        ModNbr = 1;
                    }
                    else
                    {
                        NbrmnbHalf = (NbrArtTotal / 2) + 1;
                        ModNbr = 0;
                    }
                    Offset = NbrmnbHalf;
                    int ncount = 0;
                    int ncountSecondCol = 0;
                    // The second pass walks the articles again in the same order. With 3 matching
                    // articles NbrmnbHalf is 2, so the first two go left and the third goes right.
                    for (int i = 0; i < frmParent.NbrArt; i++)
                    {
                        if (frmParent.art[i].Fournisseur == nbrFourn)
                        {
                            // While ncount < NbrmnbHalf, articles fill the first column in list
                            // order, and the rest go to the second column. Rows are then printed
                            // by index from both arrays side by side.
                            if (ncount < NbrmnbHalf)
                            {
                                ArtNameByFourn[ncount] = frmParent.art[i].Name;
                                ArtByFourn[ncount] = frmParent.art[i];
                                ncount++;

                            }
                            else
                            {
                                ArtNameByFournSecondCol[ncountSecondCol] = frmParent.art[i].Name;
                                ArtByFournSecondCol[ncountSecondCol] = frmParent.art[i];
                                ncountSecondCol++;
                            }
                        }
                    }

                    // Rows stop after the last left-hand article. A right-hand entry prints only
                    // beside a left-hand one.
                    for (int i = 0; i < NbrArtTotal; i++)
                    {
                        // With 3 articles ncount is 2 and ncountSecondCol is 1. Rows 0 and 1
                        // print, only row 0 gets a right cell, and i = 2 adds nothing.
                        if (i < ncount)
                        {
                            // Each row starts with a line break, so the first row sits directly
                            // under the supplier header's column titles.
                            TxtToPrintFournByFourn[nbrFourn] += "\r\n" + ArtNameByFourn[i].PadRight(35,' ');
                            TxtToPrintFournByFourn[nbrFourn] += "[" + (ArtByFourn[i].GetCurrentStock()).ToString().PadRight(4) + "]";
                            TxtToPrintFournByFourn[nbrFourn] += "[" + (ArtByFourn[i].StockMin).ToString().PadRight(4) + "]";
                            if (i < ncountSecondCol)
                            {
                                TxtToPrintFournByFourn[nbrFourn] += " | ";
                                TxtToPrintFournByFourn[nbrFourn] += ArtNameByFournSecondCol[i].PadRight(35,' ');
                                TxtToPrintFournByFourn[nbrFourn] += "[" + (ArtByFournSecondCol[i].GetCurrentStock()).ToString().PadRight(4) + "]";
                                TxtToPrintFournByFourn[nbrFourn] += "[" + (ArtByFournSecondCol[i].StockMin).ToString().PadRight(4) + "]";
                            }

                        }
                    }
                }
            }
            // ShowDialog blocks until the print form closes. A form shown with ShowDialog is not
            // disposed when it closes, so it is disposed here.
            FrmPrintListing frmPrintListing = new FrmPrintListing(this.frmParent, TxtToPrintHeader, TxtToPrint, TxtToPrintFournByFourn, NbrArtPrint, TxtToPrintHeaderByFourn, TxtToPrintFooter);
            frmPrintListing.ShowDialog();
            frmPrintListing.Dispose();
        }

		/// <summary>
		/// Stock-taking listing with the same structure as FnCreateListingWithStock. Every article
		/// gets an empty "[    ]" box in place of its stock figures, with two articles per row plus
		/// a section per supplier.
		/// </summary>
		void FnCreateListing(){
            string TxtToPrintHeader = string.Empty;
            string TxtToPrintFooter = string.Empty;
            string TxtToPrint = string.Empty;

            for (int i = 0; i < frmParent.NbrFournUse; i++)
            {
                TxtToPrintFournByFourn[i] = string.Empty;
                TxtToPrintHeaderByFourn[i] = string.Empty;
                NbrArtPrint[i] = 0;
            }

			String Ligne = "__________________________________________________________________________________________";
			TxtToPrintHeader += Ligne;
			TxtToPrintFooter += Ligne;
			TxtToPrintHeader += "\r\n";
			TxtToPrintFooter += "\r\n";
			for (int j = 0; j < 35; j++) {
				TxtToPrintHeader += " ";
				TxtToPrintFooter += " ";
			}
			TxtToPrintHeader += frmParent.entr[place - 1].RefCommande;
			TxtToPrintFooter += frmParent.entr[place - 1].RefCommande;
			TxtToPrintHeader += "\r\n";
			TxtToPrintFooter += "\r\n";
			for (int j = 0; j < 60; j++) {
				TxtToPrintHeader += " ";
				TxtToPrintFooter += " ";

			}
			TxtToPrintHeader += "     LE    /    / ";
			TxtToPrintFooter += "     LE    /    / ";
			TxtToPrintHeader += "\r\n";
			TxtToPrintHeader += Ligne;
			TxtToPrintHeader += "\r\nArticle                            Stock  | Article                            Stock";
			int NbrArtTotal = 0;
			int NbrmnbHalf = 0;
			int ModNbr = 0;
			int Offset = 0;
			NbrArtTotal = frmParent.NbrArt;
			NbrmnbHalf = 0;
			ModNbr = 0;
//So nbr is an Even or an Odd Number
			if (NbrArtTotal % 2 == 0) {
				NbrmnbHalf = NbrArtTotal / 2;
				ModNbr = 1;
			} else {
				NbrmnbHalf = (NbrArtTotal / 2) + 1;
				ModNbr = 0;
			}
			Offset = NbrmnbHalf;
			for (int i = 0; i < NbrmnbHalf; i++) {
				TxtToPrint += "\r\n";
				TxtToPrint += frmParent.art[i].Name;
				for (int j = frmParent.art[i].Name.Length; j < 35; j++) {
					TxtToPrint += " ";
				}
				// After the six-character box, the loop below adds one space. For names of up to
				// 35 characters, "| " therefore starts at column 42 (name 0 to 34, box 35 to 40,
				// space 41).
				TxtToPrint += "[    ]";
				for (int j = "[    ]".Length; j < 7; j++) {
					TxtToPrint += " ";
				}
				TxtToPrint += "| ";
				// As in the stock listing, the right cell is skipped on the last row of an odd
				// count.
				if (ModNbr != 0 || (i != NbrmnbHalf -1)) {
					TxtToPrint += frmParent.art [Offset].Name;
					for (int j = frmParent.art [Offset].Name.Length; j < 35; j++) {
						TxtToPrint += " ";
					}
					TxtToPrint += "[    ]";
				}
				Offset++;
			}

			// Per-supplier sections are built as in FnCreateListingWithStock but keep only the
			// names, since the rows print empty boxes.
			for(int nbrFourn = 0; nbrFourn < frmParent.NbrFournUse; nbrFourn++){
				TxtToPrintHeaderByFourn[nbrFourn] = "\r\n" +Ligne;
				TxtToPrintHeaderByFourn[nbrFourn] += "\r\n" + frmParent.fourn[nbrFourn].Name;
				TxtToPrintHeaderByFourn[nbrFourn] += "\r\n"+Ligne;
				TxtToPrintHeaderByFourn[nbrFourn] += "\r\nArticle                            Stock  | Article                            Stock";
				NbrArtPrint[nbrFourn] = 0;



				string[] ArtNameByFourn = new string[999];
				string[] ArtNameByFournSecondCol = new string[999];
				// Empty strings mark unused slots. The printing loop below stops adding rows
				// after the last left-hand article.
				for(int j = 0; j < 999; j++){
					ArtNameByFourn[j] = string.Empty;
					ArtNameByFournSecondCol[j] = string.Empty;	
				}
				NbrArtTotal = 0;
				NbrmnbHalf = 0;
				ModNbr = 0;
				Offset = 0;

				for (int i = 0; i < frmParent.NbrArt; i++) {
					if(frmParent.art[i].Fournisseur == nbrFourn){
						NbrArtTotal++;
						NbrArtPrint[nbrFourn]++;
					}
				}
				if (NbrArtTotal != 0) {
					NbrmnbHalf = 0;
					ModNbr = 0;
//So nbr is an Even or an Odd Number
					if (NbrArtTotal % 2 == 0) {
						NbrmnbHalf = NbrArtTotal / 2;
						ModNbr = 1;
					} else {
						NbrmnbHalf = (NbrArtTotal / 2) + 1;
						ModNbr = 0;
					}
					Offset = NbrmnbHalf;
					int ncount = 0;
					int ncountSecondCol = 0;
					for (int i = 0; i < frmParent.NbrArt; i++) {
						if(frmParent.art[i].Fournisseur == nbrFourn){
							// While ncount < NbrmnbHalf, articles go to the first column in list
							// order, and the rest go to the second column.
							if (ncount < NbrmnbHalf) {
								ArtNameByFourn[ncount] = frmParent.art[i].Name;
								ncount++;

							} else {
								ArtNameByFournSecondCol[ncountSecondCol] = frmParent.art[i].Name;
								ncountSecondCol++;
							}
						}
					}

					// Rows at or beyond ncount add nothing. With 4 articles (ncount 2,
					// ncountSecondCol 2), rows 0 and 1 each carry two names, and i = 2 and 3 are
					// skipped.
					for(int i = 0; i < NbrArtTotal;i++){
						if(i < ncount){
							TxtToPrintFournByFourn[nbrFourn] += "\r\n" + ArtNameByFourn[i].PadRight(35,' ');
							TxtToPrintFournByFourn[nbrFourn] += "[    ]";
							if(i < ncountSecondCol){
								TxtToPrintFournByFourn[nbrFourn] += " | ";
								TxtToPrintFournByFourn[nbrFourn] += ArtNameByFournSecondCol[i].PadRight(35,' ');
								TxtToPrintFournByFourn[nbrFourn] += "[    ]";
							}

						}
					}
				}
			}
			// Header, global body, per-supplier arrays and footer go to the FrmPrintListing
			// overload that takes the arrays, and the form is disposed once the modal dialog
			// returns.
			FrmPrintListing frmPrintListing = new FrmPrintListing(this.frmParent, TxtToPrintHeader, TxtToPrint, TxtToPrintFournByFourn, NbrArtPrint, TxtToPrintHeaderByFourn, TxtToPrintFooter);
			frmPrintListing.ShowDialog ();
			frmPrintListing.Dispose();
		}

        /// <summary>
        /// Listing for the open point of sale, grouped by supplier. It gathers the articles into
        /// one fournisseur object per distinct supplier index, sorts the groups by name and builds
        /// only the header and footer. TxtToPrint is passed empty; the articles reach
        /// FrmPrintListing only through fournList and currentPosName.
        /// </summary>
        void FnCreateListingWithRefAndFournAndPriceForCurrentPOSGroupedByFournisseurs()
        {
            string TxtToPrintHeader = string.Empty;
            string TxtToPrintFooter = string.Empty;
            string TxtToPrint = string.Empty;

            List<fournisseur> fournList = new List<fournisseur>();

            // When no group exists yet for the article's supplier, a new fournisseur is created
            // from that supplier's name, phone, fax and email in frmParent.fourn, with the
            // supplier index as ID. i is then stepped back, so the same article is processed again
            // and lands in the new group through AddArticle. Example: art[0] with supplier 2
            // creates group 2 on one pass and joins it on the next, both with i = 0.
            for(int i = 0; i < frmParent.NbrArt; i++){


                bool fournExist = false;
                // The loop does not stop at the first match, but each supplier index gets only one
                // group, so each article is added once.
                foreach(fournisseur f in fournList){
                    if(f.GetID() == frmParent.art[i].Fournisseur){
                        f.AddArticle(frmParent.art[i]);
                        fournExist = true;
                    }
                }

                if(fournExist == false){
                    fournList.Add(new fournisseur(frmParent.fourn[frmParent.art[i].Fournisseur].Name,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].Phone,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].Fax,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].emailAddress,
                                                  frmParent.art[i].Fournisseur));
                    i--;
                }         
            }
            // Groups are sorted by supplier name, not by index. OrderBy is stable, so groups with
            // equal names keep their original order.
            fournList = fournList.OrderBy(o => o.Name).ToList();

            String Ligne = "________________________________________________________________________________________________________________________";
            TxtToPrintHeader += Ligne;
            TxtToPrintFooter += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";

            string currentPosName = string.Empty;
            TxtToPrintHeader += " " ;
            TxtToPrintFooter += " ";
            TxtToPrintHeader += frmParent.entr[place-1].RefCommande;
            TxtToPrintFooter += frmParent.entr[place-1].RefCommande;
            // The official name of the open point of sale, passed to FrmPrintListing together with
            // the groups.
            currentPosName = frmParent.entr[place-1].officialName;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";
            for (int j = 0; j < 60; j++)
            {
                TxtToPrintHeader += " ";
                TxtToPrintFooter += " ";

            }
            TxtToPrintHeader += "     LE    /    / ";
            TxtToPrintFooter += "     LE    /    / ";
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += Ligne;
            TxtToPrintHeader += "\r\n";
            // Column titles are padded to 20, 30, 10, 25 and 10 characters and joined by "|".
            // PadRight never truncates, so a longer title shifts every column after it.
            TxtToPrintHeader += ("Point de vente").PadRight(20);
            TxtToPrintHeader += "|" + ("Article").PadRight(30);
            TxtToPrintHeader += "|" + ("Référence").PadRight(10);
            TxtToPrintHeader += "|" + ("Fournisseur").PadRight(25);
            TxtToPrintHeader += "|" + ("Prix").PadRight(10);


            FrmPrintListing frmPrintListing = new FrmPrintListing(this.frmParent, TxtToPrintHeader, TxtToPrint, TxtToPrintFooter, fournList, currentPosName);
            frmPrintListing.ShowDialog();
            frmPrintListing.Dispose();
        }

        /// <summary>
        /// Flat listing of all articles of the open point of sale, sorted by sortedRef. Each
        /// article gets one row with the point-of-sale name, article name, reference, supplier name
        /// and purchase price. The body is built here in full and passed through the
        /// FrmPrintListing overload that takes only text.
        /// </summary>
        void FnCreateListingWithRefAndFournAndPriceForCurrentPOS()
        {
            string TxtToPrintHeader = string.Empty;
            string TxtToPrintFooter = string.Empty;
            string TxtToPrint = string.Empty;

            List<article> articleList = new List<article>();
            
            // The first NbrArt entries of frmParent.art are copied into a list, so sorting does
            // not reorder the parent's array.
            for(int i = 0; i < frmParent.NbrArt; i++){
                articleList.Add(frmParent.art[i]);
            }
            articleList = articleList.OrderBy(o => o.sortedRef).ToList();


            String Ligne = "________________________________________________________________________________________________________________________";
            TxtToPrintHeader += Ligne;
            TxtToPrintFooter += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";

            string currentPosName = string.Empty;
            TxtToPrintHeader += " ";
            TxtToPrintFooter += " ";
            TxtToPrintHeader += frmParent.entr[place - 1].RefCommande;
            TxtToPrintFooter += frmParent.entr[place - 1].RefCommande;
            currentPosName = frmParent.entr[place - 1].officialName;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";
            for (int j = 0; j < 60; j++)
            {
                TxtToPrintHeader += " ";
                TxtToPrintFooter += " ";

            }
            TxtToPrintHeader += "     LE    /    / ";
            TxtToPrintFooter += "     LE    /    / ";
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += ("Point de vente").PadRight(20);
            // The article column is 40 wide here, against 30 in the grouped listings. The rows
            // below use the same widths as these titles.
            TxtToPrintHeader += "|" + ("Article").PadRight(40);
            TxtToPrintHeader += "|" + ("Référence").PadRight(10);
            TxtToPrintHeader += "|" + ("Fournisseur").PadRight(25);
            TxtToPrintHeader += "|" + ("Prix").PadRight(10);

            foreach(article a in articleList){
                TxtToPrint += "\r\n";
                TxtToPrint += (currentPosName).PadRight(20);
                TxtToPrint += "|" + (a.Name).PadRight(40);
                TxtToPrint += "|" + (a.Ref).PadRight(10);
                // The supplier name is looked up by the article's Fournisseur index, so that index
                // must lie within frmParent.fourn.
                TxtToPrint += "|" + (frmParent.fourn[a.Fournisseur].Name).PadRight(25);
                // PrixAchat is turned to text with the current culture and the euro sign is
                // appended before padding. A price of 12.5 prints as "12.5€" or "12,5€" depending
                // on that culture.
                TxtToPrint += "|" + (a.PrixAchat.ToString() + "€").PadRight(10);
            }

            FrmPrintListing frmPrintListing = new FrmPrintListing(this.frmParent, TxtToPrintHeader, TxtToPrint, TxtToPrintFooter);
            frmPrintListing.ShowDialog();
            frmPrintListing.Dispose();
        }

        /// <summary>
        /// Same grouping and header as the grouped listing above, with Stock and StockMin columns
        /// added to the titles and the string "stock" passed as the last argument to
        /// FrmPrintListing.
        /// </summary>
        void FnCreateListingWithRefAndFournAndPriceAndStockForCurrentPOSGroupedByFournisseurs()
        {
            string TxtToPrintHeader = string.Empty;
            string TxtToPrintFooter = string.Empty;
            string TxtToPrint = string.Empty;

            List<fournisseur> fournList = new List<fournisseur>();

            for(int i = 0; i < frmParent.NbrArt; i++){


                bool fournExist = false;
                foreach(fournisseur f in fournList){
                    if(f.GetID() == frmParent.art[i].Fournisseur){
                        f.AddArticle(frmParent.art[i]);
                        fournExist = true;
                    }
                }

                if(fournExist == false){
                    fournList.Add(new fournisseur(frmParent.fourn[frmParent.art[i].Fournisseur].Name,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].Phone,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].Fax,
                                                  frmParent.fourn[frmParent.art[i].Fournisseur].emailAddress,
                                                  frmParent.art[i].Fournisseur));
                    // The same step back as in the grouped listing: the article is revisited once,
                    // so AddArticle places it in the group just created.
                    i--;
                }         
            }
            fournList = fournList.OrderBy(o => o.Name).ToList();

            String Ligne = "________________________________________________________________________________________________________________________";
            TxtToPrintHeader += Ligne;
            TxtToPrintFooter += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";

            string currentPosName = string.Empty;
            TxtToPrintHeader += " ";
            TxtToPrintFooter += " ";
            TxtToPrintHeader += frmParent.entr[place - 1].RefCommande;
            TxtToPrintFooter += frmParent.entr[place - 1].RefCommande;
            currentPosName = frmParent.entr[place - 1].officialName;
            TxtToPrintHeader += "\r\n";
            TxtToPrintFooter += "\r\n";
            for (int j = 0; j < 60; j++)
            {
                TxtToPrintHeader += " ";
                TxtToPrintFooter += " ";

            }
            TxtToPrintHeader += "     LE    /    / ";
            TxtToPrintFooter += "     LE    /    / ";
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += Ligne;
            TxtToPrintHeader += "\r\n";
            TxtToPrintHeader += ("Point de vente").PadRight(20);
            TxtToPrintHeader += "|" + ("Article").PadRight(30);
            TxtToPrintHeader += "|" + ("Référence").PadRight(10);
            TxtToPrintHeader += "|" + ("Fournisseur").PadRight(25);
            TxtToPrintHeader += "|" + ("Prix").PadRight(10);
            // Two extra 10-wide columns follow Prix. The header only names them; the body again
            // comes through fournList.
            TxtToPrintHeader += "|" + ("Stock").PadRight(10);
            TxtToPrintHeader += "|" + ("StockMin").PadRight(10);


            FrmPrintListing frmPrintListing = new FrmPrintListing(this.frmParent, TxtToPrintHeader, TxtToPrint, TxtToPrintFooter, fournList, currentPosName, "stock");
            frmPrintListing.ShowDialog();
            frmPrintListing.Dispose();
        }

        /// <summary>
        /// The button wired to this handler is created hidden in InitializeComponent, so the flat
        /// listing is reachable only if that button is made visible.
        /// </summary>
        void BTListingCurrentPOS_Click(object sender, EventArgs e)
        {
            FnCreateListingWithRefAndFournAndPriceForCurrentPOS();
        }

        void BTListingCurrentPOSWithFourn_Click(object sender, EventArgs e)
        {
            FnCreateListingWithRefAndFournAndPriceForCurrentPOSGroupedByFournisseurs();
        }

        /// <summary>
        /// Grouped listing with the extra stock columns.
        /// </summary>
        void BTListingCurrentPOSWithFournAndStock_Click(object sender, EventArgs e)
        {
            FnCreateListingWithRefAndFournAndPriceAndStockForCurrentPOSGroupedByFournisseurs();
        }

        /// <summary>
        /// Two-column listing showing stock and minimum stock.
        /// </summary>
        void BTListArticlesWithStock_Click(object sender, EventArgs e)
        {
            FnCreateListingWithStock();
        }
        #endregion

        #region génération de la fenetre form

        /// <summary>
        /// Disposes the designer components container. The print dialogs opened by the listing
        /// methods are disposed separately, right after ShowDialog returns.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Creates and places the controls. Layout is suspended while they are added and resumed at
        /// the end, so it is computed once.
        /// </summary>
        private void InitializeComponent ()
        {
            this.TXTBName = new System.Windows.Forms.TextBox();
            this.LBLArtName = new System.Windows.Forms.Label();
            this.BTCancel = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LBLStatus = new System.Windows.Forms.Label();
            this.LBLCBOXProp = new System.Windows.Forms.Label();
            this.CBOXProp = new System.Windows.Forms.ComboBox();
            this.LBLProp = new System.Windows.Forms.Label();
            this.CBoxFourn = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CboxStockMin = new System.Windows.Forms.ComboBox();
            this.GBNewArticle = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TXTBRef = new System.Windows.Forms.TextBox();
            this.BTListArticles = new System.Windows.Forms.Button();
            this.BTListingCurrentPOS = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BTListArticlesWithStock = new System.Windows.Forms.Button();
            this.BTListingCurrentPOSWithFournAndStock = new System.Windows.Forms.Button();
            this.BTListingCurrentPOSWithFourn = new System.Windows.Forms.Button();
            this.FLPPos = new System.Windows.Forms.FlowLayoutPanel();
            this.TBPLU = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GBNewArticle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TXTBName
            // 
            this.TXTBName.Location = new System.Drawing.Point(9, 44);
            this.TXTBName.Name = "TXTBName";
            this.TXTBName.Size = new System.Drawing.Size(247, 20);
            // Tab order inside the group runs name (0), minimum stock (10), proportion (20),
            // reference (25), supplier (30), OK (40) and then PLU (43).
            this.TXTBName.TabIndex = 0;
            // 
            // LBLArtName
            // 
            this.LBLArtName.AutoSize = true;
            this.LBLArtName.Location = new System.Drawing.Point(6, 28);
            this.LBLArtName.Name = "LBLArtName";
            this.LBLArtName.Size = new System.Drawing.Size(36, 13);
            this.LBLArtName.TabIndex = 1;
            this.LBLArtName.Text = "Article";
            // 
            // BTCancel
            // 
            this.BTCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTCancel.Location = new System.Drawing.Point(712, 426);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(60, 30);
            this.BTCancel.TabIndex = 50;
            this.BTCancel.Text = "Fermer";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // BTOK
            // 
            this.BTOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTOK.Location = new System.Drawing.Point(441, 151);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(60, 30);
            this.BTOK.TabIndex = 40;
            this.BTOK.Text = "Ajouter";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(261, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Stock Minimum";
            // 
            // LBLStatus
            // 
            this.LBLStatus.AutoSize = true;
            this.LBLStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.LBLStatus.Location = new System.Drawing.Point(10, 173);
            this.LBLStatus.Name = "LBLStatus";
            this.LBLStatus.Size = new System.Drawing.Size(14, 20);
            this.LBLStatus.TabIndex = 4;
            this.LBLStatus.Text = "-";
            this.LBLStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBLCBOXProp
            // 
            this.LBLCBOXProp.AutoSize = true;
            this.LBLCBOXProp.Location = new System.Drawing.Point(343, 28);
            this.LBLCBOXProp.Name = "LBLCBOXProp";
            this.LBLCBOXProp.Size = new System.Drawing.Size(55, 13);
            this.LBLCBOXProp.TabIndex = 1;
            this.LBLCBOXProp.Text = "Proportion";
            // 
            // CBOXProp
            // 
            this.CBOXProp.Cursor = System.Windows.Forms.Cursors.Hand;
            // DropDownList keeps the text to one of the seven items added on load, so the stored
            // SelectedIndex always matches a listed proportion.
            this.CBOXProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOXProp.FormattingEnabled = true;
            this.CBOXProp.Location = new System.Drawing.Point(346, 43);
            this.CBOXProp.Name = "CBOXProp";
            this.CBOXProp.Size = new System.Drawing.Size(155, 21);
            this.CBOXProp.TabIndex = 20;
            this.CBOXProp.SelectedIndexChanged += new System.EventHandler(this.CBOXProp_SelectedIndexChanged);
            // 
            // LBLProp
            // 
            this.LBLProp.BackColor = System.Drawing.SystemColors.Control;
            this.LBLProp.Location = new System.Drawing.Point(11, 149);
            this.LBLProp.Name = "LBLProp";
            this.LBLProp.Size = new System.Drawing.Size(107, 18);
            this.LBLProp.TabIndex = 5;
            this.LBLProp.Visible = false;
            // 
            // CBoxFourn
            // 
            this.CBoxFourn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxFourn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxFourn.FormattingEnabled = true;
            this.CBoxFourn.Location = new System.Drawing.Point(9, 125);
            this.CBoxFourn.Name = "CBoxFourn";
            this.CBoxFourn.Size = new System.Drawing.Size(492, 21);
            this.CBoxFourn.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Fournisseur";
            // 
            // CboxStockMin
            // 
            this.CboxStockMin.Cursor = System.Windows.Forms.Cursors.Hand;
            // DropDownList limits the text to the items 0 to 50 added on load, which is what
            // float.Parse in FnValidateNewArticle reads.
            this.CboxStockMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboxStockMin.FormattingEnabled = true;
            this.CboxStockMin.Location = new System.Drawing.Point(264, 43);
            this.CboxStockMin.Name = "CboxStockMin";
            this.CboxStockMin.Size = new System.Drawing.Size(76, 21);
            this.CboxStockMin.TabIndex = 10;
            // 
            // GBNewArticle
            // 
            this.GBNewArticle.Controls.Add(this.label2);
            this.GBNewArticle.Controls.Add(this.TBPLU);
            this.GBNewArticle.Controls.Add(this.label4);
            this.GBNewArticle.Controls.Add(this.TXTBRef);
            this.GBNewArticle.Controls.Add(this.LBLArtName);
            this.GBNewArticle.Controls.Add(this.CboxStockMin);
            this.GBNewArticle.Controls.Add(this.LBLStatus);
            this.GBNewArticle.Controls.Add(this.LBLProp);
            this.GBNewArticle.Controls.Add(this.TXTBName);
            this.GBNewArticle.Controls.Add(this.BTOK);
            this.GBNewArticle.Controls.Add(this.CBoxFourn);
            this.GBNewArticle.Controls.Add(this.label1);
            this.GBNewArticle.Controls.Add(this.LBLCBOXProp);
            this.GBNewArticle.Controls.Add(this.CBOXProp);
            this.GBNewArticle.Controls.Add(this.label3);
            this.GBNewArticle.Location = new System.Drawing.Point(12, 21);
            this.GBNewArticle.Name = "GBNewArticle";
            this.GBNewArticle.Size = new System.Drawing.Size(507, 202);
            this.GBNewArticle.TabIndex = 51;
            this.GBNewArticle.TabStop = false;
            this.GBNewArticle.Text = "Nouvel article";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "Référence";
            // 
            // TXTBRef
            // 
            this.TXTBRef.Location = new System.Drawing.Point(73, 70);
            // Reference and PLU accept at most 20 characters each and are stored as typed.
            this.TXTBRef.MaxLength = 20;
            this.TXTBRef.Name = "TXTBRef";
            this.TXTBRef.Size = new System.Drawing.Size(183, 20);
            this.TXTBRef.TabIndex = 25;
            // 
            // BTListArticles
            // 
            this.BTListArticles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListArticles.Location = new System.Drawing.Point(13, 31);
            this.BTListArticles.Name = "BTListArticles";
            this.BTListArticles.Size = new System.Drawing.Size(327, 30);
            this.BTListArticles.TabIndex = 52;
            this.BTListArticles.Text = "Listing Articles pour prise de stock";
            this.BTListArticles.UseVisualStyleBackColor = true;
            this.BTListArticles.Click += new System.EventHandler(this.BTListArticles_Click);
            // 
            // BTListingCurrentPOS
            // 
            this.BTListingCurrentPOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingCurrentPOS.Location = new System.Drawing.Point(9, 191);
            this.BTListingCurrentPOS.Name = "BTListingCurrentPOS";
            this.BTListingCurrentPOS.Size = new System.Drawing.Size(327, 30);
            this.BTListingCurrentPOS.TabIndex = 53;
            this.BTListingCurrentPOS.Text = "Listing Articles avec Ref et Prix - POS ouvert";
            this.BTListingCurrentPOS.UseVisualStyleBackColor = true;
            // Hidden when created, so its click handler runs only if the button is shown from
            // elsewhere.
            this.BTListingCurrentPOS.Visible = false;
            this.BTListingCurrentPOS.Click += new System.EventHandler(this.BTListingCurrentPOS_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTListArticlesWithStock);
            this.groupBox1.Controls.Add(this.BTListingCurrentPOSWithFournAndStock);
            this.groupBox1.Controls.Add(this.BTListingCurrentPOSWithFourn);
            this.groupBox1.Controls.Add(this.BTListArticles);
            this.groupBox1.Controls.Add(this.BTListingCurrentPOS);
            this.groupBox1.Location = new System.Drawing.Point(12, 229);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 227);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Listings Articles";
            // 
            // BTListArticlesWithStock
            // 
            this.BTListArticlesWithStock.Location = new System.Drawing.Point(13, 67);
            this.BTListArticlesWithStock.Name = "BTListArticlesWithStock";
            this.BTListArticlesWithStock.Size = new System.Drawing.Size(327, 33);
            this.BTListArticlesWithStock.TabIndex = 56;
            this.BTListArticlesWithStock.Text = "Listing Articles avec stock";
            this.BTListArticlesWithStock.UseVisualStyleBackColor = true;
            this.BTListArticlesWithStock.Click += new System.EventHandler(this.BTListArticlesWithStock_Click);
            // 
            // BTListingCurrentPOSWithFournAndStock
            // 
            this.BTListingCurrentPOSWithFournAndStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingCurrentPOSWithFournAndStock.Location = new System.Drawing.Point(14, 155);
            this.BTListingCurrentPOSWithFournAndStock.Name = "BTListingCurrentPOSWithFournAndStock";
            this.BTListingCurrentPOSWithFournAndStock.Size = new System.Drawing.Size(327, 30);
            this.BTListingCurrentPOSWithFournAndStock.TabIndex = 55;
            this.BTListingCurrentPOSWithFournAndStock.Text = "Listing Articles avec Ref et Prix et Stock - POS ouvert";
            this.BTListingCurrentPOSWithFournAndStock.UseVisualStyleBackColor = true;
            this.BTListingCurrentPOSWithFournAndStock.Click += new System.EventHandler(this.BTListingCurrentPOSWithFournAndStock_Click);
            // 
            // BTListingCurrentPOSWithFourn
            // 
            this.BTListingCurrentPOSWithFourn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingCurrentPOSWithFourn.Location = new System.Drawing.Point(13, 119);
            this.BTListingCurrentPOSWithFourn.Name = "BTListingCurrentPOSWithFourn";
            this.BTListingCurrentPOSWithFourn.Size = new System.Drawing.Size(327, 30);
            this.BTListingCurrentPOSWithFourn.TabIndex = 54;
            this.BTListingCurrentPOSWithFourn.Text = "Listing Articles avec Ref et Prix - POS ouvert";
            this.BTListingCurrentPOSWithFourn.UseVisualStyleBackColor = true;
            this.BTListingCurrentPOSWithFourn.Click += new System.EventHandler(this.BTListingCurrentPOSWithFourn_Click);
            // 
            // FLPPos
            // 
            this.FLPPos.AutoScroll = true;
            this.FLPPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPPos.Location = new System.Drawing.Point(538, 31);
            this.FLPPos.Name = "FLPPos";
            this.FLPPos.Size = new System.Drawing.Size(234, 383);
            this.FLPPos.TabIndex = 55;
            // 
            // TBPLU
            // 
            this.TBPLU.Location = new System.Drawing.Point(381, 73);
            this.TBPLU.MaxLength = 20;
            this.TBPLU.Name = "TBPLU";
            this.TBPLU.Size = new System.Drawing.Size(120, 20);
            this.TBPLU.TabIndex = 43;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(347, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "PLU";
            // 
            // FrmNewArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            // No control box, no maximize and a fixed 800 by 500 size. The Fermer button is the
            // visible way to close the form, which lets BTCancel_Click refresh the parent.
            this.ControlBox = false;
            this.Controls.Add(this.FLPPos);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBNewArticle);
            this.Controls.Add(this.BTCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 500);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmNewArticle";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Articles";
            // Load runs FrmNewArticleLoad after the constructor has set frmParent and place, both
            // of which the handler needs.
            this.Load += new System.EventHandler(this.FrmNewArticleLoad);
            this.GBNewArticle.ResumeLayout(false);
            this.GBNewArticle.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	}
}
