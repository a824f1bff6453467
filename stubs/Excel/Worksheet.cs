// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Worksheet: name, activation, ranges by A1 address, Cells and UsedRange.
using System;
using System.Globalization;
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

        // Cell1 and Cell2: the top-left and bottom-right cells, as "A1" and "F1".
        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Parse((string)Cell1, out r1, out c1);
            Parse((string)Cell2, out r2, out c2);
            return new ExcelRange(this, r1, c1, r2, c2);
        }

        // The grid of an Excel 97-2003 sheet.
        public Range Cells
        {
            get { return new ExcelRange(this, 1, 1, 65536, 256); }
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

        // One A1 reference ("B12") to 1-based row and column.
        private static void Parse(string reference, out int row, out int col)
        {
            int i = 0;
            col = 0;
            while (char.IsLetter(reference[i]))
                col = col * 26 + (reference[i++] - 'A' + 1);
            row = int.Parse(reference.Substring(i), CultureInfo.InvariantCulture);
        }
    }
}
