using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Moves values between a data row and the text boxes of the property dialogs: DBNull shows
    /// as an empty box, an empty box is stored as DBNull.
    /// </summary>
    static class RowEditHelper
    {
        public static string GetText(DataRow row, string column)
        {
            object value = row[column];
            if (value == null || value == DBNull.Value) return "";
            if (value is double)
            {
                return ((double)value).ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static void SetText(DataRow row, string column, TextBox textBox)
        {
            string text = textBox.Text.Trim();
            row[column] = (text.Length == 0) ? (object)DBNull.Value : text;
        }

        /// <summary>
        /// Stores the box as a number of the column's type (int or double); an empty box stores
        /// DBNull. Returns false when the text is not a number.
        /// </summary>
        public static bool SetNumber(DataRow row, string column, TextBox textBox)
        {
            string text = textBox.Text.Trim();
            if (text.Length == 0)
            {
                row[column] = DBNull.Value;
                return true;
            }
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return false;
            }
            Type type = row.Table.Columns[column].DataType;
            if (type == typeof(int))
            {
                row[column] = (int)Math.Round(value);
            }
            else
            {
                row[column] = value;
            }
            return true;
        }

        /// <summary> KeyPress handler of a box that takes a whole number. </summary>
        public static void IntegerKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!KeyChecker.isIntegerKey(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary> KeyPress handler of a box that takes a number with up to RoundPlace.IMPEDANCE decimals. </summary>
        public static void FloatKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (!KeyChecker.isFloatKey(e.KeyChar, textBox.Text))
            {
                e.Handled = true;
                return;
            }
            if (KeyChecker.BACK_CHAR != e.KeyChar && !KeyChecker.ableFloatLength(textBox.Text, textBox.SelectionStart, RoundPlace.IMPEDANCE))
            {
                e.Handled = true;
            }
        }
    }
}
