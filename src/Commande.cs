/*
 * Records one order from a supplier for a point of sale: amount, date, supplier name and index,
 * and POS number. AddMontant can raise the amount after the order is created. The Print methods
 * turn the order into a history line, a short table cell or a semicolon-separated record.
 */
using System;
using System.Windows.Forms;

namespace StockCommander
{
    public class Commande
    {
        string nomFournisseur = null;
        DateTime dateCommande;
        double montantCommande = 0;
        int indiceFournisseur = 0;
        int POS = 0;
 
        public Commande(string nomFournisseur,int indiceFournisseur, double montantCommande, DateTime dateCommande,int POS)
        {
            this.nomFournisseur = nomFournisseur;
            this.dateCommande = dateCommande;
            this.montantCommande = montantCommande;
            this.indiceFournisseur = indiceFournisseur;
            this.POS = POS;
        }

        public int GetFournisseurIndice()
        {
            return indiceFournisseur;
        }

        public void AddMontant(double m)
        {
            montantCommande += m;
        }

        internal DateTime GetDate()
        {
            return dateCommande;
        }

        internal int GetCurrentPlace()
        {
            return POS;
        }

        internal string PrintToHistory()
        {
            return dateCommande.ToString("yyyy-MM-dd") + " : " + nomFournisseur.PadRight(25) + " : " + montantCommande + "€";
        }

        internal string PrintToHistoryInTable()
        {
            return "[" + dateCommande.ToString("dd-MM-yyyy") + " : " + (montantCommande + "€").PadRight(7) + "]";
        }


        /// <summary>
        /// For POS 2 and supplier 5 named Lait with 12.5, this gives
        /// 2;&lt;yyyy-MM-dd&gt;;5;Lait;12.5; with a trailing separator. The amount uses the current
        /// culture, so French settings write 12,5.
        /// </summary>
        internal string PrintToFile()
        {
            return POS +";"+ dateCommande.ToString("yyyy-MM-dd") + ";" + indiceFournisseur + ";" + nomFournisseur + ";" + montantCommande + ";";
        }
    }
}
