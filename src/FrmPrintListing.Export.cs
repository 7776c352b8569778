using System;
using System.IO;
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
            int nbrCols = XlsExport.FnFillSheet(xlWorkSheet, tmpStr, new[] { '|' }, out NbrLinesInXLS);
            for (int col = 1; col <= nbrCols; col++)
            {
                AutoFitColumn(xlWorkSheet, col);
            }
            string pdfFile = Path.Combine(Application.StartupPath, "data\\pdf\\", fileName + ".pdf");
            XlsExport.FnSaveAndClose(xlApp, xlWorkBook, xlWorkSheet, XlsOutputFile, toPDF ? pdfFile : null, directPrint, releaseObject);
        }
    }
}
