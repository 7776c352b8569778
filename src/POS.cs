/*
 * Holds a point of sale's identity and its article list, and writes those articles to a
 * semicolon-separated text data file. A write failure is shown in a message box instead of being
 * thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace StockCommander
{
    public class POS
    {
        private int ID;
        private string shortName;
        private string longName;
        private string dataFile;
        private int nbArticles;
        List<article> listArticles = new List<article>();

        public POS(int ID, string shortName, string longName)
        {

            this.ID = ID;
            this.shortName = shortName;
            this.longName = longName;
            this.nbArticles = 0;
        }

        public void WriteData()
        {
            try
            {
                FileInfo fi1 = new FileInfo(dataFile);
               
                    // The second argument (append) is false, so every call replaces the whole file
                    // rather than adding to it.
                    using (StreamWriter sw1 = new StreamWriter(dataFile, false, Encoding.Default))
                    {

                    // The first line has the form NBRART;n, where n is the list's Count.
                    sw1.WriteLine("NBRART;" + listArticles.Count);

                    foreach (article myArticle in listArticles)
                    {
                        // Articles whose ID is 0 produce no record line.
                        if (myArticle.ID != 0)
                        {
                            // Each record has 22 fields in the order given by the legend line
                            // below. Stock and Cmd need at least five entries each, or the
                            // indexing throws and lands in the catch. Numbers go through ToString
                            // under the current culture, so the decimal separator follows the
                            // machine's locale.
                            sw1.WriteLine(myArticle.ID.ToString() + ";" + myArticle.Name + ";" + myArticle.StockMin.ToString() + ";" + myArticle.Stock[0].ToString() + ";" + myArticle.Stock[1].ToString() + ";" + myArticle.Stock[2].ToString() + ";" + myArticle.Stock[3].ToString() + ";" + myArticle.Stock[4].ToString() + ";" + myArticle.Cmd[0].ToString() + ";" + myArticle.Cmd[1].ToString() + ";" + myArticle.Cmd[2].ToString() + ";" + myArticle.Cmd[3].ToString() + ";" + myArticle.Cmd[4].ToString() + ";" + myArticle.Proportion.ToString() + ";" + myArticle.Som1.ToString() + ";" + myArticle.Som2.ToString() + ";" + myArticle.Fournisseur.ToString() + ";" + myArticle.Arrondis.ToString() + ";" + myArticle.Ref + ";" + myArticle.DLC + ";" + myArticle.CmdPromo + ";" + myArticle.PrixAchat);
                        }
                    }

                    // The legend is written after the records, so it is always the last line of
                    // the file.
                    sw1.WriteLine("Record detail : id;name;stockmin;currentstock;stock-1;stock-2;stock-3;stock-4;currentcmd;cmd-1;cmd-2;cmd-3;cmd-4;proportion;som1;som2;fournisseur;arrondis;Reference;DLC;CmdPromo;PrixAchat");

                    sw1.Close();
                    }
            }
            catch (Exception ex)
            {
                // Any exception from opening or writing ends here. The message shows the path and
                // the full exception text, and the method then returns normally.
                MessageBox.Show("Erreur pendant l'écriture du fichier data " + "\r\n " + dataFile + "\r\n" + ex.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
