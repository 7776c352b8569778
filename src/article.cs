/*
 * Holds one stock item's figures and writes them out as a semicolon-separated record or as SQL
 * number text. Stock and Cmd keep the current value and four earlier ones. Every current-value
 * accessor reads 999 or a negative number as zero. ArticleHistory is a separate dated record of
 * stock, order, purchase price and supplier.
 */
using System;
using System.Collections.Generic;

namespace StockCommander
{
    public class article
    {
        internal string Name;

        internal string Ref = "";

        internal string sortedRef = "";

        internal double ID;

        internal float StockMin;

        internal float CmdPromo;

        /// <summary>
        /// Index 0 is the current value and indexes 1 to 4 are the earlier values, in the order the
        /// save legend lists them; Cmd uses the same layout.
        /// </summary>
        internal float[] Stock = new float[5];

        internal float[] Cmd = new float[5];

        internal int Proportion;

        internal int Som1;

        internal int Som2;

        internal int Fournisseur;

        internal float Arrondis;

        internal int colisage = 1;

        internal int DLC;

        internal double PrixAchat;

        internal float QTEBooked;

        internal float QTEBookedDelta;

        internal string DBID;

        internal int IDMainPOS;

        internal string IDStockCmdFourniseur = "";

        internal int cntHistory = 1;

        internal string PLU = "";

        /// <summary>
        /// Both history lists start empty, and the setters replace them with the caller's list
        /// object itself.
        /// </summary>
        private List<ArticleQTEDate> list_history_cmd = new List<ArticleQTEDate>();
        private List<ArticleQTEDate> list_history_stock = new List<ArticleQTEDate>();

        internal int ordre;

        internal int active;

        internal bool isExtraFresh;

        public article(double ID, string Name, float StockMin, float S, float S1, float S2, float S3, float S4, float C, float C1, float C2, float C3, float C4)
        {
            this.ID = ID;
            this.Name = Name;
            this.StockMin = StockMin;
            Stock[0] = S;
            Stock[1] = S1;
            Stock[2] = S2;
            Stock[3] = S3;
            Stock[4] = S4;
            Cmd[0] = C;
            Cmd[1] = C1;
            Cmd[2] = C2;
            Cmd[3] = C3;
            Cmd[4] = C4;
            Proportion = 0;
            Som1 = (Som2 = 0);
            Fournisseur = 0;
            Arrondis = 0f;
            cntHistory = 1;
        }

        /// <summary>
        /// Name stays null with this constructor, so it must be set before GetShortName is called.
        /// </summary>
        public article(string DBID)
        {
            this.DBID = DBID;
            cntHistory = 1;
        }

        public void SetListHistoryStock(List<ArticleQTEDate> list)
        {
            list_history_stock = list;
        }

        public void SetListHistoryCmd(List<ArticleQTEDate> list)
        {
            list_history_cmd = list;
        }

        /// <summary>
        /// The prefix is "(P)" or three spaces, so the result is always pad+3 characters long. For
        /// example, with pad 5, "Pain" becomes "   Pain " and "Baguette" becomes "   Bague".
        /// </summary>
        public string GetShortName(int pad)
        {
            if (QTEBookedDelta > 0f)
            {
                return "(P)" + Name.PadRight(pad).Substring(0, pad);
            }
            return "   " + Name.PadRight(pad).Substring(0, pad);
        }

        public string GetShortName()
        {
            if (QTEBookedDelta > 0f)
            {
                return "(P)" + Name.PadRight(22).Substring(0, 22);
            }
            return "   " + Name.PadRight(22).Substring(0, 22);
        }

        /// <summary>
        /// Right-aligning to 10 characters makes string order follow numeric order for short
        /// numeric references, so "9" sorts before "10". References longer than 10 characters are
        /// left unchanged.
        /// </summary>
        public void SortRef()
        {
            sortedRef = Ref.PadLeft(10);
        }

