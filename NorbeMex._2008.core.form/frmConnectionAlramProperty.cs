using System;
using System.Data;
using System.Windows.Forms;
using NorbeMex._2008.AlarmLog;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;
using NorbeMex._2008.User;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Alarm limits of a connection bank (ConBanksRow), edited in place: the reference connection
    /// resistance (Std copies the bank's standard value, Avg the average of the latest
    /// measurement) and the warning / fail levels in percent of it. In the repository, a change
    /// is written to the alarm log when the log option is on.
    /// </summary>
    public partial class frmConnectionAlramProperty : Form
    {
        private DataRow _bank;
        private double _avgValue;
        private bool _isRepository;
        private AlarmLogData _oldAlarmLog;

        public frmConnectionAlramProperty()
        {
            InitializeComponent();
        }

        public bool IsRepository
        {
            get { return _isRepository; }
            set { _isRepository = value; }
        }

        /// <summary>
        /// The average connection resistance of the latest measurement (for the Avg button).
        /// </summary>
        public double AvgValue
        {
            get { return _avgValue; }
            set { _avgValue = value; }
        }

        public DataRow bankRow
        {
            get { return _bank; }
            set
            {
                if (!(value is RepositoryDataSet.ConBanksRow) && !(value is RepositoryDataSet.BanksRow))
                    throw new NotImplementedException("input invalidate datarow");

                _bank = value;
                // columns by position as in the Banks layout: 8 reference, 9 warning %, 10 fail %
                ImpedReferenceTextBox.Text = RowEditHelper.GetText(_bank, _bank.Table.Columns[8].ColumnName);
                ImpedWarnningTextBox.Text = RowEditHelper.GetText(_bank, _bank.Table.Columns[9].ColumnName);
                ImpedFailTextBox.Text = RowEditHelper.GetText(_bank, _bank.Table.Columns[10].ColumnName);

                if (CommonOption.Instance.IsSupportalarmLog)
                {
                    _oldAlarmLog = MakeAlarmLogData(_bank);
                }
            }
        }

        public static AlarmLogData MakeAlarmLogData(DataRow bankRow)
        {
            AlarmLogType type = bankRow is RepositoryDataSet.BanksRow ? AlarmLogType.Bank : AlarmLogType.ConBank;
            AlarmLogData data = new AlarmLogData(type, DateTime.Now, (int)bankRow[0], Convert.ToString(bankRow[1]), 0, "", "");
            data.ImpedUnit = GetDouble(bankRow[8]);
            data.ImpedWarn = GetDouble(bankRow[9]);
            data.ImpedBad = GetDouble(bankRow[10]);
            data.VoltUnder = GetDouble(bankRow[11]);
            data.VoltOver = GetDouble(bankRow[12]);
            data.TempOver = GetDouble(bankRow[13]);

            if (CommonOption.Instance.IsSupportUserAuth)
            {
                UserSession session = UserSessionContainer.Instance.LocalUserSession;
                if (session != null)
                {
                    data.UserNo = session.Id;
                    data.UserID = session.UserId;
                    data.UserName = session.UserName;
                }
            }
            return data;
        }

        private static double GetDouble(object obj)
        {
            if (obj == null || obj == DBNull.Value) return 0.0d;
            return Convert.ToDouble(obj);
        }

        private bool OKable
        {
            get
            {
                return ImpedReferenceTextBox.Text.Trim().Length != 0
                    && ImpedWarnningTextBox.Text.Trim().Length != 0
                    && ImpedFailTextBox.Text.Trim().Length != 0;
            }
        }

        private void frmConnectionAlramProperty_Load(object sender, EventArgs e)
        {
            OkButton.Enabled = OKable;
        }

        private void OnNecessaryTextBox_TextChanged(object sender, EventArgs e)
        {
            OkButton.Enabled = OKable;
        }

        private void StdButton_Click(object sender, EventArgs e)
        {
            object standard = _bank[14];
            double value = (standard == null || standard == DBNull.Value) ? 0d : Math.Round(Convert.ToDouble(standard), RoundPlace.IMPEDANCE);
            ImpedReferenceTextBox.Text = value.ToString();
        }

        private void AvgButton_Click(object sender, EventArgs e)
        {
            ImpedReferenceTextBox.Text = _avgValue.ToString();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!OKable) return;

            TextBox[] boxes = { ImpedReferenceTextBox, ImpedWarnningTextBox, ImpedFailTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (!RowEditHelper.SetNumber(_bank, _bank.Table.Columns[8 + i].ColumnName, boxes[i]))
                {
                    boxes[i].Focus();
                    boxes[i].SelectAll();
                    return;
                }
            }

            // only repository banks are logged, and only when a limit really changed
            if (IsRepository && CommonOption.Instance.IsSupportalarmLog && _oldAlarmLog != null)
                InsertIfChanged(_oldAlarmLog, _bank);

            DialogResult = DialogResult.OK;
        }

        /// <summary> Writes the bank's limits to the alarm log when they differ from the snapshot taken at open. </summary>
        internal static void InsertIfChanged(AlarmLogData oldData, DataRow bankRow)
        {
            AlarmLogData newData = MakeAlarmLogData(bankRow);
            if (!newData.EqualValue(oldData))
            {
                using (AlarmLogManager manager = new AlarmLogManager())
                {
                    manager.InitAdapters();
                    manager.Insert(newData);
                }
            }
        }
    }
}
