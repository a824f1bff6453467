/*
 * A Windows Forms dialog that edits the alarm limits of one bank or con-bank row directly in that
 * row. Assigning bankRow converts the temperature to Fahrenheit if that option is on, points the
 * binding source at the row, and takes a snapshot of the limits for the alarm log. While the
 * dialog is open, key handlers filter and cap what is typed, and the Std and Avg buttons write the
 * impedance reference into the row. OK converts the temperature back, then inserts a log entry
 * only when the limits differ from the snapshot. The row, the snapshot and the two caller-set
 * values are fields that all the handlers share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorbeMex._2008.AlarmLog;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;
using NorbeMex._2008.User;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Settings dialog for one bank row. The caller sets bankRow, and optionally IsRepository and
    /// AvgValue, before showing it; OK and Cancel only set DialogResult.
    /// </summary>
    public class frmAlramProperty : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox TempOverTextBox;
        private TextBox VoltUnderTextBox;
        private TextBox VoltOverTextBox;
        private TextBox ImpedFailTextBox;
        private TextBox ImpedWarnningTextBox;
        private TextBox ImpedReferenceTextBox;
        private Label label13;
        private Label label12;
        private Label label10;
        private Label label9;
        private Label label11;
        private Label label8;
        private Button CancelButton;
        private Button OkButton;
        private BindingSource repositoryDataSet_BanksRowBindingSource;
        private GroupBox ResistanceGroupBox;
        private GroupBox VoltageGroupBox;
        private Label impLabel;
        private Button AvgButton;
        private Button StdButton;
        private GroupBox TempGroupBox;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label tempLabel;

        /// <summary>
        /// The row being edited. It is shared by the bankRow setter, OK, the Std and Avg buttons
        /// and MakeAlarmLogData, so each of them must run after bankRow is assigned.
        /// </summary>
        private DataRow _bank = null;
        /// <summary>
        /// The value the Avg button copies into column 8. It stays 0 unless the caller sets
        /// AvgValue.
        /// </summary>
        private double _avgValue = 0d;
        /// <summary>
        /// Limits as they were when bankRow was set, with the temperature in °C. It stays null when
        /// the log option was off at that time.
        /// </summary>
        private AlarmLogData _oldAlarmLog = null;
        /// <summary>
        /// Read only by OK. The default false means no log entry is written.
        /// </summary>
        bool _isRepository = false;

        public frmAlramProperty()
        {
            // Runs before InitializeComponent, so it happens before any of the bindings below are
            // created.
            BankRowBinding.Register();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each limit box is bound by column name with formatting on and OnValidation updates, so
        /// the row changes only when a box validates. The formats are N1 for temperature, N2 for
        /// voltage, N0 for the two impedance limits and N3 for the reference. The column names
        /// bound here and the positional indexes 8 to 13 used elsewhere must refer to the same
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlramProperty));
            this.TempOverTextBox = new TextBox();
            this.repositoryDataSet_BanksRowBindingSource = new BindingSource(this.components);
            this.VoltUnderTextBox = new TextBox();
            this.VoltOverTextBox = new TextBox();
            this.ImpedFailTextBox = new TextBox();
            this.ImpedWarnningTextBox = new TextBox();
            this.ImpedReferenceTextBox = new TextBox();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label8 = new Label();
            this.CancelButton = new Button();
            this.OkButton = new Button();
            this.ResistanceGroupBox = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.impLabel = new Label();
            this.AvgButton = new Button();
            this.StdButton = new Button();
            this.VoltageGroupBox = new GroupBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.TempGroupBox = new GroupBox();
            this.tempLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).BeginInit();
            this.ResistanceGroupBox.SuspendLayout();
            this.VoltageGroupBox.SuspendLayout();
            this.TempGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TempOverTextBox
            // 
            this.TempOverTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "temper_alarm", true, DataSourceUpdateMode.OnValidation, null, "N1"));
            resources.ApplyResources(this.TempOverTextBox, "TempOverTextBox");
            this.TempOverTextBox.Name = "TempOverTextBox";
            this.TempOverTextBox.MouseClick += new MouseEventHandler(this.VoltOverTextBox_MouseClick);
            this.TempOverTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.TempOverTextBox.KeyDown += new KeyEventHandler(this.VoltOverTextBox_KeyDown);
            this.TempOverTextBox.KeyPress += new KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // repositoryDataSet_BanksRowBindingSource
            // 
            this.repositoryDataSet_BanksRowBindingSource.DataSource = typeof(RepositoryDataSet.BanksRow);
            // 
            // VoltUnderTextBox
            // 
            this.VoltUnderTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "bottom_volt_alarm", true, DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltUnderTextBox, "VoltUnderTextBox");
            this.VoltUnderTextBox.Name = "VoltUnderTextBox";
            this.VoltUnderTextBox.MouseClick += new MouseEventHandler(this.VoltOverTextBox_MouseClick);
            this.VoltUnderTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltUnderTextBox.KeyDown += new KeyEventHandler(this.VoltOverTextBox_KeyDown);
            this.VoltUnderTextBox.KeyPress += new KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // VoltOverTextBox
            // 
            this.VoltOverTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "top_volt_alarm", true, DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltOverTextBox, "VoltOverTextBox");
            this.VoltOverTextBox.Name = "VoltOverTextBox";
            this.VoltOverTextBox.MouseClick += new MouseEventHandler(this.VoltOverTextBox_MouseClick);
            this.VoltOverTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltOverTextBox.KeyDown += new KeyEventHandler(this.VoltOverTextBox_KeyDown);
            this.VoltOverTextBox.KeyPress += new KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // ImpedFailTextBox
            // 
            this.ImpedFailTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "imped_alarm2", true, DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedFailTextBox, "ImpedFailTextBox");
            this.ImpedFailTextBox.Name = "ImpedFailTextBox";
            this.ImpedFailTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedFailTextBox.KeyPress += new KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedWarnningTextBox
            // 
            this.ImpedWarnningTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_alarm1", true, DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedWarnningTextBox, "ImpedWarnningTextBox");
            this.ImpedWarnningTextBox.Name = "ImpedWarnningTextBox";
            this.ImpedWarnningTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedWarnningTextBox.KeyPress += new KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedReferenceTextBox
            // 
            this.ImpedReferenceTextBox.DataBindings.Add(new Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_unit", true, DataSourceUpdateMode.OnValidation, null, "N3"));
            resources.ApplyResources(this.ImpedReferenceTextBox, "ImpedReferenceTextBox");
            this.ImpedReferenceTextBox.Name = "ImpedReferenceTextBox";
            this.ImpedReferenceTextBox.ReadOnly = true;
            this.ImpedReferenceTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedReferenceTextBox.KeyPress += new KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // ResistanceGroupBox
            // 
            this.ResistanceGroupBox.Controls.Add(this.label2);
            this.ResistanceGroupBox.Controls.Add(this.label1);
            this.ResistanceGroupBox.Controls.Add(this.impLabel);
            this.ResistanceGroupBox.Controls.Add(this.AvgButton);
            this.ResistanceGroupBox.Controls.Add(this.StdButton);
            this.ResistanceGroupBox.Controls.Add(this.ImpedFailTextBox);
            this.ResistanceGroupBox.Controls.Add(this.label8);
            this.ResistanceGroupBox.Controls.Add(this.label11);
            this.ResistanceGroupBox.Controls.Add(this.label9);
            this.ResistanceGroupBox.Controls.Add(this.ImpedReferenceTextBox);
            this.ResistanceGroupBox.Controls.Add(this.ImpedWarnningTextBox);
            resources.ApplyResources(this.ResistanceGroupBox, "ResistanceGroupBox");
            this.ResistanceGroupBox.Name = "ResistanceGroupBox";
            this.ResistanceGroupBox.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // impLabel
            // 
            resources.ApplyResources(this.impLabel, "impLabel");
            this.impLabel.Name = "impLabel";
            // 
            // AvgButton
            // 
            this.AvgButton.BackColor = SystemColors.ControlText;
            this.AvgButton.ForeColor = SystemColors.ControlLightLight;
            resources.ApplyResources(this.AvgButton, "AvgButton");
            this.AvgButton.Name = "AvgButton";
            this.AvgButton.UseVisualStyleBackColor = false;
            this.AvgButton.Click += new EventHandler(this.AvgButton_Click);
            // 
            // StdButton
            // 
            this.StdButton.BackColor = SystemColors.ControlText;
            this.StdButton.ForeColor = SystemColors.ControlLightLight;
            resources.ApplyResources(this.StdButton, "StdButton");
            this.StdButton.Name = "StdButton";
            this.StdButton.UseVisualStyleBackColor = false;
            this.StdButton.Click += new EventHandler(this.StdButton_Click);
            // 
            // VoltageGroupBox
            // 
            this.VoltageGroupBox.Controls.Add(this.label4);
            this.VoltageGroupBox.Controls.Add(this.label3);
            this.VoltageGroupBox.Controls.Add(this.label10);
            this.VoltageGroupBox.Controls.Add(this.label12);
            this.VoltageGroupBox.Controls.Add(this.VoltOverTextBox);
            this.VoltageGroupBox.Controls.Add(this.VoltUnderTextBox);
            resources.ApplyResources(this.VoltageGroupBox, "VoltageGroupBox");
            this.VoltageGroupBox.Name = "VoltageGroupBox";
            this.VoltageGroupBox.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // TempGroupBox
            // 
            this.TempGroupBox.Controls.Add(this.tempLabel);
            this.TempGroupBox.Controls.Add(this.label13);
            this.TempGroupBox.Controls.Add(this.TempOverTextBox);
            resources.ApplyResources(this.TempGroupBox, "TempGroupBox");
            this.TempGroupBox.Name = "TempGroupBox";
            this.TempGroupBox.TabStop = false;
            // 
            // tempLabel
            // 
            resources.ApplyResources(this.tempLabel, "tempLabel");
            this.tempLabel.Name = "tempLabel";
            // 
            // frmAlramProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TempGroupBox);
            this.Controls.Add(this.VoltageGroupBox);
            this.Controls.Add(this.ResistanceGroupBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "frmAlramProperty";
            this.Load += new EventHandler(this.frmAlramProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).EndInit();
            this.ResistanceGroupBox.ResumeLayout(false);
            this.ResistanceGroupBox.PerformLayout();
            this.VoltageGroupBox.ResumeLayout(false);
            this.VoltageGroupBox.PerformLayout();
            this.TempGroupBox.ResumeLayout(false);
            this.TempGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters: converting back to °C first means the row the caller reads and the
        /// logged TempOver are both in °C, matching the snapshot.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (CommonOption.Instance.IsFahrenheitTemp)
            {
                // DBNull is left untouched, so an empty temperature limit stays empty.
                if (DBNull.Value != _bank[13])
                {
                    double tempKelvin = (double)_bank[13];
                    // Stores the row's value back as °C with one decimal before logging and before
                    // the caller reads the row.
                    _bank[13] = Math.Round(TempMath.ToCentigrade(tempKelvin), 1, MidpointRounding.AwayFromZero);
                }
            }

            // Logging happens only for repository rows with the log option on, and only if the
            // setter took a snapshot.
            if (IsRepository && CommonOption.Instance.IsSupportalarmLog && _oldAlarmLog != null)
            {
                AlarmLogData newData = MakeAlarmLogData(_bank);
                // If the limits are unchanged since bankRow was set, no entry is written.
                if (!newData.EqualValue(_oldAlarmLog))
                {
                    // The using block disposes the manager even if Insert throws; InitAdapters is
                    // called before Insert.
                    using (AlarmLogManager manager = new AlarmLogManager())
                    {
                        manager.InitAdapters();
                        manager.Insert(newData);
                    }
                }
            }


            // On a modal dialog this closes the form; the caller then reads the edited row through
            // bankRow.
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Must be set before OK is clicked for logging to take place.
        /// </summary>
        public bool IsRepository
        {
            get
            {
                return _isRepository;
            }
            set
            {
                _isRepository = value;
            }
        }

        /// <summary>
        /// Assigning this does more than store the row: it converts, binds and snapshots. Because
        /// of that, it should be assigned once, before the dialog is shown.
        /// </summary>
        public DataRow bankRow
        {
            get
            {
                return _bank;
            }
            set
            {
                // Only bank and con-bank rows are accepted; any other row throws.
                if (!(value is RepositoryDataSet.BanksRow) && !(value is RepositoryDataSet.ConBanksRow))
                    throw new NotImplementedException("input invalidate datarow");

                
                // The row is edited in place: the bound text boxes write into this same row.
                _bank = value;

                // In Fahrenheit mode the row holds °F while the dialog is open, so the bound box
                // shows °F. OkButton_Click converts it back. The conversion must happen before
                // binding.
                if(CommonOption.Instance.IsFahrenheitTemp)
                {
                    if(DBNull.Value != _bank[13])
                    {
                        double tempCent = (double)_bank[13];
                        // AwayFromZero rounds 68.25 to 68.3; the default to-even rounding would
                        // give 68.2.
                        _bank[13] = Math.Round(TempMath.ToFahrenheit(tempCent), 1, MidpointRounding.AwayFromZero);
                    }                    
                }

                repositoryDataSet_BanksRowBindingSource.DataSource = _bank;
                if (CommonOption.Instance.IsSupportalarmLog)
                {
                    // Snapshot of the limits at open. OK compares against it so that a log entry
                    // is written only when something changed.
                    _oldAlarmLog = MakeAlarmLogData(_bank);
                    // The snapshot was built from the °F value, so its TempOver is converted back
                    // with the same rounding OK applies, so that an unchanged temperature compares
                    // equal.
                    if (CommonOption.Instance.IsFahrenheitTemp && DBNull.Value != _bank[13])
                        _oldAlarmLog.TempOver = Math.Round(TempMath.ToCentigrade((double)_bank[13]), 1, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Called twice: from the setter for the snapshot and from OK for the new values, so both
        /// snapshots come from the same positions.
        /// </summary>
        public AlarmLogData MakeAlarmLogData(DataRow bankRow)
        {
            // A BanksRow gives Bank; any other row, which the setter limits to ConBanksRow, gives
            // ConBank.
            AlarmLogType type = bankRow is RepositoryDataSet.BanksRow ? AlarmLogType.Bank : AlarmLogType.ConBank;

            // Columns are read by position: 0 and 1 for identity, 8 to 13 for the six limits.
            // Reordering the bank table's columns changes what is logged.
            AlarmLogData newData = new AlarmLogData(type, DateTime.Now, (int)_bank[0]
                , Convert.ToString(_bank[1]), 0, "", "");

            newData.ImpedUnit = GetDouble(_bank[8]);
            newData.ImpedWarn = GetDouble(_bank[9]);
            newData.ImpedBad = GetDouble(_bank[10]);
            newData.VoltUnder = GetDouble(_bank[11]);
            newData.VoltOver = GetDouble(_bank[12]);
            newData.TempOver = GetDouble(_bank[13]);

            // Without user auth, the user fields keep whatever the constructor gave them.
            if (CommonOption.Instance.IsSupportUserAuth)
            {
                // The session's Id, UserId and UserName are copied, so the entry records the local
                // user at the time it is made.
                UserSession session = UserSessionContainer.Instance.LocalUserSession;
                newData.UserNo = session.Id;
                newData.UserID = session.UserId;
                newData.UserName = session.UserName;
            }
            return newData;
        }

        private double GetDouble(object obj)
        {
            // DBNull logs as 0, so an empty limit and a zero limit compare equal.
            if (obj == DBNull.Value) return 0.0d;
            // Unboxing needs a double in the column; any other numeric type throws
            // InvalidCastException.
            return (double)obj;
        }



        /// <summary>
        /// Read only by AvgButton_Click.
        /// </summary>
        public double AvgValue
        {
            get
            {
                return _avgValue;
            }
            set
            {
                _avgValue = value;
            }
        }

        /// <summary>
        /// Copies column 14 into the impedance reference, column 8.
        /// </summary>
        private void StdButton_Click(object sender, EventArgs e)
        {
            if (_bank[14] != null)
            {
                object standardObject = _bank[14];
                
                // A DBNull standard value resets the reference to 0.
                if(standardObject == null || standardObject == DBNull.Value)
                {
                    _bank[8] = 0;
                    ImpedReferenceTextBox.Text = "0";
                    return;
                }
                
               
                // This uses the default to-even midpoint rule, unlike the AwayFromZero rounding
                // used for temperature. Unboxing requires column 14 to hold a double.
                _bank[8] = Math.Round((double)standardObject, RoundPlace.IMPEDANCE);
                // Also sets the read-only box directly so it shows the new value.
                ImpedReferenceTextBox.Text = _bank[8].ToString();
            }      
               
        }

        private void AvgButton_Click(object sender, EventArgs e)
        {
            // AvgValue must be set by the caller; otherwise this writes 0.
            _bank[8] = _avgValue;
            ImpedReferenceTextBox.Text = _bank[8].ToString();            
        }

        /// <summary>
        /// Wired to both voltage boxes, the temperature box and the read-only reference box.
        /// </summary>
        private void OnFloatTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;

           if(!KeyChecker.isFloatKey(e.KeyChar, textBox.Text))          
           {
               e.Handled = true;
               return;
           }

            // Decimal places allowed depend on the box: impedance, temperature, or volt for the
            // rest.
            int roundPlus = RoundPlace.VOLT;
            // Reference equality picks the box, so any box other than these two uses the volt
            // precision.
            if(textBox.Equals(ImpedReferenceTextBox))
                roundPlus = RoundPlace.IMPEDANCE;
            else if(textBox.Equals(TempOverTextBox))
                roundPlus = RoundPlace.TEMP;

            // Backspace skips the length check so digits can always be deleted.
            if (KeyChecker.BACK_CHAR != e.KeyChar && !KeyChecker.ableFloatLength(textBox.Text, textBox.SelectionStart, roundPlus))
           {
               e.Handled = true;
               return;
           }

            if (textBox.SelectionLength > 0)
            {
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                    return;
                }             
            }

            // With a selection, any other accepted key replaces it without the range check below.
            if (textBox.SelectionLength > 0 && e.KeyChar.ToString() != ".")
            {
                return;
            }

            if (e.KeyChar.ToString() == "." && textBox.Text.Length == 0)
            {
                e.Handled = true; // 첫문자로 소숫점을 입력했을 경우
                return;
            }
            
                 
            double preOver = 0;

            // This parses the current text, not the text after the key, so the cap checks below
            // work on the predicted value from the next block.
            if (textBox.Text != "")
                preOver = double.Parse(textBox.Text);

            // Predicts the value after the key: with no '.' and at most two digits, "12" plus '3'
            // gives 123.
            if (preOver.ToString().Length >= 1 && textBox.SelectionStart != 0)
            {
                // The prediction applies only when the value prints as at most two characters, for
                // example "5" with '3' typed gives 53. For "100" there is no prediction, so
                // preOver stays 100 and the 99.99 cap still triggers.
                if (preOver.ToString().Length <= 2 && e.KeyChar != 8 && e.KeyChar != '.' && !textBox.Text.Contains("."))
                {
                    preOver = preOver * 10 + Convert.ToInt32(e.KeyChar.ToString());
                }

                // Typing '0' into "0.0" empties the box and drops the key.
                if (textBox.Text == "0.0" && e.KeyChar != 8)
                    if (e.KeyChar.ToString() == "0")
                    {
                        textBox.Clear();
                        e.Handled = true;
                        return;
                    }
                // After a lone "0", any key but '.' or backspace empties the box and drops the
                // key.
                if (textBox.Text == "0" && e.KeyChar != 8 && e.KeyChar != '.')
                {
                    textBox.Clear();
                    e.Handled = true;
                    return;
                }
            }

            CommonOption option = CommonOption.Instance;


            // Non-temperature limits are capped at 99.99, the temperature limit at 99.9.
            if (!textBox.Equals(TempOverTextBox) && preOver > 99.99)
            {
                // CultureType chooses between the Korean and English message. Clearing the box
                // fires TextChanged, which disables OK until a value is entered.
                if ( option.CultureType == CommonOption.CULTURETYPE.KOREAN)
                    MessageBox.Show("99.99 이상입력 하실 수 없습니다");
                else
                    MessageBox.Show("you cannot input number greater then 99.99");
                textBox.Clear();
            }

            if (textBox.Equals(TempOverTextBox) && preOver> 99.9)
            {
                if (option.CultureType == CommonOption.CULTURETYPE.KOREAN)
                   MessageBox.Show("99.9 이상입력 하실 수 없습니다");
                else
                    MessageBox.Show("you cannot input number greater then 99.9");
                textBox.Clear();
                // Only the temperature box also drops the key that went over the cap.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired only to the fail and warning impedance boxes. KeyChecker.isIntegerKey decides
        /// which characters can get through.
        /// </summary>
        private void OnIntegerTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(!KeyChecker.isIntegerKey(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            else
            {
                TextBox textBox = sender as TextBox;
                // With a selection or an empty box, the key is accepted without the range and zero
                // checks.
                if (textBox.SelectionLength > 0 || textBox.Text == "")
                {
                    return;
                }
                int preDouble = 0;
                preDouble = int.Parse(textBox.Text);
                // Same prediction as the float handler: "99" plus '9' gives 999, allowed; "100"
                // plus '0' gives 1000, rejected.
                if (e.KeyChar != 8 && e.KeyChar != '.' && !textBox.Text.Contains("."))
                {
                    preDouble = preDouble * 10 + Convert.ToInt32(e.KeyChar.ToString());
                }

                // A zero value resets the box to its default: 150 for fail, 130 for warning.
                if (preDouble == 0)
                {
                    textBox.Clear();
                    if (textBox == ImpedFailTextBox)
                        textBox.Text = "150";
                    else
                        textBox.Text = "130";


                    // e.Handled is left false here, so the key is still passed on to the box after
                    // the default is written.
                    return;
                }

                CommonOption option = CommonOption.Instance;
                // For example, "99" with '9' typed gives 999, which is allowed; "100" with '0'
                // typed gives 1000, which shows the message, resets to the default and drops the
                // key.
                if (preDouble > 999)
                {
                   
                    if(option.CultureType == CommonOption.CULTURETYPE.KOREAN)
                      MessageBox.Show("999 이상입력 하실 수 없습니다");
                    else
                        MessageBox.Show("you cannot input number Greater then 999");

                    textBox.Clear();
                    if (textBox == ImpedFailTextBox)
                        textBox.Text = "150";
                    else
                        textBox.Text = "130";
                    e.Handled = true;
                }
            }
        }

        private void OnNecessaryTextBox_TextChanged(object sender, EventArgs e)
        {
            // OK stays disabled while any of the six boxes is empty.
            OkButton.Enabled = OKable;
        }

        /// <summary>
        /// True only when all six bound boxes hold text, including the read-only reference box.
        /// </summary>
        private bool OKable
        {
            get
            {
                return ImpedReferenceTextBox.Text.Length != 0 &&
                    ImpedWarnningTextBox.Text.Length != 0 &&
                    ImpedFailTextBox.Text.Length != 0 &&
                    VoltOverTextBox.Text.Length != 0 &&
                    VoltUnderTextBox.Text.Length != 0 &&
                    TempOverTextBox.Text.Length != 0
                    ;
            }
        }

        /// <summary>
        /// Chooses the unit symbol to match the conversion the bankRow setter applied. It then sets
        /// OK's state once from whatever the bindings put into the boxes.
        /// </summary>
        private void frmAlramProperty_Load(object sender, EventArgs e)
        {
            string tempLabelText = "℃";
            if(CommonOption.Instance.IsFahrenheitTemp)
                tempLabelText = "℉";
            tempLabel.Text = tempLabelText;
            OkButton.Enabled = OKable;
        }

        /// <summary>
        /// Wired to the two voltage boxes and the temperature box; the clear fires TextChanged, so
        /// OK is disabled until a value is typed.
        /// </summary>
        private void VoltOverTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            // A click empties the voltage or temperature box for fresh entry.
            textbox.Clear();
        }

        /// <summary>
        /// Wired to the same three boxes as the mouse-click handler.
        /// </summary>
        private void VoltOverTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Key codes 37 and 38 are the Left and Up arrows; they are suppressed.
            if (e.KeyValue == 37 || e.KeyValue == 38)
                e.Handled = true;
        }
    }
}
