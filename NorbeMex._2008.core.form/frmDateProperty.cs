using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Edits a Dates / ConDates row in place: the measurement time and the tester. The row is
    /// written only when OK is pressed.
    /// </summary>
    public partial class frmDateProperty : Form
    {
        private DataRow _datesRow;

        public frmDateProperty()
        {
            InitializeComponent();
            this.MeasureDatePicker.Format = DateTimePickerFormat.Custom;
            this.MeasureDatePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        }

        public DataRow DatesRow
        {
            get { return _datesRow; }
            set
            {
                _datesRow = value;
                object date = value["MeasureDate"];
                this.MeasureDatePicker.Value = (date is DateTime) ? (DateTime)date : DateTime.Now;
                this.TesterTextBox.Text = RowEditHelper.GetText(value, "Tester");
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            _datesRow["MeasureDate"] = this.MeasureDatePicker.Value;
            RowEditHelper.SetText(_datesRow, "Tester", this.TesterTextBox);

            this.DialogResult = DialogResult.OK;
        }
    }
}
