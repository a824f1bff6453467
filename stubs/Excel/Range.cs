// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: Range.
// Values are taken and given as Excel does: a range of several cells reads as a 1-based
// object[rows, cols] (one cell as the bare value) of double, DateTime (date-formatted cells),
// string, bool, Int32 error codes and null for empty cells. Written values: numbers, and strings,
// parsed as Excel parses typed input (a number or a date of the current culture becomes a number or
// a date cell) unless the cell's number format is text ("@"). An array as large as the range fills
// it: a one-dimensional array a row, a two-dimensional one the rows and columns.
using System;
using System.Globalization;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Range
    {
        object Value2 { set; }
        object get_Value(object RangeValueDataType);
        object NumberFormatLocal { set; }
        object this[object RowIndex, object ColumnIndex] { get; set; }
    }

    internal sealed class ExcelRange : Range
    {
        private const string TextFormat = "@";
        private const string DateFormat = "m/d/yy";
        private const string DateTimeFormat = "m/d/yy h:mm";

        private readonly ExcelWorksheet _sheet;
        // 1-based, inclusive corners.
        private readonly int _row1, _col1, _row2, _col2;

        internal ExcelRange(ExcelWorksheet sheet, int row1, int col1, int row2, int col2)
        {
            _sheet = sheet;
            _row1 = row1;
            _col1 = col1;
            _row2 = row2;
            _col2 = col2;
        }

        public object Value2
        {
            set { SetValues(value); }
        }

        public object get_Value(object RangeValueDataType)
        {
            return GetValues();
        }

        public object NumberFormatLocal
        {
            set
            {
                string format = Convert.ToString(value, CultureInfo.InvariantCulture);
                for (int r = _row1; r <= _row2; r++)
                    for (int c = _col1; c <= _col2; c++)
                    {
                        ICell cell = GetCell(r, c, true);
                        cell.CellStyle = _sheet.Workbook.StyleWithFormat(cell.CellStyle, format);
                    }
            }
        }

        // The cell at RowIndex, ColumnIndex counted from this range's top-left cell; setting it
        // sets that cell's value.
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = _row1 + Convert.ToInt32(RowIndex) - 1;
                int c = _col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new ExcelRange(_sheet, r, c, r, c);
            }
            set
            {
                ((ExcelRange)this[RowIndex, ColumnIndex]).SetValues(value);
            }
        }

        private ICell GetCell(int row, int col, bool create)
        {
            ISheet sheet = _sheet.Sheet;
            IRow r = sheet.GetRow(row - 1);
            if (r == null)
            {
                if (!create)
                    return null;
                r = sheet.CreateRow(row - 1);
            }
            ICell cell = r.GetCell(col - 1);
            if (cell == null && create)
                cell = r.CreateCell(col - 1);
            return cell;
        }

        private object GetValues()
        {
            if (_row1 == _row2 && _col1 == _col2)
                return ReadCell(GetCell(_row1, _col1, false));
            int rows = _row2 - _row1 + 1;
            int cols = _col2 - _col1 + 1;
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, cols }, new int[] { 1, 1 });
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= cols; c++)
                    values[r, c] = ReadCell(GetCell(_row1 + r - 1, _col1 + c - 1, false));
            return values;
        }

        private static object ReadCell(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    double number = cell.NumericCellValue;
                    if (DateUtil.IsCellDateFormatted(cell) && number >= 0 && number < 2958466)
                        return DateTime.FromOADate(number);
                    return number;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    // CVErr as Excel hands it to .NET: 0x800A0000 | (2000 + code), e.g. #N/A 2042.
                    return unchecked((int)0x800A0000) | (2000 + cell.ErrorCellValue);
                default:
                    return null;
            }
        }

        private void SetValues(object value)
        {
            Array array = value as Array;
            for (int r = _row1; r <= _row2; r++)
                for (int c = _col1; c <= _col2; c++)
                {
                    object v = array == null ? value
                        : array.Rank == 1 ? array.GetValue(c - _col1) : array.GetValue(r - _row1, c - _col1);
                    WriteCell(GetCell(r, c, true), v);
                }
        }

        private void WriteCell(ICell cell, object value)
        {
            string text = value as string;
            if (text != null)
            {
                if (cell.CellStyle.GetDataFormatString() == TextFormat)
                {
                    cell.SetCellValue(text);
                    return;
                }
                if (text.Trim().Length == 0)
                {
                    if (text.Length == 0)
                        cell.SetCellType(CellType.Blank);
                    else
                        cell.SetCellValue(text);
                    return;
                }
                double number;
                DateTime date;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                    && !double.IsNaN(number) && !double.IsInfinity(number))
                    value = number;
                else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                    && date.Year >= 1900)
                    value = date;
                else
                {
                    cell.SetCellValue(text);
                    return;
                }
            }
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                ICellStyle style = cell.CellStyle;
                if (!DateUtil.IsADateFormat(style.DataFormat, style.GetDataFormatString()))
                    cell.CellStyle = _sheet.Workbook.StyleWithFormat(cell.CellStyle,
                        date.TimeOfDay == TimeSpan.Zero ? DateFormat : DateTimeFormat);
                cell.SetCellValue(date.ToOADate());
            }
            else
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
    }
}
