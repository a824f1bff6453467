// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: Jet's Excel driver (Extended Properties "Excel 8.0;HDR=..."). The
// workbook (.xls) is read through NPOI into an in-memory SQLite database with one table per
// worksheet, named as Jet names sheets ("Sheet1$", or quoted as "'SG-ULTRA$'" when the name holds
// other characters than letters, digits and '_'); queries, schema and adapters then run on it.
// As Jet: a sheet's table covers its used range; its columns are named F1..Fn (HDR=NO, the only
// form the program uses, so the first row is data); each column's type (Double, DateTime, String, Boolean)
// is the majority kind of its first 8 data rows (ties: number, date, text, boolean; no values:
// text), and a cell of another kind reads as NULL (numbers and dates convert into each other).
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class ExcelWorkbookSource
    {
        private const int TypeGuessRows = 8;

        private enum Kind
        {
            Number,
            Date,
            Text,
            Boolean,
            None,
        }

        internal static SqliteConnection Open(string path)
        {
            if (path.Length == 0)
                throw new OleDbException("No Data Source was given in the connection string.");
            string fullPath = Path.GetFullPath(path);
            if (!File.Exists(fullPath))
                throw new OleDbException("Could not find file '" + fullPath + "'.");
            HSSFWorkbook book;
            try
            {
                using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    book = new HSSFWorkbook(stream);
            }
            catch (Exception e)
            {
                throw new OleDbException("External table is not in the expected format.", e);
            }
            SqliteConnection connection = new SqliteConnection("Data Source=:memory:;Version=3;Pooling=False");
            try
            {
                connection.Open();
                using (SqliteTransaction transaction = connection.BeginTransaction())
                {
                    for (int i = 0; i < book.NumberOfSheets; i++)
                        LoadSheet(connection, book.GetSheetAt(i));
                    transaction.Commit();
                }
                return connection;
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        private static string TableName(string sheetName)
        {
            bool plain = sheetName.Length > 0 && !char.IsDigit(sheetName[0]);
            foreach (char c in sheetName)
                plain &= char.IsLetterOrDigit(c) || c == '_';
            return plain ? sheetName + "$" : "'" + sheetName.Replace("'", "''") + "$'";
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static void LoadSheet(SqliteConnection connection, ISheet sheet)
        {
            // The used range, 0-based and inclusive.
            int firstRow = -1, lastRow = -1, firstCol = int.MaxValue, lastCol = -1;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.FirstCellNum < 0)
                    continue;
                if (firstRow < 0)
                    firstRow = r;
                lastRow = r;
                firstCol = Math.Min(firstCol, row.FirstCellNum);
                lastCol = Math.Max(lastCol, row.LastCellNum - 1);
            }
            if (firstRow < 0)
            {
                firstRow = lastRow = 0;
                firstCol = lastCol = 0;
            }
            int columns = lastCol - firstCol + 1;

            Kind[] kinds = new Kind[columns];
            for (int c = 0; c < columns; c++)
            {
                int[] counts = new int[(int)Kind.None];
                for (int r = firstRow; r <= lastRow && r < firstRow + TypeGuessRows; r++)
                {
                    Kind kind = KindOf(Cell(sheet, r, firstCol + c));
                    if (kind != Kind.None)
                        counts[(int)kind]++;
                }
                kinds[c] = Kind.Text;
                int best = 0;
                for (int k = 0; k < counts.Length; k++)
                    if (counts[k] > best)
                    {
                        best = counts[k];
                        kinds[c] = (Kind)k;
                    }
            }

            string table = Quote(TableName(sheet.SheetName));
            List<string> definitions = new List<string>();
            List<string> parameters = new List<string>();
            for (int c = 0; c < columns; c++)
            {
                string type = kinds[c] == Kind.Number ? "DOUBLE" : kinds[c] == Kind.Date ? "DATETIME" : kinds[c] == Kind.Boolean ? "BIT" : "TEXT";
                definitions.Add("F" + (c + 1) + " " + type);
                parameters.Add("@p" + c);
            }
            using (SqliteCommand create = connection.CreateCommand())
            {
                create.CommandText = "CREATE TABLE " + table + " (" + string.Join(", ", definitions.ToArray()) + ")";
                create.ExecuteNonQuery();
            }
            using (SqliteCommand insert = connection.CreateCommand())
            {
                insert.CommandText = "INSERT INTO " + table + " VALUES (" + string.Join(", ", parameters.ToArray()) + ")";
                for (int r = firstRow; r <= lastRow; r++)
                {
                    insert.Parameters.Clear();
                    for (int c = 0; c < columns; c++)
                    {
                        ICell cell = Cell(sheet, r, firstCol + c);
                        insert.Parameters.Add(new SqliteParameter("@p" + c, As(kinds[c], KindOf(cell), Value(cell))));
                    }
                    insert.ExecuteNonQuery();
                }
            }
        }

        private static ICell Cell(ISheet sheet, int row, int col)
        {
            IRow r = sheet.GetRow(row);
            return r == null ? null : r.GetCell(col);
        }

        private static Kind KindOf(ICell cell)
        {
            if (cell == null)
                return Kind.None;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) && IsDate(cell.NumericCellValue) ? Kind.Date : Kind.Number;
                case CellType.String:
                    return cell.StringCellValue.Length == 0 ? Kind.None : Kind.Text;
                case CellType.Boolean:
                    return Kind.Boolean;
                default:
                    return Kind.None;
            }
        }

        private static object Value(ICell cell)
        {
            switch (KindOf(cell))
            {
                case Kind.Number:
                    return cell.NumericCellValue;
                case Kind.Date:
                    return DateTime.FromOADate(cell.NumericCellValue);
                case Kind.Text:
                    return cell.StringCellValue;
                case Kind.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static bool IsDate(double serial)
        {
            return serial >= 0 && serial < 2958466;
        }

        // A cell's value as its column's type, or DBNull when it is of another kind.
        private static object As(Kind column, Kind kind, object value)
        {
            if (kind == column)
                return value;
            if (column == Kind.Number && kind == Kind.Date)
                return ((DateTime)value).ToOADate();
            if (column == Kind.Date && kind == Kind.Number && IsDate((double)value))
                return DateTime.FromOADate((double)value);
            return DBNull.Value;
        }
    }
}
