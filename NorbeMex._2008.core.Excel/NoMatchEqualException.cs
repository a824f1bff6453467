/*
 * An exception for a cell that failed a title check. It records the cell's row and column, the one
 * or two accepted texts and the text actually found, and builds its message from the EMsg1 format
 * resource.
 */
using NorbeMex._2008.core.Excel.Properties;
using System;

namespace NorbeMex._2008.core.Excel
{
    internal class NoMatchEqualException : Exception
    {
        private int _row;
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        private int _col;
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }
        private string _actual;
        public string Actual
        {
            get { return _actual; }
            set { _actual = value; }
        }
        private String[] _expectedArray;
        public String[] ExpectedArray
        {
            get { return _expectedArray; }
            set { _expectedArray = value; }
        }

        /// <summary>
        /// Formats the message from the column cast to Excelcol, then the row, the found text and
        /// the single expected text; ExpectedArray gets one entry.
        /// </summary>
        public NoMatchEqualException(int row, int col, String expected, string actual) : this(String.Format(Resources.EMsg1, (Excelcol)col, row, actual, expected))
        {
            this.Row = row;
            this.Col = col;
            this.ExpectedArray = new String[] { expected };
            this.Actual = actual;
        }

        /// <summary>
        /// Uses the same format resource with both accepted texts as the last two arguments;
        /// ExpectedArray holds them in that order.
        /// </summary>
        public NoMatchEqualException(int row, int col, String expected1, String expected2, string actual) : this(String.Format(Resources.EMsg1, (Excelcol)col, row, actual, expected1, expected2))
        {
            this.Row = row;
            this.Col = col;
            this.ExpectedArray = new String[] { expected1, expected2 };
            this.Actual = actual;
        }

        public NoMatchEqualException() : base() { }

        public NoMatchEqualException(String message) : base(message) { }

        public NoMatchEqualException(String message, Exception innerEx) : base(message, innerEx) { }
    }
}
