namespace StockCommander
{
    partial class FrmPrintListing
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
            this.BTCancel = new System.Windows.Forms.Button();
            this.BTNote = new System.Windows.Forms.Button();
            this.BTPrint = new System.Windows.Forms.Button();
            this.TXTBtoPrint = new System.Windows.Forms.TextBox();
            this.CKBDefautPrinter = new System.Windows.Forms.CheckBox();
            this.FLPFourn = new System.Windows.Forms.FlowLayoutPanel();
            this.CKB1Page = new System.Windows.Forms.CheckBox();
            this.CKSortFourn = new System.Windows.Forms.CheckBox();
            this.BTExcelPrint = new System.Windows.Forms.Button();
            this.BTExcel = new System.Windows.Forms.Button();
            this.BTPDF = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BTCancel
            // 
            this.BTCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTCancel.Location = new System.Drawing.Point(921, 7);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(88, 25);
            this.BTCancel.TabIndex = 7;
            this.BTCancel.Text = "Fermer";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // BTNote
            // 
            this.BTNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNote.Location = new System.Drawing.Point(827, 7);
            this.BTNote.Name = "BTNote";
            this.BTNote.Size = new System.Drawing.Size(88, 25);
            this.BTNote.TabIndex = 6;
            this.BTNote.Text = "Annoter";
            this.BTNote.UseVisualStyleBackColor = true;
            this.BTNote.Visible = false;
            this.BTNote.Click += new System.EventHandler(this.BTNote_Click);
            // 
            // BTPrint
            // 
            this.BTPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTPrint.Location = new System.Drawing.Point(12, 3);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(88, 25);
            this.BTPrint.TabIndex = 5;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.UseVisualStyleBackColor = true;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // TXTBtoPrint
            // 
            this.TXTBtoPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TXTBtoPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TXTBtoPrint.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTBtoPrint.Location = new System.Drawing.Point(0, 144);
            this.TXTBtoPrint.Multiline = true;
            this.TXTBtoPrint.Name = "TXTBtoPrint";
            this.TXTBtoPrint.ReadOnly = true;
            this.TXTBtoPrint.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TXTBtoPrint.Size = new System.Drawing.Size(1021, 692);
            this.TXTBtoPrint.TabIndex = 4;
            // 
            // CKBDefautPrinter
            // 
            this.CKBDefautPrinter.AutoSize = true;
            this.CKBDefautPrinter.Location = new System.Drawing.Point(106, 12);
            this.CKBDefautPrinter.Name = "CKBDefautPrinter";
            this.CKBDefautPrinter.Size = new System.Drawing.Size(165, 17);
            this.CKBDefautPrinter.TabIndex = 9;
            this.CKBDefautPrinter.Text = "Utiliser l'imprimante par défaut";
            this.CKBDefautPrinter.UseVisualStyleBackColor = true;
            // 
            // FLPFourn
            // 
            this.FLPFourn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FLPFourn.AutoScroll = true;
            this.FLPFourn.Location = new System.Drawing.Point(12, 63);
            this.FLPFourn.Name = "FLPFourn";
            this.FLPFourn.Size = new System.Drawing.Size(997, 66);
            this.FLPFourn.TabIndex = 8;
            // 
            // CKB1Page
            // 
            this.CKB1Page.AutoSize = true;
            this.CKB1Page.Checked = true;
            this.CKB1Page.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKB1Page.Location = new System.Drawing.Point(277, 12);
            this.CKB1Page.Name = "CKB1Page";
            this.CKB1Page.Size = new System.Drawing.Size(130, 17);
            this.CKB1Page.TabIndex = 10;
            this.CKB1Page.Text = "Imprimer sur une page";
            this.CKB1Page.UseVisualStyleBackColor = true;
            // 
            // CKSortFourn
            // 
            this.CKSortFourn.AutoSize = true;
            this.CKSortFourn.Location = new System.Drawing.Point(413, 12);
            this.CKSortFourn.Name = "CKSortFourn";
            this.CKSortFourn.Size = new System.Drawing.Size(119, 17);
            this.CKSortFourn.TabIndex = 11;
            this.CKSortFourn.Text = "Trier par fournisseur";
            this.CKSortFourn.UseVisualStyleBackColor = true;
            // 
            // BTExcelPrint
            // 
            this.BTExcelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcelPrint.Location = new System.Drawing.Point(122, 34);
            this.BTExcelPrint.Name = "BTExcelPrint";
            this.BTExcelPrint.Size = new System.Drawing.Size(104, 23);
            this.BTExcelPrint.TabIndex = 21;
            this.BTExcelPrint.Text = "Excel > Imprimer";
            this.BTExcelPrint.UseVisualStyleBackColor = true;
            this.BTExcelPrint.Click += new System.EventHandler(this.BTExcelPrint_Click);
            // 
            // BTExcel
            // 
            this.BTExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTExcel.Location = new System.Drawing.Point(12, 34);
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(104, 23);
            this.BTExcel.TabIndex = 20;
            this.BTExcel.Text = "Excel";
            this.BTExcel.UseVisualStyleBackColor = true;
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // BTPDF
            // 
            this.BTPDF.Location = new System.Drawing.Point(241, 34);
            this.BTPDF.Name = "BTPDF";
            this.BTPDF.Size = new System.Drawing.Size(96, 23);
            this.BTPDF.TabIndex = 22;
            this.BTPDF.Text = "PDF";
            this.BTPDF.UseVisualStyleBackColor = true;
            this.BTPDF.Click += new System.EventHandler(this.BTPDF_Click);
            // 
            // FrmPrintListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 836);
            this.ControlBox = false;
            this.Controls.Add(this.BTPDF);
            this.Controls.Add(this.BTExcelPrint);
            this.Controls.Add(this.BTExcel);
            this.Controls.Add(this.CKSortFourn);
            this.Controls.Add(this.CKB1Page);
            this.Controls.Add(this.CKBDefautPrinter);
            this.Controls.Add(this.FLPFourn);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTNote);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.TXTBtoPrint);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(714, 838);
            this.Name = "FrmPrintListing";
            this.ShowInTaskbar = false;
            this.Text = "Listing";
            this.Load += new System.EventHandler(this.FrmPrintListing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BTCancel;
        private System.Windows.Forms.Button BTNote;
        private System.Windows.Forms.Button BTPrint;
        private System.Windows.Forms.TextBox TXTBtoPrint;
        private System.Windows.Forms.CheckBox CKBDefautPrinter;
        private System.Windows.Forms.FlowLayoutPanel FLPFourn;
        private System.Windows.Forms.CheckBox CKB1Page;
        private System.Windows.Forms.CheckBox CKSortFourn;
        private System.Windows.Forms.Button BTExcelPrint;
        private System.Windows.Forms.Button BTExcel;
        private System.Windows.Forms.Button BTPDF;
    }
}
