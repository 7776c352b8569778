namespace StockCommander
{
    partial class FrmConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TXTBOldPwd = new System.Windows.Forms.TextBox();
            this.TXTBNewPwd = new System.Windows.Forms.TextBox();
            this.BTChangePwd = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TXTBOldPwdCfg = new System.Windows.Forms.TextBox();
            this.TXTBNewPwdCfg = new System.Windows.Forms.TextBox();
            this.BTChangePwdCfg = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.TXTBPrct = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TXTBPrct2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpBoxCalculs = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CKBPrintFourn = new System.Windows.Forms.CheckBox();
            this.CKBMove = new System.Windows.Forms.CheckBox();
            this.CKBReportMod = new System.Windows.Forms.CheckBox();
            this.CKBReport = new System.Windows.Forms.CheckBox();
            this.CKBSTMin = new System.Windows.Forms.CheckBox();
            this.CKBArr = new System.Windows.Forms.CheckBox();
            this.CKBFourn = new System.Windows.Forms.CheckBox();
            this.BTReinitAll = new System.Windows.Forms.Button();
            this.CKBProp = new System.Windows.Forms.CheckBox();
            this.CKBMask = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TXTBRefCmd5 = new System.Windows.Forms.TextBox();
            this.TXTBRefCmd4 = new System.Windows.Forms.TextBox();
            this.TXTBDesc5 = new System.Windows.Forms.TextBox();
            this.TXTBDesc4 = new System.Windows.Forms.TextBox();
            this.TXTBRefCmd3 = new System.Windows.Forms.TextBox();
            this.TXTBDesc3 = new System.Windows.Forms.TextBox();
            this.TXTBRefCmd2 = new System.Windows.Forms.TextBox();
            this.TXTBDesc2 = new System.Windows.Forms.TextBox();
            this.TXTBRefCmd1 = new System.Windows.Forms.TextBox();
            this.TXTBDesc1 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CBOXCmd2 = new System.Windows.Forms.ComboBox();
            this.CBOXCmd1 = new System.Windows.Forms.ComboBox();
            this.Lbl2eCmd = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.TLPFourn = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.tpPOS = new System.Windows.Forms.TabPage();
            this.FLPEntreprises = new System.Windows.Forms.FlowLayoutPanel();
            this.tpFourn = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBOK = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBUploadFournisseurs = new System.Windows.Forms.ToolStripButton();
            this.BTCleanArticlesOrder = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.grpBoxCalculs.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tpPOS.SuspendLayout();
            this.tpFourn.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TXTBOldPwd);
            this.groupBox1.Controls.Add(this.TXTBNewPwd);
            this.groupBox1.Controls.Add(this.BTChangePwd);
            this.groupBox1.Location = new System.Drawing.Point(20, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 85);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mot de passe : Programme";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ancien mot de passe";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(17, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nouveau mot de passe";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBOldPwd
            // 
            this.TXTBOldPwd.Location = new System.Drawing.Point(159, 24);
            this.TXTBOldPwd.MaxLength = 10;
            this.TXTBOldPwd.Name = "TXTBOldPwd";
            this.TXTBOldPwd.PasswordChar = '*';
            this.TXTBOldPwd.Size = new System.Drawing.Size(144, 20);
            this.TXTBOldPwd.TabIndex = 1;
            // 
            // TXTBNewPwd
            // 
            this.TXTBNewPwd.Location = new System.Drawing.Point(159, 56);
            this.TXTBNewPwd.MaxLength = 10;
            this.TXTBNewPwd.Name = "TXTBNewPwd";
            this.TXTBNewPwd.PasswordChar = '*';
            this.TXTBNewPwd.Size = new System.Drawing.Size(144, 20);
            this.TXTBNewPwd.TabIndex = 2;
            // 
            // BTChangePwd
            // 
            this.BTChangePwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTChangePwd.Location = new System.Drawing.Point(319, 56);
            this.BTChangePwd.Name = "BTChangePwd";
            this.BTChangePwd.Size = new System.Drawing.Size(88, 20);
            this.BTChangePwd.TabIndex = 15;
            this.BTChangePwd.Text = "Changer";
            this.BTChangePwd.Click += new System.EventHandler(this.BTChangePwd_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(17, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 24);
            this.label9.TabIndex = 3;
            this.label9.Text = "Ancien mot de passe";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(17, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 24);
            this.label8.TabIndex = 3;
            this.label8.Text = "Nouveau mot de passe";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBOldPwdCfg
            // 
            this.TXTBOldPwdCfg.Location = new System.Drawing.Point(159, 20);
            this.TXTBOldPwdCfg.MaxLength = 10;
            this.TXTBOldPwdCfg.Name = "TXTBOldPwdCfg";
            this.TXTBOldPwdCfg.PasswordChar = '*';
            this.TXTBOldPwdCfg.Size = new System.Drawing.Size(144, 20);
            this.TXTBOldPwdCfg.TabIndex = 20;
            // 
            // TXTBNewPwdCfg
            // 
            this.TXTBNewPwdCfg.Location = new System.Drawing.Point(159, 52);
            this.TXTBNewPwdCfg.MaxLength = 10;
            this.TXTBNewPwdCfg.Name = "TXTBNewPwdCfg";
            this.TXTBNewPwdCfg.PasswordChar = '*';
            this.TXTBNewPwdCfg.Size = new System.Drawing.Size(144, 20);
            this.TXTBNewPwdCfg.TabIndex = 30;
            // 
            // BTChangePwdCfg
            // 
            this.BTChangePwdCfg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTChangePwdCfg.Location = new System.Drawing.Point(319, 52);
            this.BTChangePwdCfg.Name = "BTChangePwdCfg";
            this.BTChangePwdCfg.Size = new System.Drawing.Size(88, 20);
            this.BTChangePwdCfg.TabIndex = 35;
            this.BTChangePwdCfg.Text = "Changer";
            this.BTChangePwdCfg.Click += new System.EventHandler(this.BTChangePwdCfg_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTOK.Location = new System.Drawing.Point(1077, 640);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(60, 30);
            this.BTOK.TabIndex = 200;
            this.BTOK.Text = "Valider";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClose.Location = new System.Drawing.Point(1159, 640);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(60, 30);
            this.BTClose.TabIndex = 210;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // TXTBPrct
            // 
            this.TXTBPrct.Location = new System.Drawing.Point(291, 27);
            this.TXTBPrct.Name = "TXTBPrct";
            this.TXTBPrct.Size = new System.Drawing.Size(61, 20);
            this.TXTBPrct.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Pourcentage de commande : 1ere commande :";
            // 
            // TXTBPrct2
            // 
            this.TXTBPrct2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.TXTBPrct2.Location = new System.Drawing.Point(291, 53);
            this.TXTBPrct2.Name = "TXTBPrct2";
            this.TXTBPrct2.ReadOnly = true;
            this.TXTBPrct2.Size = new System.Drawing.Size(61, 20);
            this.TXTBPrct2.TabIndex = 16;
            this.TXTBPrct2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(205, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "2e commande :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(355, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 15);
            this.label5.TabIndex = 17;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(355, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "%";
            // 
            // grpBoxCalculs
            // 
            this.grpBoxCalculs.Controls.Add(this.label1);
            this.grpBoxCalculs.Controls.Add(this.label4);
            this.grpBoxCalculs.Controls.Add(this.TXTBPrct);
            this.grpBoxCalculs.Controls.Add(this.label6);
            this.grpBoxCalculs.Controls.Add(this.TXTBPrct2);
            this.grpBoxCalculs.Controls.Add(this.label5);
            this.grpBoxCalculs.Location = new System.Drawing.Point(20, 507);
            this.grpBoxCalculs.Name = "grpBoxCalculs";
            this.grpBoxCalculs.Size = new System.Drawing.Size(440, 87);
            this.grpBoxCalculs.TabIndex = 0;
            this.grpBoxCalculs.TabStop = false;
            this.grpBoxCalculs.Text = "Calculs (sans report)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BTCleanArticlesOrder);
            this.groupBox3.Controls.Add(this.CKBPrintFourn);
            this.groupBox3.Controls.Add(this.CKBMove);
            this.groupBox3.Controls.Add(this.CKBReportMod);
            this.groupBox3.Controls.Add(this.CKBReport);
            this.groupBox3.Controls.Add(this.CKBSTMin);
            this.groupBox3.Controls.Add(this.CKBArr);
            this.groupBox3.Controls.Add(this.CKBFourn);
            this.groupBox3.Controls.Add(this.BTReinitAll);
            this.groupBox3.Controls.Add(this.CKBProp);
            this.groupBox3.Controls.Add(this.CKBMask);
            this.groupBox3.Location = new System.Drawing.Point(520, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(440, 296);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";
            // 
            // CKBPrintFourn
            // 
            this.CKBPrintFourn.AutoSize = true;
            this.CKBPrintFourn.Location = new System.Drawing.Point(29, 134);
            this.CKBPrintFourn.Name = "CKBPrintFourn";
            this.CKBPrintFourn.Size = new System.Drawing.Size(263, 17);
            this.CKBPrintFourn.TabIndex = 13;
            this.CKBPrintFourn.Text = "Impression des articles fournisseurs par fournisseur";
            this.CKBPrintFourn.UseVisualStyleBackColor = true;
            this.CKBPrintFourn.Visible = false;
            // 
            // CKBMove
            // 
            this.CKBMove.AutoSize = true;
            this.CKBMove.Location = new System.Drawing.Point(28, 88);
            this.CKBMove.Name = "CKBMove";
            this.CKBMove.Size = new System.Drawing.Size(203, 17);
            this.CKBMove.TabIndex = 11;
            this.CKBMove.Text = "Afficher les colonnes de déplacement";
            this.CKBMove.UseVisualStyleBackColor = true;
            // 
            // CKBReportMod
            // 
            this.CKBReportMod.AutoSize = true;
            this.CKBReportMod.Location = new System.Drawing.Point(28, 153);
            this.CKBReportMod.Name = "CKBReportMod";
            this.CKBReportMod.Size = new System.Drawing.Size(160, 17);
            this.CKBReportMod.TabIndex = 9;
            this.CKBReportMod.Text = "Modifier la colonne \"Report\"";
            this.CKBReportMod.UseVisualStyleBackColor = true;
            // 
            // CKBReport
            // 
            this.CKBReport.AutoSize = true;
            this.CKBReport.Location = new System.Drawing.Point(28, 176);
            this.CKBReport.Name = "CKBReport";
            this.CKBReport.Size = new System.Drawing.Size(159, 17);
            this.CKBReport.TabIndex = 8;
            this.CKBReport.Text = "Afficher la colonne \"Report\"";
            this.CKBReport.UseVisualStyleBackColor = true;
            // 
            // CKBSTMin
            // 
            this.CKBSTMin.AutoSize = true;
            this.CKBSTMin.Location = new System.Drawing.Point(29, 65);
            this.CKBSTMin.Name = "CKBSTMin";
            this.CKBSTMin.Size = new System.Drawing.Size(199, 17);
            this.CKBSTMin.TabIndex = 10;
            this.CKBSTMin.Text = "Afficher la colonne \"Stock Minimum\"";
            this.CKBSTMin.UseVisualStyleBackColor = true;
            // 
            // CKBArr
            // 
            this.CKBArr.AutoSize = true;
            this.CKBArr.Location = new System.Drawing.Point(29, 111);
            this.CKBArr.Name = "CKBArr";
            this.CKBArr.Size = new System.Drawing.Size(165, 17);
            this.CKBArr.TabIndex = 6;
            this.CKBArr.Text = "Afficher la colonne \"Arrondis\"";
            this.CKBArr.UseVisualStyleBackColor = true;
            // 
            // CKBFourn
            // 
            this.CKBFourn.AutoSize = true;
            this.CKBFourn.Location = new System.Drawing.Point(28, 42);
            this.CKBFourn.Name = "CKBFourn";
            this.CKBFourn.Size = new System.Drawing.Size(181, 17);
            this.CKBFourn.TabIndex = 5;
            this.CKBFourn.Text = "Afficher la colonne \"Fournisseur\"";
            this.CKBFourn.UseVisualStyleBackColor = true;
            // 
            // BTReinitAll
            // 
            this.BTReinitAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTReinitAll.Location = new System.Drawing.Point(20, 225);
            this.BTReinitAll.Name = "BTReinitAll";
            this.BTReinitAll.Size = new System.Drawing.Size(133, 24);
            this.BTReinitAll.TabIndex = 12;
            this.BTReinitAll.Text = "Reinitialiser l'historique";
            this.BTReinitAll.UseVisualStyleBackColor = true;
            this.BTReinitAll.Click += new System.EventHandler(this.BTReinitAll_Click);
            // 
            // CKBProp
            // 
            this.CKBProp.AutoSize = true;
            this.CKBProp.Location = new System.Drawing.Point(28, 199);
            this.CKBProp.Name = "CKBProp";
            this.CKBProp.Size = new System.Drawing.Size(174, 17);
            this.CKBProp.TabIndex = 7;
            this.CKBProp.Text = "Afficher la colonne \"proportion\"";
            this.CKBProp.UseVisualStyleBackColor = true;
            // 
            // CKBMask
            // 
            this.CKBMask.AutoSize = true;
            this.CKBMask.Location = new System.Drawing.Point(28, 19);
            this.CKBMask.Name = "CKBMask";
            this.CKBMask.Size = new System.Drawing.Size(302, 17);
            this.CKBMask.TabIndex = 4;
            this.CKBMask.Text = "Afficher les colonnes de stock et commandes précédentes";
            this.CKBMask.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.TXTBRefCmd5);
            this.groupBox5.Controls.Add(this.TXTBRefCmd4);
            this.groupBox5.Controls.Add(this.TXTBDesc5);
            this.groupBox5.Controls.Add(this.TXTBDesc4);
            this.groupBox5.Controls.Add(this.TXTBRefCmd3);
            this.groupBox5.Controls.Add(this.TXTBDesc3);
            this.groupBox5.Controls.Add(this.TXTBRefCmd2);
            this.groupBox5.Controls.Add(this.TXTBDesc2);
            this.groupBox5.Controls.Add(this.TXTBRefCmd1);
            this.groupBox5.Controls.Add(this.TXTBDesc1);
            this.groupBox5.Location = new System.Drawing.Point(6, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(348, 195);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Emplacements";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 15);
            this.label11.TabIndex = 3;
            this.label11.Text = "5:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 15);
            this.label10.TabIndex = 3;
            this.label10.Text = "4:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "3:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 15);
            this.label14.TabIndex = 3;
            this.label14.Text = "2:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 15);
            this.label15.TabIndex = 2;
            this.label15.Text = "1:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(136, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Réference commande";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.Location = new System.Drawing.Point(26, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Description";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TXTBRefCmd5
            // 
            this.TXTBRefCmd5.Location = new System.Drawing.Point(139, 135);
            this.TXTBRefCmd5.MaxLength = 35;
            this.TXTBRefCmd5.Name = "TXTBRefCmd5";
            this.TXTBRefCmd5.Size = new System.Drawing.Size(170, 20);
            this.TXTBRefCmd5.TabIndex = 18;
            // 
            // TXTBRefCmd4
            // 
            this.TXTBRefCmd4.Location = new System.Drawing.Point(139, 107);
            this.TXTBRefCmd4.MaxLength = 35;
            this.TXTBRefCmd4.Name = "TXTBRefCmd4";
            this.TXTBRefCmd4.Size = new System.Drawing.Size(170, 20);
            this.TXTBRefCmd4.TabIndex = 18;
            // 
            // TXTBDesc5
            // 
            this.TXTBDesc5.Location = new System.Drawing.Point(29, 136);
            this.TXTBDesc5.MaxLength = 15;
            this.TXTBDesc5.Name = "TXTBDesc5";
            this.TXTBDesc5.Size = new System.Drawing.Size(104, 20);
            this.TXTBDesc5.TabIndex = 17;
            // 
            // TXTBDesc4
            // 
            this.TXTBDesc4.Location = new System.Drawing.Point(29, 108);
            this.TXTBDesc4.MaxLength = 15;
            this.TXTBDesc4.Name = "TXTBDesc4";
            this.TXTBDesc4.Size = new System.Drawing.Size(104, 20);
            this.TXTBDesc4.TabIndex = 17;
            // 
            // TXTBRefCmd3
            // 
            this.TXTBRefCmd3.Location = new System.Drawing.Point(139, 81);
            this.TXTBRefCmd3.MaxLength = 35;
            this.TXTBRefCmd3.Name = "TXTBRefCmd3";
            this.TXTBRefCmd3.Size = new System.Drawing.Size(170, 20);
            this.TXTBRefCmd3.TabIndex = 18;
            // 
            // TXTBDesc3
            // 
            this.TXTBDesc3.Location = new System.Drawing.Point(29, 82);
            this.TXTBDesc3.MaxLength = 15;
            this.TXTBDesc3.Name = "TXTBDesc3";
            this.TXTBDesc3.Size = new System.Drawing.Size(104, 20);
            this.TXTBDesc3.TabIndex = 17;
            // 
            // TXTBRefCmd2
            // 
            this.TXTBRefCmd2.Location = new System.Drawing.Point(139, 55);
            this.TXTBRefCmd2.MaxLength = 35;
            this.TXTBRefCmd2.Name = "TXTBRefCmd2";
            this.TXTBRefCmd2.Size = new System.Drawing.Size(170, 20);
            this.TXTBRefCmd2.TabIndex = 16;
            // 
            // TXTBDesc2
            // 
            this.TXTBDesc2.Location = new System.Drawing.Point(29, 56);
            this.TXTBDesc2.MaxLength = 15;
            this.TXTBDesc2.Name = "TXTBDesc2";
            this.TXTBDesc2.Size = new System.Drawing.Size(104, 20);
            this.TXTBDesc2.TabIndex = 15;
            // 
            // TXTBRefCmd1
            // 
            this.TXTBRefCmd1.Location = new System.Drawing.Point(139, 29);
            this.TXTBRefCmd1.MaxLength = 35;
            this.TXTBRefCmd1.Name = "TXTBRefCmd1";
            this.TXTBRefCmd1.Size = new System.Drawing.Size(170, 20);
            this.TXTBRefCmd1.TabIndex = 14;
            // 
            // TXTBDesc1
            // 
            this.TXTBDesc1.Location = new System.Drawing.Point(29, 30);
            this.TXTBDesc1.MaxLength = 15;
            this.TXTBDesc1.Name = "TXTBDesc1";
            this.TXTBDesc1.Size = new System.Drawing.Size(104, 20);
            this.TXTBDesc1.TabIndex = 13;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.CBOXCmd2);
            this.groupBox6.Controls.Add(this.CBOXCmd1);
            this.groupBox6.Controls.Add(this.Lbl2eCmd);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Location = new System.Drawing.Point(1042, 660);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(354, 73);
            this.groupBox6.TabIndex = 200;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Commandes";
            this.groupBox6.Visible = false;
            // 
            // CBOXCmd2
            // 
            this.CBOXCmd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOXCmd2.FormattingEnabled = true;
            this.CBOXCmd2.Location = new System.Drawing.Point(141, 45);
            this.CBOXCmd2.Name = "CBOXCmd2";
            this.CBOXCmd2.Size = new System.Drawing.Size(136, 21);
            this.CBOXCmd2.TabIndex = 220;
            // 
            // CBOXCmd1
            // 
            this.CBOXCmd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOXCmd1.FormattingEnabled = true;
            this.CBOXCmd1.Location = new System.Drawing.Point(141, 19);
            this.CBOXCmd1.Name = "CBOXCmd1";
            this.CBOXCmd1.Size = new System.Drawing.Size(136, 21);
            this.CBOXCmd1.TabIndex = 210;
            // 
            // Lbl2eCmd
            // 
            this.Lbl2eCmd.AutoSize = true;
            this.Lbl2eCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Lbl2eCmd.Location = new System.Drawing.Point(56, 45);
            this.Lbl2eCmd.Name = "Lbl2eCmd";
            this.Lbl2eCmd.Size = new System.Drawing.Size(77, 13);
            this.Lbl2eCmd.TabIndex = 1;
            this.Lbl2eCmd.Text = "2e commande:";
            this.Lbl2eCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label16.Location = new System.Drawing.Point(45, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "1ere commande:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TLPFourn
            // 
            this.TLPFourn.AutoScroll = true;
            this.TLPFourn.AutoSize = true;
            this.TLPFourn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPFourn.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.TLPFourn.ColumnCount = 9;
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPFourn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPFourn.Location = new System.Drawing.Point(3, 3);
            this.TLPFourn.Name = "TLPFourn";
            this.TLPFourn.Padding = new System.Windows.Forms.Padding(5);
            this.TLPFourn.RowCount = 20;
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFourn.Size = new System.Drawing.Size(1370, 733);
            this.TLPFourn.TabIndex = 100;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.BTChangePwdCfg);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.TXTBNewPwdCfg);
            this.groupBox4.Controls.Add(this.TXTBOldPwdCfg);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(20, 122);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(440, 78);
            this.groupBox4.TabIndex = 211;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mot de passe : Configuration";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpOptions);
            this.tabControl1.Controls.Add(this.tpPOS);
            this.tabControl1.Controls.Add(this.tpFourn);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1384, 765);
            this.tabControl1.TabIndex = 212;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.groupBox1);
            this.tpOptions.Controls.Add(this.groupBox4);
            this.tpOptions.Controls.Add(this.groupBox3);
            this.tpOptions.Controls.Add(this.groupBox6);
            this.tpOptions.Controls.Add(this.grpBoxCalculs);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(1376, 739);
            this.tpOptions.TabIndex = 0;
            this.tpOptions.Text = "Options";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // tpPOS
            // 
            this.tpPOS.Controls.Add(this.FLPEntreprises);
            this.tpPOS.Controls.Add(this.groupBox5);
            this.tpPOS.Location = new System.Drawing.Point(4, 22);
            this.tpPOS.Name = "tpPOS";
            this.tpPOS.Padding = new System.Windows.Forms.Padding(3);
            this.tpPOS.Size = new System.Drawing.Size(1376, 739);
            this.tpPOS.TabIndex = 1;
            this.tpPOS.Text = "Points de Vente";
            this.tpPOS.UseVisualStyleBackColor = true;
            // 
            // FLPEntreprises
            // 
            this.FLPEntreprises.AutoScroll = true;
            this.FLPEntreprises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPEntreprises.Location = new System.Drawing.Point(3, 3);
            this.FLPEntreprises.Name = "FLPEntreprises";
            this.FLPEntreprises.Size = new System.Drawing.Size(1370, 733);
            this.FLPEntreprises.TabIndex = 5;
            // 
            // tpFourn
            // 
            this.tpFourn.Controls.Add(this.TLPFourn);
            this.tpFourn.Location = new System.Drawing.Point(4, 22);
            this.tpFourn.Name = "tpFourn";
            this.tpFourn.Padding = new System.Windows.Forms.Padding(3);
            this.tpFourn.Size = new System.Drawing.Size(1376, 739);
            this.tpFourn.TabIndex = 2;
            this.tpFourn.Text = "Fournisseurs";
            this.tpFourn.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBOK,
            this.TSBClose,
            this.toolStripSeparator1,
            this.TSBUploadFournisseurs});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(1384, 25);
            this.toolStrip1.TabIndex = 213;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBOK
            // 
            this.TSBOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBOK.Image = ((System.Drawing.Image)(resources.GetObject("TSBOK.Image")));
            this.TSBOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBOK.Name = "TSBOK";
            this.TSBOK.Size = new System.Drawing.Size(46, 22);
            this.TSBOK.Text = "Valider";
            this.TSBOK.Click += new System.EventHandler(this.TSBOK_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(48, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBUploadFournisseurs
            // 
            this.TSBUploadFournisseurs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBUploadFournisseurs.Image = ((System.Drawing.Image)(resources.GetObject("TSBUploadFournisseurs.Image")));
            this.TSBUploadFournisseurs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBUploadFournisseurs.Name = "TSBUploadFournisseurs";
            this.TSBUploadFournisseurs.Size = new System.Drawing.Size(210, 22);
            this.TSBUploadFournisseurs.Text = "Mettre à jour les Fournisseurs en ligne";
            this.TSBUploadFournisseurs.Visible = false;
            this.TSBUploadFournisseurs.Click += new System.EventHandler(this.TSBUploadFournisseurs_Click);
            // 
            // BTCleanArticlesOrder
            // 
            this.BTCleanArticlesOrder.Location = new System.Drawing.Point(20, 261);
            this.BTCleanArticlesOrder.Name = "BTCleanArticlesOrder";
            this.BTCleanArticlesOrder.Size = new System.Drawing.Size(133, 29);
            this.BTCleanArticlesOrder.TabIndex = 14;
            this.BTCleanArticlesOrder.Text = "Nettoyage Ordre Articles";
            this.BTCleanArticlesOrder.UseVisualStyleBackColor = true;
            this.BTCleanArticlesOrder.Click += new System.EventHandler(this.BTCleanArticlesOrder_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1384, 790);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.MinimumSize = new System.Drawing.Size(900, 750);
            this.Name = "FrmConfig";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpBoxCalculs.ResumeLayout(false);
            this.grpBoxCalculs.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.tpPOS.ResumeLayout(false);
            this.tpFourn.ResumeLayout(false);
            this.tpFourn.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TXTBOldPwd;
        private System.Windows.Forms.TextBox TXTBNewPwd;
        private System.Windows.Forms.Button BTChangePwd;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.TextBox TXTBPrct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXTBPrct2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpBoxCalculs;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CKBMask;
        private System.Windows.Forms.CheckBox CKBProp;
        private System.Windows.Forms.Button BTReinitAll;
        private System.Windows.Forms.CheckBox CKBFourn;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TXTBRefCmd2;
        private System.Windows.Forms.TextBox TXTBDesc2;
        private System.Windows.Forms.TextBox TXTBRefCmd1;
        private System.Windows.Forms.TextBox TXTBDesc1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox CBOXCmd2;
        private System.Windows.Forms.ComboBox CBOXCmd1;
        private System.Windows.Forms.Label Lbl2eCmd;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox CKBReport;
        private System.Windows.Forms.CheckBox CKBSTMin;
        private System.Windows.Forms.CheckBox CKBMove;
        private System.Windows.Forms.CheckBox CKBReportMod;
        private System.Windows.Forms.TableLayoutPanel TLPFourn;
        private System.Windows.Forms.CheckBox CKBArr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TXTBRefCmd3;
        private System.Windows.Forms.TextBox TXTBDesc3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TXTBOldPwdCfg;
        private System.Windows.Forms.TextBox TXTBNewPwdCfg;
        private System.Windows.Forms.Button BTChangePwdCfg;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CKBPrintFourn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TXTBRefCmd4;
        private System.Windows.Forms.TextBox TXTBDesc4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpOptions;
        private System.Windows.Forms.TabPage tpPOS;
        private System.Windows.Forms.TabPage tpFourn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBOK;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TXTBRefCmd5;
        private System.Windows.Forms.TextBox TXTBDesc5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBUploadFournisseurs;
        private System.Windows.Forms.FlowLayoutPanel FLPEntreprises;
        private System.Windows.Forms.Button BTCleanArticlesOrder;
    }
}
