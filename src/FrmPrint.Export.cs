using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace StockCommander
{
    public partial class FrmPrint
    {
        /// <summary>
        /// Writes one supplier's order to a sheet, one text line a row, the cells split on '|' and
        /// ':' (ref, name, quantity, ref, name, quantity). The sheet is saved in data\xls, exported
        /// to data\pdf when toPDF, printed when directPrint and shown otherwise. When SendPerMail,
        /// the PDF and the CSV files go to the supplier with the office in copy, and the mail's
        /// result is returned; otherwise "".
        /// </summary>
        private string FnGenerateXLSAndSendMail(string tmpStr, int f, Boolean SendPerMail, Boolean toPDF, List<String> filesWithCSVPath)
        {
            string fileName = "Commande_" + refCmdGeneric + DateTime.Now.ToString("_yyyyMMddHHmmssfff_") + f;
            string pdfOutputFile = Path.Combine(Application.StartupPath, "data\\pdf\\", fileName + ".pdf");
            XlsOutputFile = Path.Combine(Application.StartupPath, "data\\xls\\", fileName + ".xls");

            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
            int nbrLines;
            XlsExport.FnFillSheet(xlWorkSheet, tmpStr, new[] { '|', ':' }, out nbrLines);
            for (int col = 1; col <= 6; col++)
            {
                AutoFitColumn(xlWorkSheet, col);
            }
            XlsExport.FnSaveAndClose(xlApp, xlWorkBook, xlWorkSheet, XlsOutputFile, toPDF ? pdfOutputFile : null, directPrint, releaseObject);

            if (!SendPerMail)
            {
                return "";
            }
            return "\r\n" + emailMgr.SendEmail(frmParent.fourn[f].emailAddress, POSName + ":Commande: " + DateTime.Today.ToString("dd-MM-yyyy"), tmpStr, currentPlace, emailBureau, pdfOutputFile, "", filesWithCSVPath, MyEmail);
        }
    }
}
