/*
 * Lets the user edit alarm limits for one bank row: the bankRow setter converts the temperature
 * column to Fahrenheit when that option is on, binds the row to the text boxes and snapshots the
 * old alarm values. OkButton_Click converts the temperature back to Celsius, then passes the
 * snapshot and the edited row to the alarm-log check. bankRow must be set before the form is
 * shown, since the buttons and the snapshot all read _bank.
 */
using System;
using System.Data;
using System.Windows.Forms;

using NorbeMex._2008.AlarmLog;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;

namespace NorbeMex._2008.core.form
{
    public partial class frmAlramPropertyWithSG : Form
    {
        private DataRow _bank;
        private double _avgValue;
        private bool _isRepository = false;
        /// <summary>
        /// Snapshot of the row's alarm values taken when bankRow is set, kept in Celsius; it stays
        /// null when alarm logging is off.
        /// </summary>
        private AlarmLogData _oldAlarmLog;

        public frmAlramPropertyWithSG()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Column 13 holds the temperature alarm in Fahrenheit while the form is open and goes
            // back to Celsius here, before the log comparison sees it; e.g. 77.0 becomes 25.0.
            if (CommonOption.Instance.IsFahrenheitTemp)
            {
                if (DBNull.Value != _bank[13])
                {
                    double value = (double)_bank[13];
                    _bank[13] = Math.Round(TempMath.ToCentigrade(value), 1, MidpointRounding.AwayFromZero);
                }
            }
            // Rows are logged only when the caller has set IsRepository to true.
            if (IsRepository && CommonOption.Instance.IsSupportalarmLog && _oldAlarmLog != null)
                frmConnectionAlramProperty.InsertIfChanged(_oldAlarmLog, _bank);
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        public bool IsRepository
        {
            get { return _isRepository; }
            set { _isRepository = value; }
        }
        public DataRow bankRow
        {
            get { return _bank; }
            set
            {
                // Only the two bank row types are accepted; any other row, or null, throws.
                if ((value is RepositoryDataSet.BanksRow) == false
                    && (value is RepositoryDataSet.ConBanksRow) == false)
                    throw new NotImplementedException("input invalidate datarow");

                _bank = value;
                // The conversion happens before binding, so the text box shows Fahrenheit; e.g.
                // 25.0 becomes 77.0, rounded to one decimal with halves away from zero.
                if (CommonOption.Instance.IsFahrenheitTemp)
                {
                    if (DBNull.Value != _bank[13])
                    {
                        double temperature = (double)_bank[13];
                        _bank[13] = Math.Round(TempMath.ToFahrenheit(temperature), 1, MidpointRounding.AwayFromZero);
                    }
                }
                repositoryDataSet_BanksRowBindingSource.DataSource = _bank;
                if (CommonOption.Instance.IsSupportalarmLog)
                {
                    _oldAlarmLog = frmConnectionAlramProperty.MakeAlarmLogData(_bank);
                    // The snapshot reads the row after the Fahrenheit conversion, so its TempOver
                    // is turned back to Celsius to match what OkButton_Click writes.
                    if (CommonOption.Instance.IsFahrenheitTemp && DBNull.Value != _bank[13])
                        _oldAlarmLog.TempOver = Math.Round(TempMath.ToCentigrade(_oldAlarmLog.TempOver), 1, MidpointRounding.AwayFromZero);
                }
            }
        }
        private double GetDouble(object obj)
        {
            if (obj == DBNull.Value)
                return 0.0;

            return (double)obj;
        }
        public double AvgValue
        {
            get { return _avgValue; }
            set { _avgValue = value; }
        }

        /// <summary>
        /// Copies column 14, rounded to the impedance places, into the reference column 8; a DBNull
        /// source puts 0 there instead.
        /// </summary>
        private void StdButton_Click(object sender, EventArgs e)
        {
            if (this._bank[14] != null)
            {
                object dbObj = _bank[14];
                if(dbObj == null || dbObj == DBNull.Value)
                {
                    _bank[8] = 0;
                    ImpedReferenceTextBox.Text = "0";
                    return;
                }

                _bank[8] = Math.Round((double)dbObj,RoundPlace.IMPEDANCE);
                ImpedReferenceTextBox.Text = _bank[8].ToString();
            }
        }

        /// <summary>
        /// Uses AvgValue as the caller set it, without rounding; the text box is written directly
        /// because column 8 is changed on the row, not through the box.
        /// </summary>
        private void AvgButton_Click(object sender, EventArgs e)
        {
            _bank[8] = _avgValue;
            ImpedReferenceTextBox.Text = _bank[8].ToString();
        }

        private void OnFloatTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!KeyChecker.isFloatKey(e.KeyChar, textBox.Text))
            {
                e.Handled = true;
                return;
            }

            // Voltage boxes keep the default VOLT places; the impedance reference and both SG
            // boxes use IMPEDANCE places, and the temperature box uses TEMP places.
            int roundPlace = RoundPlace.VOLT;
            if (textBox.Equals(ImpedReferenceTextBox) || textBox.Equals(this.txbxSGOver) || textBox.Equals(this.txbxSGUnder))
            {
                roundPlace = RoundPlace.IMPEDANCE;
            }
            else if (textBox.Equals(TempOverTextBox))
            {
                roundPlace = RoundPlace.TEMP;
            }
            // Backspace skips the length check, so a box that is already at its decimal limit can
            // still be shortened.
            if (KeyChecker.BACK_CHAR != e.KeyChar
                && false == KeyChecker.ableFloatLength(textBox.Text, textBox.SelectionStart, roundPlace))
                e.Handled = true;
        }

        private void OnIntegerTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!KeyChecker.isIntegerKey(e.KeyChar))
                e.Handled = true;
        }
        private void OnNecessaryTextBox_TextChanged(object sender, EventArgs e)
        {
            OkButton.Enabled = OKable;
        }

        /// <summary>
        /// True only when all eight bound boxes hold some text; the text itself is not parsed.
        /// </summary>
        private bool OKable
        {
            get
            {
                return ImpedReferenceTextBox.Text.Length != 0
                    && ImpedWarnningTextBox.Text.Length != 0
                    && ImpedFailTextBox.Text.Length != 0
                    && VoltOverTextBox.Text.Length != 0
                    && VoltUnderTextBox.Text.Length != 0
                    && TempOverTextBox.Text.Length != 0
                    && this.txbxSGOver.Text.Length !=0
                    && this.txbxSGUnder.Text.Length !=0;
            }
        }

        private void frmAlramProperty_Load(object sender, EventArgs e)
        {
            string strUnit = "℃";
            if (CommonOption.Instance.IsFahrenheitTemp)
                strUnit = "℉";

            tempLabel.Text = strUnit;

            // Sets the initial OK state, since the bound text may already be filled before any
            // TextChanged reaches this form.
            OkButton.Enabled = OKable;
        }
    }
}
