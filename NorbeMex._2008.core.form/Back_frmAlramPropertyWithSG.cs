/*
 * A dialog for editing the alarm limits of one bank or connected-bank row: impedance reference,
 * warning and failure levels, under- and over-voltage, and over-temperature. The caller assigns
 * bankRow, which binds the row to the text boxes and, when alarm logging is on, stores a snapshot
 * of the current limits. When Fahrenheit display is on, the temperature column is converted to
 * Fahrenheit on assignment and back to Celsius on OK. On OK, if IsRepository is set and a snapshot
 * exists, an entry is built from the row and written only when it differs from the snapshot.
 * Cancel sets only the dialog result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.option;
using System.Data;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.User;
using NorbeMex._2008.AlarmLog;

namespace NorbeMex._2008.core.form
{
    public class Back_frmAlramPropertyWithSG : Form
    {
        /// <summary>
        /// The row being edited. Its columns are read by index: 0 and 1 for the log id and name, 8
        /// to 13 for the limits, and 14 for the standard value.
        /// </summary>
        private DataRow _bank;

        /// <summary>
        /// Written to the reference column by AvgButton. It stays 0 unless the caller sets
        /// AvgValue.
        /// </summary>
        private double _avgValue;

        /// <summary>
        /// Set by the bankRow setter only when logging is on. While it is null, OK writes no log
        /// entry.
        /// </summary>
        private AlarmLogData _oldAlarmLog;

        private bool _isRepository;

        /// <summary>
        /// Holds the binding source. It is disposed in Dispose.
        /// </summary>
        private IContainer components;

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

        /// <summary>
        /// The designer gives it the BanksRow type as a schema. The bankRow setter replaces it with
        /// the actual row.
        /// </summary>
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
        /// bankRow must be assigned before OK, Std or Avg is clicked, because those handlers index
        /// _bank.
        /// </summary>
        public Back_frmAlramPropertyWithSG()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {

            // Converts the temperature back to Celsius, rounded to one decimal, before the log
            // entry is built, so both the stored and the logged value are Celsius.
            if (CommonOption.Instance.IsFahrenheitTemp && DBNull.Value != _bank[13])
            {
                // At this point the column holds the Fahrenheit value written by the setter. For
                // example, 77.0 is converted to 25.0.
                double celsiusTemp = (double)_bank[13];
                _bank[13] = Math.Round(TempMath.ToCentigrade(celsiusTemp), 1, MidpointRounding.AwayFromZero);
            }

            
            // All three conditions must hold: repository mode, the logging option, and a snapshot
            // taken at assignment.
            if (this.IsRepository && CommonOption.Instance.IsSupportalarmLog && _oldAlarmLog!= null)
            {
                AlarmLogData alarmLogData = MakeAlarmLogData(_bank);
                // An entry is written only when at least one limit or the name or id differs from
                // the snapshot.
                if (!alarmLogData.EqualValue(_oldAlarmLog))
                {
                    // InitAdapters runs before Insert, and the manager is disposed as soon as the
                    // entry is written.
                    using (var alarmLogManager = new AlarmLogManager())
                    {
                        alarmLogManager.InitAdapters();
                        alarmLogManager.Insert(alarmLogData);
                    }
                }
            }
            
            // For a dialog opened with ShowDialog, setting DialogResult closes it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Read only by OkButton_Click.
        /// </summary>
        public Boolean IsRepository
        {
            get { return _isRepository; }
            set { _isRepository = value; }
        }

        public DataRow bankRow
        {
            get
            {
                return _bank;
            }
            set
            {
                // Only bank and connected-bank rows are accepted. Any other row throws.
                if (!(value is RepositoryDataSet.BanksRow) && !(value is RepositoryDataSet.ConBanksRow))
                {
                    throw new NotImplementedException("input invalidate datarow");
                }

                _bank = value;

                // The temperature column is converted to Fahrenheit in place so the bound text box
                // shows it. For example, 25.0 becomes 77.0. OkButton_Click converts it back.
                if (CommonOption.Instance.IsFahrenheitTemp && DBNull.Value != _bank[13])
                {
                    double centigradeTemp = (double)_bank[13];
                    _bank[13] = Math.Round(TempMath.ToFahrenheit(centigradeTemp), 1, MidpointRounding.AwayFromZero);
                }

                // The binding is set after the conversion, so the text boxes show the converted
                // value.
                this.repositoryDataSet_BanksRowBindingSource.DataSource = _bank;

                // The snapshot is taken after the conversion, so its temperature is in Fahrenheit
                // until the next line corrects it.
                if (CommonOption.Instance.IsSupportalarmLog)
                {
                    _oldAlarmLog = MakeAlarmLogData(_bank);
                    // This keeps the snapshot in Celsius so it matches the entry built in OK. For
                    // example, 77.0 becomes 25.0 again, and an unchanged limit compares equal.
                    if (CommonOption.Instance.IsFahrenheitTemp && DBNull.Value != _bank[13])
                        _oldAlarmLog.TempOver = Math.Round(TempMath.ToCentigrade(_oldAlarmLog.TempOver), 1, MidpointRounding.AwayFromZero);
                }
            }
        }

        public AlarmLogData MakeAlarmLogData(DataRow bankRow)
        {
            // The log type follows the row type. The values are read from columns 8 to 13 of the
            // assigned row.
            AlarmLogType type = bankRow is RepositoryDataSet.BanksRow ? AlarmLogType.Bank : AlarmLogType.ConBank;
            // The timestamp is the current local time. Column 0 is unboxed as int, so the id
            // column must hold an int.
            AlarmLogData alarmLogData = new AlarmLogData(type, DateTime.Now, (int)_bank[0], Convert.ToString(_bank[1]), 0, "", "");
            alarmLogData.ImpedUnit = GetDouble(_bank[8]);
            alarmLogData.ImpedWarn = GetDouble(_bank[9]);
            alarmLogData.ImpedBad = GetDouble(_bank[10]);
            alarmLogData.VoltUnder = GetDouble(_bank[11]);
            alarmLogData.VoltOver = GetDouble(_bank[12]);
            alarmLogData.TempOver = GetDouble(_bank[13]);


            // User fields are filled only when user authentication is on.
            if (CommonOption.Instance.IsSupportUserAuth)
            {
                // The local session is read without a null check, so it must exist when
                // authentication is on.
                UserSession us = UserSessionContainer.Instance.LocalUserSession;
                alarmLogData.UserNo = us.Id;
                alarmLogData.UserID = us.UserId;
                alarmLogData.UserName = us.UserName;
            }

            return alarmLogData;
        }

        /// <summary>
        /// The column must hold a boxed double. Any other boxed type fails the cast.
        /// </summary>
        private double GetDouble(object obj)
        {
            // A null column is read as 0, so a null limit and a zero limit compare equal in the
            // log.
            if (obj == DBNull.Value)
                return 0;
            return (double)obj;
        }

        public double AvgValue
        {
            get { return _avgValue; }
            set { _avgValue = value; }
        }

        private void StdButton_Click(object sender, EventArgs e)
        {
            // Column 14 is the source for the reference. StdButton writes it into column 8.
            if (_bank[14] != null)
            {
                object stdValue = _bank[14];
                // A null standard value sets the reference to 0. Otherwise it is rounded to the
                // impedance decimal places.
                if (stdValue == null || stdValue == DBNull.Value)
                {
                    _bank[8] = 0;
                    // Setting the text directly shows the new value at once and raises
                    // TextChanged, which re-enables OK.
                    ImpedReferenceTextBox.Text = "0";
                }
                else
                {
                    // Math.Round without a mode rounds midpoints to the nearest even digit.
                    _bank[8] = Math.Round((double)stdValue, RoundPlace.IMPEDANCE);
                    ImpedReferenceTextBox.Text = _bank[8].ToString();
                }
            }

        }

        private void AvgButton_Click(object sender, EventArgs e)
        {
            // The average is written without rounding.
            _bank[8] = _avgValue;
            // The text box shows the double's default string form, not the N3 format of the
            // binding.
            ImpedReferenceTextBox.Text = _bank[8].ToString();

        }

        private void OnFloatTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Keys that cannot form a decimal number are rejected before any length check.
            if (!KeyChecker.isFloatKey(e.KeyChar, tb.Text))
            {
                e.Handled = true;
                return;
            }

            // The allowed decimal places depend on the box: impedance for the reference,
            // temperature for the over-temperature limit, voltage for the others.
            int decimalPlace = RoundPlace.VOLT;
            // Boxes are matched by reference. Any unmatched float box falls back to voltage
            // places.
            if (tb.Equals(ImpedReferenceTextBox))
            {
                decimalPlace = RoundPlace.IMPEDANCE;
            }
            else if (tb.Equals(TempOverTextBox))
            {
                decimalPlace = RoundPlace.TEMP;
            }

            // Backspace skips the length check, so digits can still be deleted when the box is
            // full.
            if (KeyChecker.BACK_CHAR != e.KeyChar && !KeyChecker.ableFloatLength(tb.Text, tb.SelectionStart, decimalPlace))
            {
                e.Handled = true;
                return;
            }


        }

        /// <summary>
        /// The impedance warning and failure boxes accept whole numbers only.
        /// </summary>
        private void OnIntegerTypeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejected keys are marked handled, so they never reach the text box.
            if (!KeyChecker.isIntegerKey(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// All six limit boxes share this handler, so every edit re-checks every box.
        /// </summary>
        private void OnNecessaryTextBox_TextChanged(object sender, EventArgs e)
        {
            // OK stays disabled while any limit box is empty.
            if (ImpedReferenceTextBox.Text.Length == 0 || ImpedWarnningTextBox.Text.Length == 0 || ImpedFailTextBox.Text.Length == 0
                || VoltOverTextBox.Text.Length == 0 || VoltUnderTextBox.Text.Length == 0 || TempOverTextBox.Text.Length == 0)
            {
                OkButton.Enabled = false;
                return;
            }
            OkButton.Enabled = true;

        }

        /// <summary>
        /// Only the unit label changes. The value was already converted by the bankRow setter.
        /// </summary>
        private void frmAlramProperty_Load(object sender, EventArgs e)
        {
            string unit = "℃";
            if (CommonOption.Instance.IsFahrenheitTemp)
            {
                unit = "℉";
            }
            tempLabel.Text = unit;
        }

        /// <summary>
        /// Disposes the designer container, and with it the binding source, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each limit box binds Text to a named column with a number format: N3 for the reference,
        /// N0 for the impedance levels, N2 for voltage and N1 for temperature. OnValidation writes
        /// a box into the row only when it passes validation on losing focus. Each box also gets
        /// the shared TextChanged handler and the float or integer KeyPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlramProperty));
            this.TempOverTextBox = new System.Windows.Forms.TextBox();
            this.repositoryDataSet_BanksRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VoltUnderTextBox = new System.Windows.Forms.TextBox();
            this.VoltOverTextBox = new System.Windows.Forms.TextBox();
            this.ImpedFailTextBox = new System.Windows.Forms.TextBox();
            this.ImpedWarnningTextBox = new System.Windows.Forms.TextBox();
            this.ImpedReferenceTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ResistanceGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.impLabel = new System.Windows.Forms.Label();
            this.AvgButton = new System.Windows.Forms.Button();
            this.StdButton = new System.Windows.Forms.Button();
            this.VoltageGroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TempGroupBox = new System.Windows.Forms.GroupBox();
            this.tempLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).BeginInit();
            this.ResistanceGroupBox.SuspendLayout();
            this.VoltageGroupBox.SuspendLayout();
            this.TempGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TempOverTextBox
            // 
            this.TempOverTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "temper_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N1"));
            resources.ApplyResources(this.TempOverTextBox, "TempOverTextBox");
            this.TempOverTextBox.Name = "TempOverTextBox";
            this.TempOverTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.TempOverTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // repositoryDataSet_BanksRowBindingSource
            // 
            this.repositoryDataSet_BanksRowBindingSource.DataSource = typeof(NorbeMex._2008.core.dataBase.RepositoryDataSet.BanksRow);
            // 
            // VoltUnderTextBox
            // 
            this.VoltUnderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "bottom_volt_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltUnderTextBox, "VoltUnderTextBox");
            this.VoltUnderTextBox.Name = "VoltUnderTextBox";
            this.VoltUnderTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltUnderTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // VoltOverTextBox
            // 
            this.VoltOverTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "top_volt_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltOverTextBox, "VoltOverTextBox");
            this.VoltOverTextBox.Name = "VoltOverTextBox";
            this.VoltOverTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltOverTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // ImpedFailTextBox
            // 
            this.ImpedFailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "imped_alarm2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedFailTextBox, "ImpedFailTextBox");
            this.ImpedFailTextBox.Name = "ImpedFailTextBox";
            this.ImpedFailTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedFailTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedWarnningTextBox
            // 
            this.ImpedWarnningTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_alarm1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedWarnningTextBox, "ImpedWarnningTextBox");
            this.ImpedWarnningTextBox.Name = "ImpedWarnningTextBox";
            this.ImpedWarnningTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedWarnningTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedReferenceTextBox
            // 
            this.ImpedReferenceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_unit", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N3"));
            resources.ApplyResources(this.ImpedReferenceTextBox, "ImpedReferenceTextBox");
            this.ImpedReferenceTextBox.Name = "ImpedReferenceTextBox";
            this.ImpedReferenceTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedReferenceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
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
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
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
            this.AvgButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.AvgButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.AvgButton, "AvgButton");
            this.AvgButton.Name = "AvgButton";
            this.AvgButton.UseVisualStyleBackColor = false;
            this.AvgButton.Click += new System.EventHandler(this.AvgButton_Click);
            // 
            // StdButton
            // 
            this.StdButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.StdButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.StdButton, "StdButton");
            this.StdButton.Name = "StdButton";
            this.StdButton.UseVisualStyleBackColor = false;
            this.StdButton.Click += new System.EventHandler(this.StdButton_Click);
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
            // Back_frmAlramPropertyWithSG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TempGroupBox);
            this.Controls.Add(this.VoltageGroupBox);
            this.Controls.Add(this.ResistanceGroupBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "frmAlramProperty";
            this.Load += new System.EventHandler(this.frmAlramProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).EndInit();
            this.ResistanceGroupBox.ResumeLayout(false);
            this.ResistanceGroupBox.PerformLayout();
            this.VoltageGroupBox.ResumeLayout(false);
            this.VoltageGroupBox.PerformLayout();
            this.TempGroupBox.ResumeLayout(false);
            this.TempGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
