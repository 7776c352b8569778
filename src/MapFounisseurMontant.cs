/*
 * Keeps a running money total for one supplier, tagged with a supplier index, and renders it as a
 * single fixed-width text line.
 */
namespace StockCommander
{
    public class MapFounisseurMontant
    {
        private double montant;
        private int indice;
        private string fournisseur = "";
        public MapFounisseurMontant(string f, int i)
        {
            fournisseur = f;
            montant = 0;
            indice = i;
        }
        public MapFounisseurMontant(string f, int i, double m)
        {
            fournisseur = f;
            indice = i;
            montant = m;
        }
        public int GetFournisseurIndice()
        {
            return indice;
        }
        /// <summary>
        /// Each call adds m to the running total, so repeated calls sum and a negative m lowers it.
        /// </summary>
        public void AddMontant(double m)
        {
            montant = montant + m;
        }
        public override string ToString()
        {
            // The name is padded to 40 columns and the amount plus euro sign to 8, so lines align
            // in a monospaced font; longer values overflow rather than being cut.
            return fournisseur.PadRight(40) + " : " + (montant.ToString()+"€").PadRight(8);
        }
    }
}
