/*
 * Copies the user data files, config.dat and listCommandes.dat into data\save under names stamped
 * with the current date and minute. The copy overwrites any copy made in the same minute.
 * DateTime.Now is read once at the start, so every copy made in one run shares the same stamp.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace StockCommander
{
    public static class AutoSave
    {
        /// <summary>
        /// sauvegarde les data utilisatrices dans le dossier save
        /// </summary>
        static public void SaveData()
        {
            DateTime n = DateTime.Now;
            FileInfo f;
            //save last backup 
            foreach (string file in generalSettings.GetlistFilename())
            {
                if (file != "")
                {
                    f = new System.IO.FileInfo(file);
                    if (f.Exists)
                    {
                        // Keeps the second backslash-separated segment, so data\stock.dat is saved
                        // as the stamp followed directly by stock.dat, with no dot between them.
                        string toSaveFile = file.Split('\\')[1];
                        f.CopyTo(@"data\save\" + n.ToString("yyyyMMdd") + "." + n.ToString("HHmm") + toSaveFile, true);
                    }
                }
            }

            //sauvegarde config.dat
            f = new FileInfo(@"data\cfg\config.dat");
            if (f.Exists)
            {
                f.CopyTo(@"data\save\" + n.ToString("yyyyMMdd") + "." + n.ToString("HHmm") + ".config.dat", true);
            }
            f = new FileInfo(@"data\listCommandes.dat");
            if (f.Exists)
            {
                f.CopyTo(@"data\save\" + n.ToString("yyyyMMdd") + "." + n.ToString("HHmm") + ".listCommandes.dat", true);
            }
        }
    }
}
