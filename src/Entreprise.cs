/*
 * Holds one point of sale's company record as public fields, which EntrepriseManager fills from
 * the POS table and writes back to it. Delivery days are stored as codes 0 to 6 for Monday to
 * Sunday, and 7 means none; both named constructors set all seven entries to 7. The helpers format
 * the usual name to a fixed width and show the split flag as OUI or NON.
 */
using System;
using System.Linq;
using System.Drawing;
namespace StockCommander
{
    public class Entreprise
    {
        public string officialName = "";
        public string usualName = "";
        public string street = "";
        public string streetNumber = "";
        public string postCode = "";
        public string city = "";
        public string phone = "";
        public string fax = "";
        public string ONSSNumber = "";
        public string emailPOS = "";
        public string emailCommande = "";
        public string RefCommande = "";
        public string zone = "";
        public string TVA = "";
        public string adresseComplete = "";
        public string StockCmdCodeClient = "";

        //color 
        public Color myColorMain;
        public Color myColorAlt;
        //livraisons

        public int[] dayLivraison = new int[7];
        public int isPOS_StockCmd_Combined;
        public string DBID;
        public bool StockCmdIsCmdSplit;

        /// <summary>
        /// The parameterless constructor leaves every dayLivraison entry at 0, which
        /// getDayLivraison reads as Lundi rather than as undefined.
        /// </summary>
        public Entreprise()
        {
        }

        public Entreprise(string officialName)
        {
            this.officialName = officialName;
            for (int i = 0; i < 7; i++)
            {
                dayLivraison[i] = 7;
            }
        }

        public Entreprise(string officialName, string usualName)
        {
            this.officialName = officialName;
            this.usualName = usualName;
            for (int i = 0; i < 7; i++)
            {
                dayLivraison[i] = 7;
            }
        }

        //retourne le nom de l'utilisation raccourci
        public string GetShortUsualName(int s)
        {
            // Always returns exactly s characters: Bruxelles with s = 4 gives Brux, and Gare with
            // s = 6 gives Gare followed by two spaces.
            if (usualName.Length > s)
            {
                return usualName.Substring(0, s);
            }
            return usualName.PadRight(s);
        }

        /// <summary>
        /// Same fixed width as GetShortUsualName but pads with underscores, so Gare with s = 6
        /// gives Gare__.
        /// </summary>
        public string GetShortUsualNameWith_(int s)
        {
            if (usualName.Length > s)
            {
                return usualName.Substring(0, s);
            }
            return usualName.PadRight(s, '_');
        }

        public string GetStockCmdIsCmdSplit()
        {
            if (StockCmdIsCmdSplit)
                return "OUI";
            else
                return "NON";
        }

        public void SetStockCmdIsCmdSplit(string s)
        {
            // Any value containing oui in any case sets the flag, so Oui and OUI both do; anything
            // else clears it, and a null argument throws on ToLower.
            if (s.ToLower().Contains("oui"))
            {
                StockCmdIsCmdSplit = true;
                return;
            }
            StockCmdIsCmdSplit = false;
        }

        public string getDayLivraison(int i)
        {
            if (dayLivraison[i] == 0)
                return "Lundi";
            if (dayLivraison[i] == 1)
                return "Mardi";
            if (dayLivraison[i] == 2)
                return "Mercredi";
            if (dayLivraison[i] == 3)
                return "Jeudi";
            if (dayLivraison[i] == 4)
                return "Vendredi";
            if (dayLivraison[i] == 5)
                return "Samedi";
            if (dayLivraison[i] == 6)
                return "Dimanche";
            return "";
            //7 si non défini

        }
    }
}
