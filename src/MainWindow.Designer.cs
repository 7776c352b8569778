namespace StockCommander
{
    partial class MainWindow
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

        private System.Windows.Forms.ToolStripMenuItem FnMenuItem(string text, System.EventHandler click)
        {
            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        private void InitializeComponent()
        {
            this.MSMain = new System.Windows.Forms.MenuStrip();
            this.PNLTop = new System.Windows.Forms.Panel();
            this.CBChoicePOS = new System.Windows.Forms.ComboBox();
            this.CBPrix = new System.Windows.Forms.ComboBox();
            this.TXTBFilter = new System.Windows.Forms.TextBox();
            this.BTResetFilter = new System.Windows.Forms.Button();
            this.CBDays = new System.Windows.Forms.ComboBox();
            this.BTLoadDay = new System.Windows.Forms.Button();
            this.PNLTitles = new System.Windows.Forms.Panel();
            this.SCListing = new System.Windows.Forms.SplitContainer();
            this.SSStatus = new System.Windows.Forms.StatusStrip();
            this.TSSLStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // MSMain
            // 
            this.TSMISave = this.FnMenuItem("Enregistrer les quantités", this.TSMISave_Click);
            this.TSMIOrders = this.FnMenuItem("Bons de commande", this.TSMIOrders_Click);
            this.TSMIArchive = this.FnMenuItem("Clôture de la semaine", this.TSMIArchive_Click);
            this.TSMIReset = this.FnMenuItem("Remise à zéro stock et commande", this.TSMIReset_Click);
            this.TSMIArticles = this.FnMenuItem("Articles et listings", this.TSMIArticles_Click);
            this.TSMIDelete = this.FnMenuItem("Supprimer l'article sélectionné", this.TSMIDelete_Click);
            this.TSMIBarCode = this.FnMenuItem("Générer les codes-barres", this.TSMIBarCode_Click);
            this.TSMICopyArticle = this.FnMenuItem("Copier l'article sélectionné vers le POS choisi", this.TSMICopyArticle_Click);
            this.TSMICopyAllArticles = this.FnMenuItem("Copier tous les articles vers le POS choisi", this.TSMICopyAllArticles_Click);
            this.TSMICopyAllPrices = this.FnMenuItem("Copier tous les prix vers le POS choisi", this.TSMICopyAllPrices_Click);
            this.TSMICopyPrice = this.FnMenuItem("Copier le prix de l'article vers le POS choisi", this.TSMICopyPrice_Click);
            this.TSMICopyPriceAll = this.FnMenuItem("Copier le prix de l'article vers tous les POS", this.TSMICopyPriceAll_Click);
            this.TSMIConfig = this.FnMenuItem("Configuration", this.TSMIConfig_Click);
            System.Windows.Forms.ToolStripMenuItem file = new System.Windows.Forms.ToolStripMenuItem("Fichier");
            file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.TSMISave, this.FnMenuItem("Quitter", this.TSMIQuit_Click) });
            System.Windows.Forms.ToolStripMenuItem orders = new System.Windows.Forms.ToolStripMenuItem("Commandes");
            orders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.TSMIOrders, this.TSMIArchive, this.TSMIReset });
            System.Windows.Forms.ToolStripMenuItem articles = new System.Windows.Forms.ToolStripMenuItem("Articles");
            articles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.TSMIArticles, this.TSMIDelete, this.TSMIBarCode });
            System.Windows.Forms.ToolStripMenuItem copy = new System.Windows.Forms.ToolStripMenuItem("Copier");
            copy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.TSMICopyArticle, this.TSMICopyAllArticles, this.TSMICopyAllPrices, this.TSMICopyPrice, this.TSMICopyPriceAll });
            this.MSMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { file, orders, articles, copy, this.TSMIConfig });
            // 
            // PNLTop
            // 
            this.PNLTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLTop.Height = 34;
            System.Windows.Forms.Label lblPOS = new System.Windows.Forms.Label();
            lblPOS.Text = "Point de vente :";
            lblPOS.Location = new System.Drawing.Point(5, 9);
            lblPOS.Size = new System.Drawing.Size(95, 20);
            this.CBChoicePOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBChoicePOS.Location = new System.Drawing.Point(100, 5);
            this.CBChoicePOS.Size = new System.Drawing.Size(230, 21);
            this.CBChoicePOS.SelectedIndexChanged += new System.EventHandler(this.CBChoicePOS_SelectedIndexChanged);
            System.Windows.Forms.Label lblPrix = new System.Windows.Forms.Label();
            lblPrix.Text = "Copier vers :";
            lblPrix.Location = new System.Drawing.Point(345, 9);
            lblPrix.Size = new System.Drawing.Size(75, 20);
            this.CBPrix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPrix.Location = new System.Drawing.Point(420, 5);
            this.CBPrix.Size = new System.Drawing.Size(230, 21);
            System.Windows.Forms.Label lblFilter = new System.Windows.Forms.Label();
            lblFilter.Text = "Filtre :";
            lblFilter.Location = new System.Drawing.Point(665, 9);
            lblFilter.Size = new System.Drawing.Size(45, 20);
            this.TXTBFilter.Location = new System.Drawing.Point(710, 5);
            this.TXTBFilter.Size = new System.Drawing.Size(150, 20);
            this.TXTBFilter.TextChanged += new System.EventHandler(this.TXTBFilter_TextChanged);
            this.BTResetFilter.Text = "X";
            this.BTResetFilter.Location = new System.Drawing.Point(862, 4);
            this.BTResetFilter.Size = new System.Drawing.Size(25, 23);
            this.BTResetFilter.Click += new System.EventHandler(this.BTResetFilter_Click);
            System.Windows.Forms.Label lblDays = new System.Windows.Forms.Label();
            lblDays.Text = "Comptages du :";
            lblDays.Location = new System.Drawing.Point(900, 9);
            lblDays.Size = new System.Drawing.Size(90, 20);
            this.CBDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBDays.Location = new System.Drawing.Point(990, 5);
            this.CBDays.Size = new System.Drawing.Size(110, 21);
            this.BTLoadDay.Text = "Charger";
            this.BTLoadDay.Location = new System.Drawing.Point(1105, 4);
            this.BTLoadDay.Size = new System.Drawing.Size(70, 23);
            this.BTLoadDay.Click += new System.EventHandler(this.BTLoadDay_Click);
            this.PNLTop.Controls.AddRange(new System.Windows.Forms.Control[] { lblPOS, this.CBChoicePOS, lblPrix, this.CBPrix, lblFilter, this.TXTBFilter, this.BTResetFilter, lblDays, this.CBDays, this.BTLoadDay });
            // 
            // PNLTitles
            // 
            this.PNLTitles.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLTitles.Height = 24;
            // 
            // SCListing
            // 
            this.SCListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCListing.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCListing.IsSplitterFixed = true;
            this.SCListing.Panel1.AutoScroll = true;
            this.SCListing.Panel2.AutoScroll = true;
            this.SCListing.Panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SCListing_Panel1_Scroll);
            this.SCListing.Panel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SCListing_Panel2_Scroll);
            // 
            // SSStatus
            // 
            this.SSStatus.Items.Add(this.TSSLStatus);
            this.TSSLStatus.Text = "-";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 700);
            this.Controls.Add(this.SCListing);
            this.Controls.Add(this.PNLTitles);
            this.Controls.Add(this.PNLTop);
            this.Controls.Add(this.SSStatus);
            this.Controls.Add(this.MSMain);
            this.MainMenuStrip = this.MSMain;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "StockCommander";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.MenuStrip MSMain;
        internal System.Windows.Forms.ToolStripMenuItem TSMISave;
        internal System.Windows.Forms.ToolStripMenuItem TSMIOrders;
        internal System.Windows.Forms.ToolStripMenuItem TSMIArchive;
        internal System.Windows.Forms.ToolStripMenuItem TSMIReset;
        internal System.Windows.Forms.ToolStripMenuItem TSMIArticles;
        internal System.Windows.Forms.ToolStripMenuItem TSMIDelete;
        internal System.Windows.Forms.ToolStripMenuItem TSMIBarCode;
        internal System.Windows.Forms.ToolStripMenuItem TSMICopyArticle;
        internal System.Windows.Forms.ToolStripMenuItem TSMICopyAllArticles;
        internal System.Windows.Forms.ToolStripMenuItem TSMICopyAllPrices;
        internal System.Windows.Forms.ToolStripMenuItem TSMICopyPrice;
        internal System.Windows.Forms.ToolStripMenuItem TSMICopyPriceAll;
        internal System.Windows.Forms.ToolStripMenuItem TSMIConfig;
        internal System.Windows.Forms.Panel PNLTop;
        internal System.Windows.Forms.ComboBox CBChoicePOS;
        internal System.Windows.Forms.ComboBox CBPrix;
        internal System.Windows.Forms.TextBox TXTBFilter;
        internal System.Windows.Forms.Button BTResetFilter;
        internal System.Windows.Forms.ComboBox CBDays;
        internal System.Windows.Forms.Button BTLoadDay;
        internal System.Windows.Forms.Panel PNLTitles;
        internal System.Windows.Forms.SplitContainer SCListing;
        internal System.Windows.Forms.StatusStrip SSStatus;
        internal System.Windows.Forms.ToolStripStatusLabel TSSLStatus;
    }
}
