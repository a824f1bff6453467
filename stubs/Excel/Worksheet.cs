// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Worksheet: name, activation, ranges by A1 address, Cells and UsedRange.
using System;
using System.Runtime.InteropServices;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        void Activate();
        Range get_Range(object Cell1, object Cell2);
        Range Cells { get; }
        Range UsedRange { get; }
    }

    public interface Worksheet : _Worksheet
    {
    }

    internal sealed class ExcelWorksheet : Worksheet
    {
        // The grid of an Excel 97-2003 sheet.
        internal const int MaxRows = 65536;
        internal const int MaxColumns = 256;

        internal ExcelWorksheet(ExcelWorkbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        internal ExcelWorkbook Workbook { get; private set; }
        internal ISheet Sheet { get; private set; }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
        }

        // The active sheet is the only selected tab, as after a click on it.
        public void Activate()
        {
            IWorkbook book = Workbook.Book;
            int index = book.GetSheetIndex(Sheet);
            for (int i = 0; i < book.NumberOfSheets; i++)
                book.GetSheetAt(i).IsSelected = i == index;
            book.SetActiveSheet(index);
        }

        // "A1", "A1:F1" or "$B$2"; Cell2 (optional) is the opposite corner.
        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Corners(Cell1, out r1, out c1, out r2, out c2);
            if (Cell2 != null && !(Cell2 is System.Reflection.Missing))
            {
                int r3, c3, r4, c4;
                Corners(Cell2, out r3, out c3, out r4, out c4);
                r1 = Math.Min(r1, r3);
                c1 = Math.Min(c1, c3);
                r2 = Math.Max(r2, r4);
                c2 = Math.Max(c2, c4);
            }
            return new ExcelRange(this, r1, c1, r2, c2);
        }

        public Range Cells
        {
            get { return new ExcelRange(this, 1, 1, MaxRows, MaxColumns); }
        }

        // From the first to the last row and column holding a cell; A1 on an empty sheet.
        public Range UsedRange
        {
            get
            {
                int firstRow = int.MaxValue, lastRow = -1, firstCol = int.MaxValue, lastCol = -1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.FirstCellNum < 0)
                        continue;
                    firstRow = Math.Min(firstRow, r);
                    lastRow = r;
                    firstCol = Math.Min(firstCol, row.FirstCellNum);
                    lastCol = Math.Max(lastCol, row.LastCellNum - 1);
                }
                if (lastRow < 0)
                    return new ExcelRange(this, 1, 1, 1, 1);
                return new ExcelRange(this, firstRow + 1, firstCol + 1, lastRow + 1, lastCol + 1);
            }
        }

        private static void Corners(object cell, out int r1, out int c1, out int r2, out int c2)
        {
            ExcelRange range = cell as ExcelRange;
            if (range != null)
            {
                r1 = range.Row1; c1 = range.Col1; r2 = range.Row2; c2 = range.Col2;
                return;
            }
            string address = cell as string;
            if (address == null)
                throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            string[] parts = address.Split(':');
            if (parts.Length > 2 || !Parse(parts[0], out r1, out c1))
                throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            r2 = r1;
            c2 = c1;
            if (parts.Length == 2)
            {
                if (!Parse(parts[1], out r2, out c2))
                    throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
                int r = r1, c = c1;
                r1 = Math.Min(r, r2); r2 = Math.Max(r, r2);
                c1 = Math.Min(c, c2); c2 = Math.Max(c, c2);
            }
        }

        // One A1 reference ("B12", "$B$12") to 1-based row and column.
        private static bool Parse(string reference, out int row, out int col)
        {
            row = 0;
            col = 0;
            string s = reference.Replace("$", "").Trim().ToUpperInvariant();
            int i = 0;
            while (i < s.Length && s[i] >= 'A' && s[i] <= 'Z')
                col = col * 26 + (s[i++] - 'A' + 1);
            if (i == 0 || i == s.Length || !int.TryParse(s.Substring(i), out row))
                return false;
            return row >= 1 && row <= MaxRows && col >= 1 && col <= MaxColumns;
        }
    }
}