        public string GetStringLegendToSaveToFile()
        {
            return "Record detail: id; name; stockmin; currentstock; stock - 1; stock - 2; stock - 3; stock - 4; currentcmd; cmd - 1; cmd - 2; cmd - 3; cmd - 4; proportion; som1; som2; fournisseur; arrondis; Reference; DLC; CmdPromo; PrixAchat; colisage";
        }

        /// <summary>
        /// The first 23 fields follow the legend's order, and three booking fields come after them.
        /// Numbers are formatted with the current culture.
        /// </summary>
        public string GetStringToSaveToFile()
        {
            return ID + ";" + Name + ";" + StockMin + ";" + Stock[0] + ";" + Stock[1] + ";" + Stock[2] + ";" + Stock[3] + ";" + Stock[4] + ";" + Cmd[0] + ";" + Cmd[1] + ";" + Cmd[2] + ";" + Cmd[3] + ";" + Cmd[4] + ";" + Proportion + ";" + Som1 + ";" + Som2 + ";" + Fournisseur + ";" + Arrondis + ";" + Ref + ";" + DLC + ";" + CmdPromo + ";" + PrixAchat + ";" + colisage + ";" + QTEBooked + ";" + QTEBookedDelta + ";" + IDStockCmdFourniseur;
        }

        /// <summary>
        /// A zero is stored as 1, so colisage never becomes zero through this setter; negative
        /// values are kept as given.
        /// </summary>
        public void SetColisage(int coli)
        {
            if (coli == 0)
            {
                coli = 1;
            }
            colisage = coli;
        }

        public void SetCurrentOrder(float f)
        {
            Cmd[0] = f;
        }

        public void SetCurrentStock(float f)
        {
            Stock[0] = f;
        }

        /// <summary>
        /// For example, 999 and -2 both return 0, while 3.5 returns 3.5.
        /// </summary>
        public float GetCurrentStock()
        {
            if (Stock[0] != 999f && !(Stock[0] < 0f))
            {
                return Stock[0];
            }
            return 0f;
        }

        public float GetCurrentOrder()
        {
            if (Cmd[0] != 999f && !(Cmd[0] < 0f))
            {
                return Cmd[0];
            }
            return 0f;
        }

        public string GetisExtraFreshForGUI()
        {
            if (isExtraFresh)
            {
                return "OUI";
            }
            return "NON";
        }

        public int GetisExtraFreshForDB()
        {
            if (isExtraFresh)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Culture formatting can give a decimal comma, which is turned into a dot for SQL, so
        /// "2,5" becomes "2.5". The 999 and negative cases give "0".
        /// </summary>
        public string GetCurrentStockForDBSQL()
        {
            if (Stock[0] != 999f && !(Stock[0] < 0f))
            {
                return Stock[0].ToString().Replace(",", ".");
            }
            return "0";
        }

        public string GetCurrentOrderForDBSQL()
        {
            if (Cmd[0] != 999f && !(Cmd[0] < 0f))
            {
                return Cmd[0].ToString().Replace(",", ".");
            }
            return "0";
        }

        /// <summary>
        /// CmdPromo follows the same 999 and negative-to-"0" rule and the same comma-to-dot
        /// conversion as the current stock and order.
        /// </summary>
        internal string GetCurrentCmdPromoForDBSQL()
        {
            if (CmdPromo != 999f && !(CmdPromo < 0f))
            {
                return CmdPromo.ToString().Replace(",", ".");
            }
            return "0";
        }
    }

    public class ArticleHistory
    {
        public DateTime date;

        public float stock;

        public float cmd;

        public double prixAchat;

        private string fournisseurLongID = "";

        public ArticleHistory(DateTime date, float stock, float cmd, double prixAchat, string fournisseurLongID)
        {
            this.date = date;
            this.cmd = cmd;
            this.stock = stock;
            this.prixAchat = prixAchat;
            this.fournisseurLongID = fournisseurLongID;
        }
    }
}
