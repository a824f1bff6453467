/*
 * Shows an array of BankData in a grid and writes the user's edits back into it. setBankDatas
 * fills one row per bank, so row i always pairs with _bankDatas[i], since users cannot add or
 * delete rows. applyBankDatas parses every limit cell of every row before it writes anything, so
 * one bad number leaves all banks as they were. Text fields go through setText, which leaves an
 * unchanged field alone. A row whose six number cells are all blank keeps its AlramData untouched.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Ibex.core.data;

namespace IBEX3000
{
    /// <summary>
    /// One row per bank of the device: the six text fields (10 characters each on the device) and
    /// the alarm limits, editable. applyBankDatas checks every number before anything is written
    /// back.
    /// </summary>
    public partial class BankSettingsGrid : UserControl
    {
        /// <summary>
        /// Starts empty rather than null, so applyBankDatas works before any setBankDatas call.
        /// </summary>
        private BankData[] _bankDatas = new BankData[0];

        public BankSettingsGrid()
        {
            InitializeComponent();
        }

        public void setBankDatas(BankData[] bankDatas)
        {
            // A null argument counts as no banks, and the grid is rebuilt from scratch on each
            // call.
            _bankDatas = bankDatas == null ? new BankData[0] : bankDatas;
            dataGridViewBanks.Rows.Clear();
            for (int i = 0; i < _bankDatas.Length; i++)
            {
                BankData bank = _bankDatas[i];
                AlramData alram = bank.AlramData;
                // The cells follow the designer's column order: the 1-based bank number, the six
                // texts, then the limits, each with its own decimals. For example,
                // ImpedanceStandard 1.5 shows as 1.500 and ImpedanceWarning 49.6 as 50.
                int index = dataGridViewBanks.Rows.Add(
                    (i + 1).ToString(CultureInfo.CurrentCulture),
                    bank.Name.Text, bank.Place.Text, bank.Maker.Text, bank.Model.Text, bank.Capacity.Text, bank.Memo.Text,
                    alram.ImpedanceStandard.ToString("0.000", CultureInfo.CurrentCulture),
                    alram.ImpedanceWarning.ToString("0", CultureInfo.CurrentCulture),
                    alram.ImpedanceFail.ToString("0", CultureInfo.CurrentCulture),
                    alram.OverVoltage.ToString("0.00", CultureInfo.CurrentCulture),
                    alram.UnderVoltage.ToString("0.00", CultureInfo.CurrentCulture),
                    alram.Temperature.ToString("0.0", CultureInfo.CurrentCulture));
                if (alram.IsEmpty)
                {
                    // Erased limits are shown blank and stay erased unless all six are filled in.
                    foreach (DataGridViewColumn column in numberColumns())
                    {
                        dataGridViewBanks.Rows[index].Cells[column.Index].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid back into the banks. Returns false, after telling the user, when a
        /// number cannot be read; nothing is changed then.
        /// </summary>
        public bool applyBankDatas()
        {
            // Commits the cell being edited so that its typed text is in Value before it is read.
            dataGridViewBanks.EndEdit();
            double[,] values = new double[_bankDatas.Length, 6];
            bool[] blank = new bool[_bankDatas.Length];
            DataGridViewColumn[] numberColumns = this.numberColumns();
            for (int i = 0; i < _bankDatas.Length; i++)
            {
                // A row is blank only when all six number cells are empty or whitespace, and a
                // blank row skips parsing.
                blank[i] = true;
                foreach (DataGridViewColumn column in numberColumns)
                {
                    blank[i] &= cellText(dataGridViewBanks.Rows[i], column).Trim().Length == 0;
                }
                for (int c = 0; c < numberColumns.Length && !blank[i]; c++)
                {
                    DataGridViewCell cell = dataGridViewBanks.Rows[i].Cells[numberColumns[c].Index];
                    string text = cell.Value == null ? "" : cell.Value.ToString().Trim();
                    double value;
                    // Empty text fails TryParse, so a partly filled row is rejected. The test
                    // reads as a parse failure or (a negative value with c below 5), so only
                    // Temperature, the sixth column, may be negative. For example, -5 passes as
                    // Temperature but is refused as OverVoltage.
                    if (!Double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) || value < 0 && c < 5)
                    {
                        MessageBox.Show(String.Format(IBEX3000.Properties.Resources.StringInvalidValue, i + 1, text, numberColumns[c].HeaderText),
                                        IBEX3000.Properties.Resources.StringPelvaFen, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Moves the focus to the offending cell. Nothing has been written yet.
                        dataGridViewBanks.CurrentCell = cell;
                        return false;
                    }
                    values[i, c] = value;
                }
            }
            // Runs only after every row has parsed, and writes the limits in numberColumns order.
            for (int i = 0; i < _bankDatas.Length; i++)
            {
                BankData bank = _bankDatas[i];
                DataGridViewRow row = dataGridViewBanks.Rows[i];
                setText(bank.Name, cellText(row, ColumnName));
                setText(bank.Place, cellText(row, ColumnPlace));
                setText(bank.Maker, cellText(row, ColumnMaker));
                setText(bank.Model, cellText(row, ColumnModel));
                setText(bank.Capacity, cellText(row, ColumnCapacity));
                setText(bank.Memo, cellText(row, ColumnMemo));
                // The text fields above are still applied for a blank row; only its limits are
                // left as they were.
                if (blank[i]) continue;
                AlramData alram = bank.AlramData;
                alram.ImpedanceStandard = values[i, 0];
                alram.ImpedanceWarning = values[i, 1];
                alram.ImpedanceFail = values[i, 2];
                alram.OverVoltage = values[i, 3];
                alram.UnderVoltage = values[i, 4];
                alram.Temperature = values[i, 5];
            }
            return true;
        }

        /// <summary>
        /// An unchanged text keeps its bytes (an erased field stays erased).
        /// </summary>
        private static void setText(ByteString field, string text)
        {
            // TrimEnd treats trailing spaces typed in the cell as no change: 'ABC  ' against 'ABC'
            // writes nothing. A real change stores the text as typed.
            if (field.Text != text.TrimEnd())
            {
                field.Text = text;
            }
        }

        private DataGridViewColumn[] numberColumns()
        {
            // This order must match the values[i, 0..5] indices in applyBankDatas.
            return new DataGridViewColumn[] { ColumnStandard, ColumnWarning, ColumnFail, ColumnOverVoltage, ColumnUnderVoltage, ColumnTemperature };
        }

        private static string cellText(DataGridViewRow row, DataGridViewColumn column)
        {
            object value = row.Cells[column.Index].Value;
            return value == null ? "" : value.ToString();
        }
    }
}
