/*
 * Creates the data folder tree the program writes into. CreateDirectory leaves existing folders
 * untouched, so NewDirOk can be called repeatedly.
 */
using System.IO;
namespace StockCommander
{
    public class checkdir
    {
        public checkdir() { 
        
        }

        public void NewDirOk()
        {
            Directory.CreateDirectory("data");
            Directory.CreateDirectory(@"data\cfg");
            Directory.CreateDirectory(@"data\xls");
            Directory.CreateDirectory(@"data\csv");
            Directory.CreateDirectory(@"data\pdf");
            Directory.CreateDirectory(@"data\save");
        }

    }
}
