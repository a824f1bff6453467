// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Workbook and its Sheets collection (1-based, as in Excel).
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        Sheets Worksheets { get; }
        string FullName { get; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public interface Workbook : _Workbook
    {
    }

    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
        object Add(object Before, object After, object Count, object Type);
    }

    internal sealed class ExcelWorkbook : Workbook, Sheets
    {
        private readonly Dictionary<string, ICellStyle> _styles = new Dictionary<string, ICellStyle>();

        internal ExcelWorkbook(IWorkbook book, string fullName)
        {
            Book = book;
            FullName = fullName;
        }

        internal IWorkbook Book { get; private set; }

        public Sheets Worksheets
        {
            get { return this; }
        }

        // The opened file's path (a new workbook has none).
        public string FullName { get; private set; }

        // Always as an Excel 97-2003 workbook (xlExcel8, the only format used).
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local)
        {
            using (FileStream stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
                Book.Write(stream);
        }

        // The program always closes without saving, and the workbook holds no file open.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }

        #region Sheets

        public int Count
        {
            get { return Book.NumberOfSheets; }
        }

        // Index: 1-based position.
        public object this[object Index]
        {
            get { return new ExcelWorksheet(this, Book.GetSheetAt(Convert.ToInt32(Index) - 1)); }
        }

        // A new worksheet ("SheetN") right after After, the only placement the program uses.
        public object Add(object Before, object After, object Count, object Type)
        {
            ISheet sheet = Book.CreateSheet("Sheet" + (Book.NumberOfSheets + 1));
            Book.SetSheetOrder(sheet.SheetName, Book.GetSheetIndex(((ExcelWorksheet)After).Sheet) + 1);
            return new ExcelWorksheet(this, sheet);
        }

        #endregion

        // A cell style like baseStyle with the number format given; made once per pair (an .xls
        // holds at most 4000 styles).
        internal ICellStyle StyleWithFormat(ICellStyle baseStyle, string format)
        {
            string key = baseStyle.Index + "\n" + format;
            ICellStyle style;
            if (!_styles.TryGetValue(key, out style))
            {
                style = Book.CreateCellStyle();
                style.CloneStyleFrom(baseStyle);
                style.DataFormat = Book.CreateDataFormat().GetFormat(format);
                _styles.Add(key, style);
            }
            return style;
        }
    }
}
