// Stand-in for Microsoft Excel and its interop assembly (Microsoft.Office.Interop.Excel): Excel is
// a host program that these machines do not have. Only the members that StockCommander calls are
// here. The sheet keeps its cells; SaveAs writes them as tab-separated text, ExportAsFixedFormat
// writes a plain one-font PDF of the rows, PrintOut and Visible only report on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }

    public enum XlFixedFormatType { xlTypePDF = 0 }

    /// <summary>
    /// Unlike Excel's Application, this is a plain .NET object, so Marshal.IsComObject gives false
    /// and FnSaveAndClose hands nothing to release.
    /// </summary>
    public class Application
    {
        private bool visible;
        public Workbooks Workbooks { get; } = new Workbooks();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value) Console.WriteLine("Excel (stand-in): classeur affiché");
            }
        }

        /// <summary>
        /// Does nothing, while Excel's Quit shuts Excel down.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add() { return new Workbook(); }
    }

    public class Workbook
    {
        public Worksheet ActiveSheet { get; } = new Worksheet();

        public void SaveAs(string fileName)
        {
            File.WriteAllText(fileName, string.Join("\r\n", ActiveSheet.Rows().Select(r => string.Join("\t", r))), Encoding.UTF8);
        }

        public void ExportAsFixedFormat(XlFixedFormatType type, string fileName)
        {
            Pdf.Write(fileName, ActiveSheet.Rows().Select(r => string.Join("  ", r).TrimEnd()).ToList());
        }

        /// <summary>
        /// Ignores saveChanges and does nothing, while Excel's Close closes the workbook.
        /// </summary>
        public void Close(bool saveChanges) { }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();
        public Range Cells { get; }
        public RangeFinder Range { get; }

        public Worksheet()
        {
            Cells = new Range(this, 1, 1, int.MaxValue, int.MaxValue);
            Range = new RangeFinder();
        }

        /// <summary>The used rows, each with its cells up to the last used column, as text.</summary>
        internal List<string[]> Rows()
        {
            List<string[]> rows = new List<string[]>();
            if (cells.Count == 0) return rows;
            int lastRow = cells.Keys.Max(k => k.Item1);
            int lastCol = cells.Keys.Max(k => k.Item2);
            for (int r = 1; r <= lastRow; r++)
            {
                string[] row = new string[lastCol];
                for (int c = 1; c <= lastCol; c++)
                {
                    object v;
                    row[c - 1] = cells.TryGetValue(Tuple.Create(r, c), out v) && v != null ? v.ToString() : "";
                }
                rows.Add(row);
            }
            return rows;
        }

        public void PrintOut()
        {
            Console.WriteLine("Excel (stand-in): impression de " + Rows().Count + " lignes");
        }
    }

    public class RangeFinder
    {
        public Range this[object cell1, object cell2]
        {
            get
            {
                // Both arguments are cast to Range, so an address string such as "A1", which Excel
                // accepts here, throws InvalidCastException.
                Range a = (Range)cell1, b = (Range)cell2;
                return new Range(a.sheet, Math.Min(a.row1, b.row1), Math.Min(a.col1, b.col1), Math.Max(a.row2, b.row2), Math.Max(a.col2, b.col2));
            }
        }
    }

    public class Range
    {
        internal readonly Worksheet sheet;
        internal readonly int row1, col1, row2, col2;
        /// <summary>
        /// Font and Borders settings are kept on each new Range object but never reach SaveAs, the
        /// PDF or PrintOut, unlike Excel's cell formatting.
        /// </summary>
        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        public Range this[int row, int col]
        {
            get { return new Range(sheet, row, col, row, col); }
        }

        public object Value
        {
            // Gives only the top-left cell's value, even for a range of several cells, where Excel
            // returns a two-dimensional array.
            get
            {
                object v;
                return sheet.cells.TryGetValue(Tuple.Create(row1, col1), out v) ? v : null;
            }
            set
            {
                for (int r = row1; r <= row2; r++)
                    for (int c = col1; c <= col2; c++)
                        sheet.cells[Tuple.Create(r, c)] = value;
            }
        }

        public string Text
        {
            // Gives the value's ToString, while Excel gives the cell's displayed, formatted text.
            get { return Value == null ? "" : Value.ToString(); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, col1, int.MaxValue, col2); }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, row1, 1, row2, int.MaxValue); }
        }

        /// <summary>
        /// Does nothing, while Excel resizes the columns or rows to fit their contents.
        /// </summary>
        public void AutoFit() { }
    }

    public class Font
    {
        public double Size { get; set; }
        public bool Bold { get; set; }
    }

    public class Borders
    {
        public XlLineStyle LineStyle { get; set; }
    }

    /// <summary>
    /// Writes the lines as a PDF in Courier 9 pt, A4, 70 lines a page.
    /// </summary>
    internal static class Pdf
    {
        internal static void Write(string fileName, List<string> lines)
        {
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += 70)
                pages.Add(lines.Skip(i).Take(70).ToList());
            List<byte[]> objects = new List<byte[]>();
            int pagesObj = 2, fontObj = 3;
            string kids = string.Join(" ", pages.Select((p, n) => (4 + 2 * n) + " 0 R"));
            objects.Add(Latin("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(Latin("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
            for (int n = 0; n < pages.Count; n++)
            {
                StringBuilder text = new StringBuilder("BT /F1 9 Tf 11 TL 30 810 Td\n");
                foreach (string line in pages[n])
                    text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                text.Append("ET");
                byte[] content = Latin(text.ToString());
                objects.Add(Latin("<< /Type /Page /Parent " + pagesObj + " 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 " + fontObj + " 0 R >> >> /Contents " + (5 + 2 * n) + " 0 R >>"));
                objects.Add(Latin("<< /Length " + content.Length + " >>\nstream\n").Concat(content).Concat(Latin("\nendstream")).ToArray());
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                List<long> offsets = new List<long>();
                Put(fs, Latin("%PDF-1.4\n"));
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    Put(fs, Latin((i + 1) + " 0 obj\n"));
                    Put(fs, objects[i]);
                    Put(fs, Latin("\nendobj\n"));
                }
                long xref = fs.Position;
                StringBuilder tail = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) tail.Append(o.ToString("0000000000") + " 00000 n \n");
                tail.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Put(fs, Latin(tail.ToString()));
            }
        }

        private static void Put(Stream s, byte[] b) { s.Write(b, 0, b.Length); }

        /// <summary>WinAnsi bytes: Latin-1 as is, the euro sign as 0x80, anything else as '?'.</summary>
        private static byte[] Latin(string s)
        {
            return s.Select(ch => ch == '€' ? (byte)0x80 : ch <= 0xFF ? (byte)ch : (byte)'?').ToArray();
        }
    }
}
