// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Workbook and its Sheets collection (1-based, as in Excel).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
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
        private readonly ExcelWorkbooks _owner;
        private readonly Dictionary<ISheet, ExcelWorksheet> _sheets = new Dictionary<ISheet, ExcelWorksheet>();
        private readonly Dictionary<string, ICellStyle> _styles = new Dictionary<string, ICellStyle>();
        private string _fullName;
        private bool _closed;

        internal ExcelWorkbook(ExcelWorkbooks owner, IWorkbook book, string fullName)
        {
            _owner = owner;
            Book = book;
            _fullName = fullName;
        }

        internal IWorkbook Book { get; private set; }

        public Sheets Worksheets
        {
            get { return this; }
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local)
        {
            string path = Filename as string;
            if (string.IsNullOrEmpty(path))
                path = _fullName;
            Save(Path.GetFullPath(path));
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (_closed)
                return;
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string path = Filename as string;
                Save(Path.GetFullPath(string.IsNullOrEmpty(path) ? _fullName : path));
            }
            _closed = true;
            _owner.Remove(this);
        }

        private void Save(string fullPath)
        {
            using (FileStream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
                Book.Write(stream);
            _fullName = fullPath;
        }

        #region Sheets

        public int Count
        {
            get { return Book.NumberOfSheets; }
        }

        // Index: 1-based position or the sheet's name.
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                ISheet sheet = null;
                if (name != null)
                    sheet = Book.GetSheet(name);
                else if (Index is IConvertible)
                {
                    int i = Convert.ToInt32(Index);
                    if (i >= 1 && i <= Book.NumberOfSheets)
                        sheet = Book.GetSheetAt(i - 1);
                }
                if (sheet == null)
                    throw new COMException("Invalid index. (Exception from HRESULT: 0x8002000B (DISP_E_BADINDEX))", unchecked((int)0x8002000B));
                return Wrap(sheet);
            }
        }

        // A new worksheet ("SheetN") before Before, after After, or else before the active sheet;
        // it becomes the active sheet, as in Excel.
        public object Add(object Before, object After, object Count, object Type)
        {
            int position = Book.ActiveSheetIndex;
            if (Before is ExcelWorksheet)
                position = Book.GetSheetIndex(((ExcelWorksheet)Before).Sheet);
            else if (After is ExcelWorksheet)
                position = Book.GetSheetIndex(((ExcelWorksheet)After).Sheet) + 1;
            int count = Count is IConvertible ? Math.Max(1, Convert.ToInt32(Count)) : 1;
            ExcelWorksheet added = null;
            for (int n = 0; n < count; n++)
            {
                int number = Book.NumberOfSheets + 1;
                while (Book.GetSheet("Sheet" + number) != null)
                    number++;
                ISheet sheet = Book.CreateSheet("Sheet" + number);
                Book.SetSheetOrder(sheet.SheetName, position);
                added = Wrap(sheet);
            }
            added.Activate();
            return added;
        }

        internal ExcelWorksheet Wrap(ISheet sheet)
        {
            ExcelWorksheet worksheet;
            if (!_sheets.TryGetValue(sheet, out worksheet))
            {
                worksheet = new ExcelWorksheet(this, sheet);
                _sheets.Add(sheet, worksheet);
            }
            return worksheet;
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
