using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace StockCommander
{
    /// <summary>
    /// The parts of the order and listing exports that do not depend on the window: filling the
    /// sheet from the text, then saving, exporting, printing or showing it.
    /// </summary>
    internal static class XlsExport
    {
        /// <summary>
        /// Writes one text line a row, the cells split on the separators. Returns the number of
        /// columns used; nbrLines gets the number of rows.
        /// </summary>
        internal static int FnFillSheet(Excel.Worksheet ws, string text, char[] separators, out int nbrLines)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            int nbrCols = 1;
            for (int l = 0; l < lines.Length; l++)
            {
                string[] cells = lines[l].Split(separators);
                nbrCols = Math.Max(nbrCols, cells.Length);
                for (int c = 0; c < cells.Length; c++)
                {
                    ws.Cells[l + 1, c + 1].Value = cells[c].Trim();
                }
            }
            nbrLines = lines.Length;
            return nbrCols;
        }

        /// <summary>
        /// Saves the workbook, exports the PDF when pdfFile is not null, prints when directPrint,
        /// shows Excel when it neither prints nor exports and closes it otherwise. Only Excel's COM
        /// objects are then handed to release.
        /// </summary>
        internal static void FnSaveAndClose(Excel.Application xlApp, Excel.Workbook xlWorkBook, Excel.Worksheet xlWorkSheet, string xlsFile, string pdfFile, bool directPrint, Action<object> release)
        {
            xlWorkBook.SaveAs(xlsFile);
            if (pdfFile != null)
            {
                xlWorkBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, pdfFile);
            }
            if (directPrint)
            {
                xlWorkSheet.PrintOut();
            }
            if (!directPrint && pdfFile == null)
            {
                xlApp.Visible = true;
            }
            else
            {
                xlWorkBook.Close(false);
                xlApp.Quit();
            }
            if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp))
            {
                release(xlWorkSheet);
                release(xlWorkBook);
                release(xlApp);
            }
        }
    }
}
