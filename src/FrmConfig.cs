/*
 * Implements the configuration dialog. It reads settings from the MainWindow passed to the
 * constructor, shows them in controls, and writes them back when the user validates. The
 * constructor builds one panel per active place before Load fills those panels, the supplier grid
 * and the option checkboxes from the parent's fields. FnValidate checks the percentage, copies
 * every control back into the parent, saves through the parent and the two managers, toggles
 * column visibility from the old and new option codes, rebuilds the parent's lists and closes the
 * form. The two password buttons and the two maintenance buttons act on the parent on their own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StockCommander
{
    public partial class FrmConfig : Form
    {
        /// <summary>
        /// Owning window whose public fields are both the source read on Load and the target
        /// written by FnValidate.
        /// </summary>
        MainWindow frmParent;
        /// <summary>
        /// Number of supplier rows built in the grid on Load and copied back by
        /// FnUpdateFrmParentFournisseurs. It must not exceed generalSettings.nbrFourn, the row
        /// count of TXTBTabFourn.
        /// </summary>
        int NbrFourn;
        /// <summary>
        /// Column count of the supplier grid. It matches the nine header texts set on Load and
        /// TLPFourn.ColumnCount, so each supplier fills exactly one table row.
        /// </summary>
        static int nbrColFourn = 9;
        /// <summary>
        /// Text boxes of the supplier grid, indexed [supplier, column]. Column 0 is the name and
        /// column 8 is the read-only ID.
        /// </summary>
        TextBox[,] TXTBTabFourn = new TextBox[generalSettings.nbrFourn, nbrColFourn];
        Label[] LBLTitleFourn = new Label[nbrColFourn];
        /// <summary>
        /// Rows 0 to 13 of each place panel use text boxes. Rows 14 and 15 (lineCmdDay1 and
        /// lineCmdDay2) use combo boxes, so this bound must equal lineCmdDay1.
        /// </summary>
        static int nbrLinesTextBox = 14;
        /// <summary>
        /// Per-place arrays sized for 99 places and 20 rows. Only the first nbrActivePlaces entries
        /// and rows 0 to 15 are filled, so more than 99 active places would throw
        /// IndexOutOfRangeException.
        /// </summary>
        TableLayoutPanel[] TLPEntreprise = new TableLayoutPanel[99];
        Label[,] LBLEntreprise = new Label[99, 20];
        System.Windows.Forms.TextBox[,] TBEntreprise = new System.Windows.Forms.TextBox[99, 20];
        System.Windows.Forms.ComboBox[,] CBEntreprise = new System.Windows.Forms.ComboBox[99, 20];

        /// <summary>
        /// Vertical scroll offset of the parent's listing, captured on Load and restored at the end
        /// of FnValidate, after the listing was scrolled to the top for the rebuild.
        /// </summary>
        int currentScrollValue;

        /// <summary>
        /// Row indices inside each place panel. They index TBEntreprise, CBEntreprise and
        /// LBLEntreprise and pick the label text in FillInTXTEntreprise.
        /// </summary>
        private const int lineEndroit = 0;
        private const int lineNumEntr = 1;
        private const int lineNomEntr = 2;
        private const int lineAdrRue = 3;
        private const int lineAdrNum = 4;
        private const int lineAdrCP = 5;
        private const int lineAdrCity = 6;
        private const int lineFax = 7;
        private const int linePhone = 8;
        private const int lineMailCmd = 9;
        private const int lineMailPOS = 10;
        private const int lineRefCmd = 11;
        private const int lineCodeClient = 12;
        private const int lineCmdSplit = 13;
        private const int lineCmdDay1 = 14;
        private const int lineCmdDay2 = 15;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmConfig"/> class.
        /// </summary>
        /// <param name="frmParent">The FRM parent.</param>
        /// <param name="NbrFourn">The NBR fourn.</param>
        public FrmConfig(MainWindow frmParent, int NbrFourn)
        {
            // Must run first: the lines below use TXTBPrct, grpBoxCalculs and the checkboxes that
            // it creates.
            this.InitializeComponent();
            this.frmParent = frmParent;
            this.NbrFourn = NbrFourn;
            // Leaving the field and pressing Enter in it both recompute the read-only second
            // percentage through the CheckKeys overloads.
            this.TXTBPrct.Leave += new System.EventHandler(this.CheckKeys);
            this.TXTBPrct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // When the parent does not use the report mode, the calculation group, the report and
            // proportion checkboxes and the second-order selector are hidden.
            this.grpBoxCalculs.Visible = frmParent.useReport;
            this.CKBProp.Visible = this.CKBReport.Visible = this.CKBReportMod.Visible = this.Lbl2eCmd.Visible = this.CBOXCmd2.Visible = frmParent.useReport;
            // Built here, before Load runs, so TBEntreprise and CBEntreprise exist when
            // FrmConfig_Load fills them.
            GenerateEntreprisePanels(frmParent.nbrActivePlaces);
        }

        /// <summary>
        /// Checks the keys.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void CheckKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers the recompute. Other keys are typed normally.
            if (e.KeyChar == '\r')
            {
                // Reuses the Leave handler so that Enter and focus loss share one code path.
                this.CheckKeys(sender, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks the keys.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckKeys(object sender, System.EventArgs e)
        {
            // The text is normalised through the parent before parsing, and the normalised text is
            // written back into the box.
            this.TXTBPrct.Text = this.frmParent.FnConvCommaPoint(this.TXTBPrct.Text);
            try
            {
                // The second order share is the complement of the first, for example 60 gives 40
                // and 72.5 gives 27.5. No range check is made here; FnValidate rejects values
                // outside 0 to 100.
                this.TXTBPrct2.Text = (100.0f - float.Parse(this.TXTBPrct.Text)).ToString();
            }
            catch (System.Exception)
            {
                // On a parse failure the message is shown and TXTBPrct2 keeps its previous value.
                System.Windows.Forms.MessageBox.Show("La valeur " + this.TXTBPrct.Text + " est incorrecte");
            }
        }

        /// <summary>
        /// Bts the change PWD_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTChangePwd_Click(object sender, System.EventArgs e)
        {
            // ErrCode 1 means too short, 2 means it contains a space and 3 means the old password
            // does not match. 0 lets the change proceed.
            int ErrCode = 0;
            string ErrMsg = "";
            // The typed old password is run through the parent's EncrypterMD5 and compared with
            // the stored program password value, so the stored value must be in the same form.
            if (this.frmParent.EncrypterMD5(this.TXTBOldPwd.Text) == this.frmParent.password)
            {
                // The minimum length is 4. With MaxLength 10 on the box, accepted lengths are 4 to
                // 10.
                if (this.TXTBNewPwd.Text.Length < 4)
                {
                    ErrCode = 1;
                    ErrMsg = "Mot de passe trop court : moins de 4 charactères";
                }
                else
                {
                    // Scans every character for a space. The ErrCode == 0 guard keeps the first
                    // error, for example "ab c" is length 4 and fails with code 2 at index 2.
                    for (int i = 0; i < this.TXTBNewPwd.Text.Length; i++)
                    {
                        if (this.TXTBNewPwd.Text.Substring(i, 1) == " " && ErrCode == 0)
                        {
                            ErrCode = 2;
                            ErrMsg = "Il y a un blanc dans le mot de passe";
                        }
                    }
                }
            }
            else
            {
                // When the old password is wrong, the new-password checks are skipped entirely.
                ErrCode = 3;
                ErrMsg = "Ancien mot de passe incorrect";
            }
            if (ErrCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(ErrMsg, "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            this.frmParent.EncrypterMD5(this.TXTBNewPwd.Text);
            // The last argument 1 selects the program password in the parent's save routine.
            // BTChangePwdCfg_Click passes 2 for the configuration password.
            this.frmParent.FnSavePwd(0, this.TXTBNewPwd.Text, 1);
            // Updates the in-memory value to the EncrypterMD5 form, so later comparisons in this
            // session match the new password.
            this.frmParent.password = this.frmParent.EncrypterMD5(this.TXTBNewPwd.Text);
            System.Windows.Forms.MessageBox.Show("Mot de passe changé avec succès", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Bts the change PWD CFG_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTChangePwdCfg_Click(object sender, System.EventArgs e)
        {
            // Same checks and error codes as BTChangePwd_Click, applied to the configuration
            // password fields and to frmParent.passwordcfg.
            int ErrCode = 0;
            string ErrMsg = "";
            if (this.frmParent.EncrypterMD5(this.TXTBOldPwdCfg.Text) == this.frmParent.passwordcfg)
            {
                if (this.TXTBNewPwdCfg.Text.Length < 4)
                {
                    ErrCode = 1;
                    ErrMsg = "Mot de passe trop court : moins de 4 charactères";
                }
                else
                {
                    for (int i = 0; i < this.TXTBNewPwdCfg.Text.Length; i++)
                    {
                        // Keeps the first error found. A space anywhere in a new password of four
                        // or more characters gives code 2.
                        if (this.TXTBNewPwdCfg.Text.Substring(i, 1) == " " && ErrCode == 0)
                        {
                            ErrCode = 2;
                            ErrMsg = "Il y a un blanc dans le mot de passe";
                        }
                    }
                }
            }
            else
            {
                ErrCode = 3;
                ErrMsg = "Ancien mot de passe incorrect";
            }
            if (ErrCode != 0)
            {
                System.Windows.Forms.MessageBox.Show(ErrMsg, "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            this.frmParent.EncrypterMD5(this.TXTBNewPwdCfg.Text);
            // The final argument 2 selects the configuration password, where the program password
            // uses 1.
            this.frmParent.FnSavePwd(0, this.TXTBNewPwdCfg.Text, 2);
            // Keeps the session's configuration password in the EncrypterMD5 form used by the
            // comparison above.
            this.frmParent.passwordcfg = this.frmParent.EncrypterMD5(this.TXTBNewPwdCfg.Text);
            System.Windows.Forms.MessageBox.Show("Mot de passe changé avec succès", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Bts the close_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTClose_Click(object sender, System.EventArgs e)
        {
            // Closes without saving. Edits made in the form are not copied back to the parent.
            this.Close();
        }

        /// <summary>
        /// Fns the validate.
        /// </summary>
        private bool FnValidate()
        {
            // Returns false only when the percentage is rejected, and then leaves the form open.
            // Otherwise it saves everything, closes the form and returns true.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int ErrCode = 0;
            string ErrMsg = string.Empty;
            this.TXTBPrct.Text = this.frmParent.FnConvCommaPoint(this.TXTBPrct.Text);
            float pct;
            // Accepts 0 to 100 inclusive after normalisation. "abc", "-1" and "120" are rejected
            // with the text shown in the message.
            if (!float.TryParse(this.TXTBPrct.Text, out pct) || pct > 100.0f || pct < 0.0f)
            {
                ErrCode = 1;
                ErrMsg = "Valeur du pourcentage incorrect : " + this.TXTBPrct.Text;
            }
            if (ErrCode != 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                System.Windows.Forms.MessageBox.Show(ErrMsg);
                return false;
            }
            // Scrolls both panes of the parent listing to the top before columns are hidden or
            // shown. The saved offset is restored near the end.
            this.frmParent.SCListing.Panel2.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this.frmParent.SCListing.Panel1.AutoScrollPosition = new System.Drawing.Point(0, 0);
            int oldOptionHideShow = 0;
            int oldOptionHideShowProp = 0;
            int oldOptionHideShowFourn = 0;
            int oldOptionHideShowArr = 0;
            int oldOptionHideShowSTMin = 0;
            int oldOptionHideShowReport = 0;
            int oldOptionHideShowMove = 0;
            int oldOptionModReport = 0;
            int optionHideShow = 0;
            int optionHideShowProp = 0;
            int optionHideShowFourn = 0;
            int optionHideShowArr = 0;
            int optionHideShowSTMin = 0;
            int optionHideShowReport = 0;
            int optionHideShowMove = 0;
            int optionModReport = 0;
            // Each option is read before being overwritten. The old value is what the matching
            // FnMask* call receives further down when the option changed.
            oldOptionHideShow = this.frmParent.OptionHideShow;
            frmParent.PrintFournByFourn = CKBPrintFourn.Checked;
            // Visibility options are coded 1 for checked (shown) and 2 for unchecked.
            // FrmConfig_Load maps them back the same way.
            if (this.CKBMask.Checked)
            {
                this.frmParent.OptionHideShow = 1;
                optionHideShow = 1;
            }
            else
            {
                this.frmParent.OptionHideShow = 2;
                optionHideShow = 2;
            }
            oldOptionHideShowProp = this.frmParent.OptionHideShowProp;
            if (this.CKBProp.Checked)
            {
                this.frmParent.OptionHideShowProp = 1;
                optionHideShowProp = 1;
            }
            else
            {
                this.frmParent.OptionHideShowProp = 2;
                optionHideShowProp = 2;
            }
            oldOptionHideShowFourn = this.frmParent.OptionHideShowFourn;
            if (this.CKBFourn.Checked)
            {
                this.frmParent.OptionHideShowFourn = 1;
                optionHideShowFourn = 1;
            }
            else
            {
                this.frmParent.OptionHideShowFourn = 2;
                optionHideShowFourn = 2;
            }
            oldOptionHideShowArr = this.frmParent.OptionHideShowArr;
            if (this.CKBArr.Checked)
            {
                this.frmParent.OptionHideShowArr = 1;
                optionHideShowArr = 1;
            }
            else
            {
                this.frmParent.OptionHideShowArr = 2;
                optionHideShowArr = 2;
            }
            oldOptionHideShowSTMin = this.frmParent.OptionHideShowSTMin;
            if (this.CKBSTMin.Checked)
            {
                this.frmParent.OptionHideShowSTMin = 1;
                optionHideShowSTMin = 1;
            }
            else
            {
                this.frmParent.OptionHideShowSTMin = 2;
                optionHideShowSTMin = 2;
            }
            oldOptionHideShowReport = this.frmParent.OptionHideShowReport;
            if (this.CKBReport.Checked)
            {
                this.frmParent.OptionHideShowReport = 1;
                optionHideShowReport = 1;
            }
            else
            {
                this.frmParent.OptionHideShowReport = 2;
                optionHideShowReport = 2;
            }
            oldOptionHideShowMove = this.frmParent.OptionHideShowMove;
            if (this.CKBMove.Checked)
            {
                this.frmParent.OptionHideShowMove = 1;
                optionHideShowMove = 1;
            }
            else
            {
                this.frmParent.OptionHideShowMove = 2;
                optionHideShowMove = 2;
            }
            oldOptionModReport = this.frmParent.OptionModReport;
            // OptionModReport uses the opposite coding: checked is 2 and unchecked is 1.
            if (this.CKBReportMod.Checked)
            {
                this.frmParent.OptionModReport = 2;
                optionModReport = 2;
            }
            else
            {
                this.frmParent.OptionModReport = 1;
                optionModReport = 1;
            }
            // Semicolons in the place descriptions and order references become commas through
            // FnRemovePV before the values are stored.
            this.TXTBDesc1.Text = this.FnRemovePV(this.TXTBDesc1.Text);
            this.TXTBDesc2.Text = this.FnRemovePV(this.TXTBDesc2.Text);
            this.TXTBDesc3.Text = this.FnRemovePV(this.TXTBDesc3.Text);
            this.TXTBDesc4.Text = this.FnRemovePV(this.TXTBDesc4.Text);
            this.TXTBDesc5.Text = this.FnRemovePV(this.TXTBDesc5.Text);
            this.TXTBRefCmd1.Text = this.FnRemovePV(this.TXTBRefCmd1.Text);
            this.TXTBRefCmd2.Text = this.FnRemovePV(this.TXTBRefCmd2.Text);
            this.TXTBRefCmd3.Text = this.FnRemovePV(this.TXTBRefCmd3.Text);
            this.TXTBRefCmd4.Text = this.FnRemovePV(this.TXTBRefCmd4.Text);
            this.TXTBRefCmd5.Text = this.FnRemovePV(this.TXTBRefCmd5.Text);
            // FnUpdateFrmParentFournisseurs copies the supplier grid into frmParent.fourn. The
            // result is sent with the count frmParent.NbrFournUse.
            if (FnUpdateFrmParentFournisseurs())
            {
                FournisseurManager.SendFournisseurToDB(frmParent.fourn, frmParent.NbrFournUse);

            }


            this.frmParent.Desc1 = this.TXTBDesc1.Text;
            this.frmParent.Desc2 = this.TXTBDesc2.Text;
            this.frmParent.Desc3 = this.TXTBDesc3.Text;
            this.frmParent.Desc4 = this.TXTBDesc4.Text;
            this.frmParent.Desc5 = this.TXTBDesc5.Text;
            this.frmParent.RefCmd1 = this.TXTBRefCmd1.Text;
            this.frmParent.RefCmd2 = this.TXTBRefCmd2.Text;
            this.frmParent.RefCmd3 = this.TXTBRefCmd3.Text;
            this.frmParent.RefCmd4 = this.TXTBRefCmd4.Text;
            this.frmParent.RefCmd5 = this.TXTBRefCmd5.Text;
            // Copies each active place's panel back into frmParent.entr, with entr[i] matching
            // panel i built by GenerateEntreprisePanels.
            for(int i=0;i<this.frmParent.nbrActivePlaces;i++)
            {
                frmParent.entr[i].city = TBEntreprise[i, lineAdrCity].Text;
                frmParent.entr[i].fax = TBEntreprise[i, lineFax].Text;
                frmParent.entr[i].officialName = TBEntreprise[i, lineEndroit].Text;
                frmParent.entr[i].ONSSNumber = TBEntreprise[i, lineNumEntr].Text;
                frmParent.entr[i].phone = TBEntreprise[i, linePhone].Text;
                frmParent.entr[i].postCode = TBEntreprise[i, lineAdrCP].Text;
                frmParent.entr[i].street = TBEntreprise[i, lineAdrRue].Text;
                frmParent.entr[i].streetNumber = TBEntreprise[i, lineAdrNum].Text;
                frmParent.entr[i].usualName = TBEntreprise[i, lineNomEntr].Text;
                frmParent.entr[i].emailCommande = TBEntreprise[i, lineMailCmd].Text;
                frmParent.entr[i].emailPOS = TBEntreprise[i, lineMailPOS].Text;
                frmParent.entr[i].RefCommande = TBEntreprise[i, lineRefCmd].Text;
                frmParent.entr[i].StockCmdCodeClient = TBEntreprise[i, lineCodeClient].Text;
                // The 60/40 split flag is stored from its text through the entity's setter, which
                // pairs with GetStockCmdIsCmdSplit used on Load.
                frmParent.entr[i].SetStockCmdIsCmdSplit(TBEntreprise[i, lineCmdSplit].Text);

                // Stores the combo index: 0 is Monday through 6 Sunday, and 7 is the blank entry
                // added by FillCBWithDay. For example, Thursday is stored as 3.
                frmParent.entr[i].dayLivraison[0] = CBEntreprise[i, lineCmdDay1].SelectedIndex;
                frmParent.entr[i].dayLivraison[1] = CBEntreprise[i,lineCmdDay2].SelectedIndex;
            }

            // Receives the validated percentage, the option codes computed above, the first two
            // descriptions and references, and the two order-day combo indices.
            this.frmParent.FnSaveCfg(pct, optionHideShow, optionHideShowProp, optionHideShowFourn, this.TXTBDesc1.Text, this.TXTBDesc2.Text, this.TXTBRefCmd1.Text, this.TXTBRefCmd2.Text, this.CBOXCmd1.SelectedIndex, this.CBOXCmd2.SelectedIndex, optionHideShowSTMin, optionHideShowReport, optionHideShowMove, optionModReport, optionHideShowArr);
            // A column group is toggled only when its code changed. The second argument is 1 when
            // the parent's loaded flag is 1 and 2 otherwise.
            if (oldOptionHideShow != this.frmParent.OptionHideShow)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMask(oldOptionHideShow, 1);
                }
                else
                {
                    this.frmParent.FnMask(oldOptionHideShow, 2);
                }
            }
            if (oldOptionHideShowProp != this.frmParent.OptionHideShowProp)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskProp(oldOptionHideShowProp, 1);
                }
                else
                {
                    this.frmParent.FnMaskProp(oldOptionHideShowProp, 2);
                }
            }
            if (oldOptionHideShowFourn != this.frmParent.OptionHideShowFourn)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskFourn(oldOptionHideShowFourn, 1);
                }
                else
                {
                    this.frmParent.FnMaskFourn(oldOptionHideShowFourn, 2);
                }
            }
            if (oldOptionHideShowArr != this.frmParent.OptionHideShowArr)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskArr(oldOptionHideShowArr, 1);
                }
                else
                {
                    this.frmParent.FnMaskArr(oldOptionHideShowArr, 2);
                }
            }
            if (oldOptionHideShowSTMin != this.frmParent.OptionHideShowSTMin)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskSTMin(oldOptionHideShowSTMin, 1);
                }
                else
                {
                    this.frmParent.FnMaskSTMin(oldOptionHideShowSTMin, 2);
                }
            }
            if (oldOptionHideShowReport != this.frmParent.OptionHideShowReport)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskReport(oldOptionHideShowReport, 1);
                }
                else
                {
                    this.frmParent.FnMaskReport(oldOptionHideShowReport, 2);
                }
            }
            if (oldOptionHideShowMove != this.frmParent.OptionHideShowMove)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnMaskMove(oldOptionHideShowMove, 1);
                }
                else
                {
                    this.frmParent.FnMaskMove(oldOptionHideShowMove, 2);
                }
            }
            // Unlike the visibility toggles, FnModReport receives the new value and is called only
            // when the parent's loaded flag is 1.
            if (oldOptionModReport != this.frmParent.OptionModReport)
            {
                if (this.frmParent.loaded == 1)
                {
                    this.frmParent.FnModReport(optionModReport);
                }
            }
            // Persists the places and the suppliers. Here the suppliers are sent with the full
            // array length rather than NbrFournUse.
            EntrepriseManager.UpdateTableauEntreprisesToDB(frmParent.entr);
            FournisseurManager.SendFournisseurToDB(frmParent.fourn, frmParent.fourn.Length);
            // Rebuilds the parent's button, supplier and proportion lists, so they reflect the
            // options and supplier data just saved.
            this.frmParent.FnInitListButtons();
            this.frmParent.FnInitListFourn();
            this.frmParent.FnInitListProp();
            // Restores the scroll offset captured on Load. The same value is applied to both
            // panes, keeping them aligned.
            this.frmParent.SCListing.Panel2.AutoScrollPosition = new System.Drawing.Point(0, currentScrollValue);
            this.frmParent.SCListing.Panel1.AutoScrollPosition = new System.Drawing.Point(0, currentScrollValue);
            frmParent.RefreshCBPOS();
            frmParent.RefreshCBPrix();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Close();
            return true;
        }

        /// <summary>
        /// Bts the OK_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTOK_Click(object sender, System.EventArgs e)
        {
            // The return value is not used. On a rejected percentage the form stays open with the
            // message shown.
            this.FnValidate();
        }

        /// <summary>
        /// Handles the Load event of the FrmConfig control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmConfig_Load(object sender, System.EventArgs e)
        {
            // Shows the first-order percentage and its complement, for example a stored 70 shows
            // 70 and 30.
            this.TXTBPrct.Text = (1f * this.frmParent.pct).ToString();
            this.TXTBPrct2.Text = (100f - this.frmParent.pct).ToString();
            // Captured before any change, so FnValidate can return the listing to this position
            // after rebuilding it.
            currentScrollValue = frmParent.SCListing.Panel2.VerticalScroll.Value;
            // Codes other than 1 or 2 leave a checkbox at its designer default, which is
            // unchecked.
            if (this.frmParent.OptionHideShow == 1)
            {
                this.CKBMask.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShow == 2)
                {
                    this.CKBMask.Checked = false;
                }
            }
            // The report-edit option is inverted: 2 means checked, matching the coding written by
            // FnValidate.
            if (this.frmParent.OptionModReport == 1)
            {
                this.CKBReportMod.Checked = false;
            }
            else
            {
                if (this.frmParent.OptionModReport == 2)
                {
                    this.CKBReportMod.Checked = true;
                }
            }
            if (this.frmParent.OptionHideShowProp == 1)
            {
                this.CKBProp.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowProp == 2)
                {
                    this.CKBProp.Checked = false;
                }
            }
            if (this.frmParent.OptionHideShowFourn == 1)
            {
                this.CKBFourn.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowFourn == 2)
                {
                    this.CKBFourn.Checked = false;
                }
            }
            if (this.frmParent.OptionHideShowSTMin == 1)
            {
                this.CKBSTMin.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowSTMin == 2)
                {
                    this.CKBSTMin.Checked = false;
                }
            }
            if (this.frmParent.OptionHideShowReport == 1)
            {
                this.CKBReport.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowReport == 2)
                {
                    this.CKBReport.Checked = false;
                }
            }
            if (this.frmParent.OptionHideShowMove == 1)
            {
                this.CKBMove.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowMove == 2)
                {
                    this.CKBMove.Checked = false;
                }
            }
            if (this.frmParent.OptionHideShowArr == 1)
            {
                this.CKBArr.Checked = true;
            }
            else
            {
                if (this.frmParent.OptionHideShowArr == 2)
                {
                    this.CKBArr.Checked = false;
                }
            }
         
            // Builds the supplier grid row by row. TLPFourn has nine columns, so the nine headers
            // fill the first row and each supplier's nine boxes fill one row after it.
            for (int i = 0; i < this.NbrFourn; i++)
            {
                // Headers are created only on the first pass, so with NbrFourn equal to 0 neither
                // headers nor rows are shown.
                if (i == 0)
                {
                    for (int j = 0; j < nbrColFourn; j++)
                    {
                        this.LBLTitleFourn[j] = new Label();
                        this.TLPFourn.Controls.Add(this.LBLTitleFourn[j]);
                    }
                    this.LBLTitleFourn[0].Text = "Fournisseurs";
                    this.LBLTitleFourn[1].Text = "Téléphone";
                    this.LBLTitleFourn[2].Text = "Fax";
                    this.LBLTitleFourn[3].Text = "Email";
                    this.LBLTitleFourn[4].Text = "Email 2";
                    this.LBLTitleFourn[5].Text = "Email 3";
                    this.LBLTitleFourn[6].Text = "Mail Promo (oui/non)";
                    this.LBLTitleFourn[7].Text = "Actif";
                    this.LBLTitleFourn[8].Text = "ID";
                }
                for (int j = 0; j < nbrColFourn; j++)
                {
                    this.TXTBTabFourn[i, j] = new TextBox();
                    this.TLPFourn.Controls.Add(this.TXTBTabFourn[i, j]);
                }
                this.TXTBTabFourn[i, 0].Size = new Size(175, 20);
                this.TXTBTabFourn[i, 1].Size = new Size(125, 20);
                this.TXTBTabFourn[i, 2].Size = new Size(125, 20);
                this.TXTBTabFourn[i, 3].Size = new Size(175, 20);
                this.TXTBTabFourn[i, 4].Size = new Size(175, 20);
                this.TXTBTabFourn[i, 5].Size = new Size(175, 20);
                // A null supplier entry leaves its row empty and editable, so a new supplier can
                // be typed in.
                if (this.frmParent.fourn[i] != null)
                {
                    this.TXTBTabFourn[i, 0].Text = frmParent.fourn[i].Name;
                    this.TXTBTabFourn[i, 1].Text = frmParent.fourn[i].Phone;
                    this.TXTBTabFourn[i, 2].Text = frmParent.fourn[i].Fax;
                    this.TXTBTabFourn[i, 3].Text = frmParent.fourn[i].emailAddress;
                    this.TXTBTabFourn[i, 4].Text = frmParent.fourn[i].emailAddress2;
                    this.TXTBTabFourn[i, 5].Text = frmParent.fourn[i].emailAddress3;
                    // The promo, active and ID fields come from the supplier's getter methods as
                    // text. FnUpdateFrmParentFournisseurs parses them back through the matching
                    // setters.
                    this.TXTBTabFourn[i, 6].Text = frmParent.fourn[i].IsSendMailPromo();
                    this.TXTBTabFourn[i, 7].Text = frmParent.fourn[i].IsActive();
                    this.TXTBTabFourn[i, 8].Text = frmParent.fourn[i].GetIDStockCommander();
                }
                this.TXTBTabFourn[i, 8].ReadOnly = true; //Read only des ID STOCK Commander
                // A row that already has a name gets a read-only name. Only empty rows accept a
                // new name.
                if (this.TXTBTabFourn[i, 0].Text.Trim() != "") // par defaut editable pour pouvoir rajouter
                {
                    this.TXTBTabFourn[i, 0].ReadOnly = true;
                }
            }
            this.TXTBDesc1.Text = this.frmParent.Desc1;
            this.TXTBDesc2.Text = this.frmParent.Desc2;
            this.TXTBDesc3.Text = this.frmParent.Desc3;
            this.TXTBDesc4.Text = this.frmParent.Desc4;
            this.TXTBDesc5.Text = this.frmParent.Desc5;
            this.TXTBRefCmd1.Text = this.frmParent.RefCmd1;
            this.TXTBRefCmd2.Text = this.frmParent.RefCmd2;
            this.TXTBRefCmd3.Text = this.frmParent.RefCmd3;
            this.TXTBRefCmd4.Text = this.frmParent.RefCmd4;
            this.TXTBRefCmd5.Text = this.frmParent.RefCmd5;
            // The first-order list runs from Monday at index 0 to Sunday at index 6.
            CBOXCmd1.Items.Add("Lundi");
            CBOXCmd1.Items.Add("Mardi");
            CBOXCmd1.Items.Add("Mercredi");
            CBOXCmd1.Items.Add("Jeudi");
            CBOXCmd1.Items.Add("Vendredi");
            CBOXCmd1.Items.Add("Samedi");
            CBOXCmd1.Items.Add("Dimanche");
            // The second-order list starts with the "no second order" entry, so there Monday is
            // index 1 and Sunday is 7.
            CBOXCmd2.Items.Add("Pas de 2e commande");
            CBOXCmd2.Items.Add("Lundi");
            CBOXCmd2.Items.Add("Mardi");
            CBOXCmd2.Items.Add("Mercredi");
            CBOXCmd2.Items.Add("Jeudi");
            CBOXCmd2.Items.Add("Vendredi");
            CBOXCmd2.Items.Add("Samedi");
            CBOXCmd2.Items.Add("Dimanche");
            // Unlike the place combos below, these assignments have no fallback. CmdDay1 must be
            // in -1 to 6 and CmdDay2 in -1 to 7, or SelectedIndex throws
            // ArgumentOutOfRangeException.
            this.CBOXCmd1.SelectedIndex = this.frmParent.CmdDay1;
            this.CBOXCmd2.SelectedIndex = this.frmParent.CmdDay2;
            this.CKBPrintFourn.Checked = frmParent.PrintFournByFourn;
            // Fills the panels built by the constructor. Both loops use frmParent.nbrActivePlaces,
            // so entr must hold at least that many non-null entries.
            for(int i=0;i< frmParent.nbrActivePlaces;i++)
            {
                this.TBEntreprise[i, lineAdrCity].Text = frmParent.entr[i].city;
                this.TBEntreprise[i, lineFax].Text = frmParent.entr[i].fax;
                this.TBEntreprise[i, lineEndroit].Text = frmParent.entr[i].officialName;
                this.TBEntreprise[i, lineNumEntr].Text = frmParent.entr[i].ONSSNumber;
                this.TBEntreprise[i, linePhone].Text = frmParent.entr[i].phone;
                this.TBEntreprise[i, lineAdrCP].Text = frmParent.entr[i].postCode;
                this.TBEntreprise[i, lineAdrRue].Text = frmParent.entr[i].street;
                this.TBEntreprise[i, lineAdrNum].Text = frmParent.entr[i].streetNumber;
                this.TBEntreprise[i, lineNomEntr].Text = frmParent.entr[i].usualName;
                this.TBEntreprise[i, lineMailCmd].Text = frmParent.entr[i].emailCommande;
                this.TBEntreprise[i, lineMailPOS].Text = frmParent.entr[i].emailPOS;
                this.TBEntreprise[i, lineRefCmd].Text = frmParent.entr[i].RefCommande;
                this.TBEntreprise[i, lineCodeClient].Text = frmParent.entr[i].StockCmdCodeClient;
                this.TBEntreprise[i, lineCmdSplit].Text = frmParent.entr[i].GetStockCmdIsCmdSplit();
                
                // An index outside the combo's range makes SelectedIndex throw. The catch then
                // selects the last item, the blank entry, so a stored 9 shows blank (index 7),
                // while -1 simply clears the selection.
                try
                {
                    this.CBEntreprise[i, lineCmdDay1].SelectedIndex = frmParent.entr[i].dayLivraison[0];
                }
                catch (Exception)
                {
                    this.CBEntreprise[i, lineCmdDay1].SelectedIndex = this.CBEntreprise[i, lineCmdDay1].Items.Count-1;
                }
                
                try
                {
                    this.CBEntreprise[i, lineCmdDay2].SelectedIndex = frmParent.entr[i].dayLivraison[1];
                }
                catch (Exception)
                {
                    this.CBEntreprise[i, lineCmdDay2].SelectedIndex = this.CBEntreprise[i, lineCmdDay2].Items.Count - 1;
                }
                    

            }
        }

        /// <summary>
        /// Bts the reinit all_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTReinitAll_Click(object sender, System.EventArgs e)
        {
            // The reset runs only after the user confirms with Yes.
            if (System.Windows.Forms.MessageBox.Show("Voulez vous réinitialiser l'historique des tous les articles ?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Calls the parent's FnReinitCmd for every article index from 0 to NbrArt - 1,
                // with the wait cursor shown for the whole loop.
                for (int i = 0; i < this.frmParent.NbrArt; i++)
                {
                    this.frmParent.FnReinitCmd(i);
                }
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Fns the remove pv.
        /// </summary>
        /// <param name="chaine">The chaine.</param>
        /// <returns></returns>
        internal string FnRemovePV(string chaine)
        {
            // Each character of charsToReplace is replaced by the replacement string, so "A;B;C"
            // becomes "A,B,C". Adding characters to charsToReplace extends the set without other
            // changes.
            string charsToReplace = ";";
            string replacement = ",";
            char[] tabCharsToReplace = charsToReplace.ToCharArray();
            for (int i = 0; i < charsToReplace.Length; i++)
            {
                chaine = chaine.Replace(tabCharsToReplace[i].ToString(), replacement);
            }
            if (chaine.Length == 0)
            {
                chaine = "";
            }
            return chaine;
        }

        /// <summary>
        /// Handles the Click event of the TSBOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TSBOK_Click(object sender, EventArgs e)
        {
            // Saves and closes the form. On a rejected percentage FnValidate leaves the form open
            // with its message.
            FnValidate();
        }

        /// <summary>
        /// Handles the Click event of the TSBClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TSBClose_Click(object sender, EventArgs e)
        {
            // Validates and saves. When FnValidate returns false, the form stays open for
            // correction.
            if (FnValidate())
                this.Close();
        }

        /// <summary>
        /// Handles the Click event of the TSBUploadFournisseurs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TSBUploadFournisseurs_Click(object sender, EventArgs e)
        {
            // Pushes only the supplier grid to the database with the count NbrFournUse, without
            // saving the other settings.
            if (FnUpdateFrmParentFournisseurs())
            {
                FournisseurManager.SendFournisseurToDB(frmParent.fourn, frmParent.NbrFournUse);

            }
        }

        /// <summary>
        /// Fns the update frm parent fournisseurs.
        /// </summary>
        private bool FnUpdateFrmParentFournisseurs()
        {
            // Each frmParent.fourn[i] below NbrFourn must be non-null here, because its fields are
            // assigned directly.
            bool result = true;
            for (int i = 0; i < this.NbrFourn; i++)
            {

                // Copies the row back column by column, in the same column order Load used to fill
                // it.
                frmParent.fourn[i].Name = TXTBTabFourn[i, 0].Text;
                frmParent.fourn[i].Phone = TXTBTabFourn[i, 1].Text;
                frmParent.fourn[i].Fax = TXTBTabFourn[i, 2].Text;
                frmParent.fourn[i].emailAddress = TXTBTabFourn[i, 3].Text;
                frmParent.fourn[i].emailAddress2 = TXTBTabFourn[i, 4].Text;
                frmParent.fourn[i].emailAddress3 = TXTBTabFourn[i, 5].Text;
                frmParent.fourn[i].SetSendMailPromo(TXTBTabFourn[i, 6].Text);
                frmParent.fourn[i].SetActive(TXTBTabFourn[i, 7].Text);
                frmParent.fourn[i].SetIDStockCommander(TXTBTabFourn[i, 8].Text);

            }
            // The result is never set to false, so callers always go on to send the suppliers.
            return result;
        }

        /// <summary>
        /// Generates the entreprise panels.
        /// </summary>
        /// <param name="nbrActivePlace">The NBR active places.</param>
        private void GenerateEntreprisePanels(int nbrActivePlace)
        {
            // result stays false, so SetFlowBreak never forces a break and the place panels wrap
            // only when the flow panel runs out of width.
            bool result = false;
            for (int j = 0; j < nbrActivePlace; j++)
            {
                this.TLPEntreprise[j] = new TableLayoutPanel();
                // Two columns with controls added in label-then-value order, so each label and its
                // input share one row.
                this.TLPEntreprise[j].ColumnCount = 2;
                for (int i = 0; i < nbrLinesTextBox; i++)
                {
                    this.LBLEntreprise[j, i] = new Label();
                    this.LBLEntreprise[j, i].Size = new System.Drawing.Size(150, 25);
                    // p is the zero-based place index, so the first place's heading reads "Endroit
                    // N°0:".
                    this.FillInTXTEntreprise(i, this.LBLEntreprise[j, i], j);


                    this.TLPEntreprise[j].Controls.Add(this.LBLEntreprise[j, i]);
                    this.TBEntreprise[j, i] = new System.Windows.Forms.TextBox();
                    this.TBEntreprise[j, i].Size = new System.Drawing.Size(150, 25);
                    this.TLPEntreprise[j].Controls.Add(this.TBEntreprise[j, i]);

                }
                // The two order-day rows use combo boxes instead of text boxes. Their TBEntreprise
                // slots stay null, and FnValidate reads only CBEntreprise for them.
                this.LBLEntreprise[j, lineCmdDay1] = new Label();
                this.LBLEntreprise[j, lineCmdDay1].Size = new System.Drawing.Size(150, 25);
                this.FillInTXTEntreprise(lineCmdDay1, this.LBLEntreprise[j, lineCmdDay1], j);
                this.TLPEntreprise[j].Controls.Add(this.LBLEntreprise[j, lineCmdDay1]);
                this.CBEntreprise[j, lineCmdDay1] = new System.Windows.Forms.ComboBox();
                this.CBEntreprise[j, lineCmdDay1].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.CBEntreprise[j, lineCmdDay1].Size = new System.Drawing.Size(150, 25);
                // The combo starts on the blank eighth item (index 7) until Load selects the
                // stored day.
                FillCBWithDay(this.CBEntreprise[j, lineCmdDay1]);

                this.TLPEntreprise[j].Controls.Add(this.CBEntreprise[j, lineCmdDay1]);

                this.LBLEntreprise[j, lineCmdDay2] = new Label();
                this.LBLEntreprise[j, lineCmdDay2].Size = new System.Drawing.Size(150, 25);
                this.FillInTXTEntreprise(lineCmdDay2, this.LBLEntreprise[j, lineCmdDay2], j);
                this.TLPEntreprise[j].Controls.Add(this.LBLEntreprise[j, lineCmdDay2]);

                this.CBEntreprise[j, lineCmdDay2] = new System.Windows.Forms.ComboBox();
                this.CBEntreprise[j, lineCmdDay2].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                FillCBWithDay(this.CBEntreprise[j, lineCmdDay2]);
                this.CBEntreprise[j, lineCmdDay2].Size = new System.Drawing.Size(150, 25);
                this.TLPEntreprise[j].Controls.Add(this.CBEntreprise[j, lineCmdDay2]);

                this.FLPEntreprises.Controls.Add(this.TLPEntreprise[j]);
                // The panel is added to the flow layout before being made auto-sized, grey and
                // anchored.
                FLPEntreprises.SetFlowBreak(this.TLPEntreprise[j], result);
                this.TLPEntreprise[j].AutoSize = true;
                this.TLPEntreprise[j].BackColor = Color.LightGray;
                this.TLPEntreprise[j].Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            }
        }

        /// <summary>
        /// Fns the fill cb with day.
        /// </summary>
        /// <param name="cb">The cb.</param>
        private void FillCBWithDay(System.Windows.Forms.ComboBox cb)
        {
            // Index 0 is Monday through 6 Sunday, as stored in dayLivraison.
            cb.Items.Add("Lundi");
            cb.Items.Add("Mardi");
            cb.Items.Add("Mercredi");
            cb.Items.Add("Jeudi");
            cb.Items.Add("Vendredi");
            cb.Items.Add("Samedi");
            cb.Items.Add("Dimanche");
            // A blank entry at index 7 stands for no delivery day. Load falls back to it when a
            // stored index is out of range.
            cb.Items.Add("");
            cb.SelectedIndex = cb.Items.Count-1;
        }
        /// <summary>
        /// Fills the in TXT entreprise.
        /// </summary>
        /// <param name="i">The i.</param>
        /// <param name="label">The label.</param>
        private void FillInTXTEntreprise(int i, Label label,int p)
        {
            // The cases cover all 16 row constants. Any other index leaves the label text
            // unchanged.
            switch (i)
            {
                case lineEndroit:
                    label.Text = "Endroit N°" + p + ":";
                    break;
                case lineNumEntr:
                    label.Text = "Numéro d entreprise :";
                    break;
                case lineNomEntr:
                    label.Text = "Nom d entreprise :";
                    break;
                case lineAdrRue:
                    label.Text = "Adresse : rue :";
                    break;
                case lineAdrNum:
                    label.Text = "Adresse : numéro :";
                    break;
                case lineAdrCP:
                    label.Text = "Adresse : code postal :";
                    break;
                case lineAdrCity:
                    label.Text = "Adresse : ville :";
                    break;
                case lineFax:
                    label.Text = "Fax :";
                    break;
                case linePhone:
                    label.Text = "Téléphone :";
                    break;
                case lineMailCmd:
                    label.Text = "Email Commande :";
                    break;
                case lineMailPOS:
                    label.Text = "Email POS :";
                    break;
                case lineRefCmd:
                    label.Text = "Ref Commande :";
                    break;
                case lineCodeClient:
                    label.Text = "Numéro Client:";
                    break;
                case lineCmdSplit:
                    label.Text = "Commande 60/40:";

                    break;
                case lineCmdDay1:
                    label.Text = "Commande 1:";
                    break;
                case lineCmdDay2:
                    label.Text = "Commande 2:";
                    break;



            }
        }

        /// <summary>
        /// Handles the Click event of the BTCleanArticlesOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BTCleanArticlesOrder_Click(object sender, EventArgs e)
        {
            // The cleanup runs only after the user confirms with Yes.
            if (System.Windows.Forms.MessageBox.Show("Voulez vous nettoyer l'ordre des articles ?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Walks the whole entr array, not just the active places, and skips null slots.
                for (int i = 0; i < this.frmParent.entr.Count(); i++)
                {
                    if (frmParent.entr[i] != null)
                    {
                        // DBID is parsed with int.Parse, so a non-numeric or null DBID throws and
                        // stops the loop at that place.
                        frmParent.FnClearOrderPOS(int.Parse(frmParent.entr[i].DBID));
                        // The UI thread pauses 300 ms after each place, so four places block the
                        // form for at least 1.2 seconds.
                        System.Threading.Thread.Sleep(300);
                    }
                }
            }
        }
    }
}
