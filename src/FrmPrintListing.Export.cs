using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace StockCommander
{
    public partial class FrmPrintListing
    {
        /// <summary>
        /// Writes the listing to a sheet, one text line a row, the cells split on '|'. The sheet is
        /// saved in data\xls, exported to data\pdf when toPDF, printed when directPrint and shown
        /// otherwise. f is the supplier index, or 99 for the whole listing.
        /// </summary>
        private void FnGenerateXLS(string tmpStr, int f, bool sendPerMail, bool toPDF)
        {
            string fileName = "Listing" + DateTime.Now.ToString("_yyyyMMddHHmmssfff_") + f;
            XlsOutputFile = Path.Combine(Application.StartupPath, "data\\xls\\", fileName + ".xls");

            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
            string[] lines = tmpStr.Replace("\r\n", "\n").Split('\n');
            NbrLinesInXLS = lines.Length;
            int nbrCols = 1;
            for (int l = 0; l < lines.Length; l++)
            {
                string[] cells = lines[l].Split('|');
                nbrCols = Math.Max(nbrCols, cells.Length);
                for (int c = 0; c < cells.Length; c++)
                {
                    xlWorkSheet.Cells[l + 1, c + 1].Value = cells[c].Trim();
                }
            }
            for (int col = 1; col <= nbrCols; col++)
            {
                AutoFitColumn(xlWorkSheet, col);
            }
            xlWorkBook.SaveAs(XlsOutputFile);
            if (toPDF)
            {
                xlWorkBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, Path.Combine(Application.StartupPath, "data\\pdf\\", fileName + ".pdf"));
            }
            if (directPrint)
            {
                xlWorkSheet.PrintOut();
            }
            if (!directPrint && !toPDF)
            {
                xlApp.Visible = true;
            }
            else
            {
                xlWorkBook.Close(false);
                xlApp.Quit();
            }
            // Only Excel's COM objects can be released.
            if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp))
            {
                releaseObject(xlWorkSheet);
                releaseObject(xlWorkBook);
                releaseObject(xlApp);
            }
        }
    }
}
