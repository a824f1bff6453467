/*
 * Shows one connection bank. ResistanceView.LoadBank fills the dataset and the date list. Choosing
 * a date, by the user or by that loading, draws it on the ConChartView that wraps the chart
 * control and reports whether any cell of that date has a resistance state above zero. ReloadData
 * keeps the shown date across a reload by handing loadData a date DataInfo. Reports and Excel
 * export work on the date the combo box shows, and reports go through ResistanceView's static
 * helpers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.Excel;
using NorbeMex._2008.core.option;
using Norbelio.Report;
using PelvaFen.Reports;

namespace PelvaFen.view
{
    /// <summary>
    /// The view of a connection bank: the connection resistance charts of the shown date,
    /// reports and Excel export.
    /// </summary>
    public partial class ConnectionView : UserControl, IBankView
    {
        private DataInfo _currentBankInfo;
        private bool _isReporsitory;
        /// <summary>
        /// Filled by the loader on each loadData. SelectedDate reads its Dates rows by combo box
        /// position, which works because LoadBank adds one item per row in row order.
        /// </summary>
        private readonly UnitDataSet _unitDataSet = new UnitDataSet();
        private readonly IUnitDataLoader _loader = new UnitDataLoaderOfConnection();
        /// <summary>
        /// Made once in the constructor around the designer's chart control, so every redraw goes
        /// to that control.
        /// </summary>
        private ConChartView _chartView;

        public event BankViewHasWarningEventHandler CheckWarning;
        public event EventHandler<DataInfoEventArgs> BankStateChanged;

        public ConnectionView()
        {
            InitializeComponent();
            _chartView = new ConChartView(this.m_axChartFX);
            foreach (ConChartView.CHART_TYPE type in Enum.GetValues(typeof(ConChartView.CHART_TYPE)))
            {
                this.chartTypeComboBox.Items.Add(type);
            }
            // Selecting index 0 raises OnChartTypeChanged, and _chartView already exists at this
            // point, so the type is handed over.
            this.chartTypeComboBox.SelectedIndex = 0;
        }

        public bool IsReporsitory
        {
            get { return _isReporsitory; }
            set { _isReporsitory = value; }
        }

        public DataInfo CurrentBankInfo
        {
            get { return _currentBankInfo; }
        }

        /// <summary> The date the charts show, or null. </summary>
        public UnitDataSet.DatesRow SelectedDate
        {
            get { return this.dateComboBox.SelectedIndex < 0 ? null : _unitDataSet.Dates[this.dateComboBox.SelectedIndex]; }
        }

        public void visibleOn()
        {
            this.Visible = true;
        }

        public void visobleOff()
        {
            this.Visible = false;
        }

        public bool isVisible()
        {
            return this.Visible;
        }

        public void loadData(DataInfo info)
        {
            // Setting the combo's index inside LoadBank raises OnDateChanged, which draws the
            // chosen date. With no dates no index is set, so the empty chart is drawn here
            // instead.
            _currentBankInfo = ResistanceView.LoadBank(_loader, _unitDataSet, info, this.dateComboBox);
            if (this.dateComboBox.Items.Count == 0)
            {
                ShowSelectedDate();
            }

            // Banks[0] is the bank the loader just filled. Its stored state is copied onto the
            // DataInfo and announced only when it is at or above NOMARL and a listener exists.
            UnitDataSet.BanksRow bank = _unitDataSet.Banks[0];
            if (bank.State >= (int)NodeState.NOMARL && BankStateChanged != null)
            {
                _currentBankInfo.State = (NodeState)bank.State;
                BankStateChanged(this, new DataInfoEventArgs(_currentBankInfo));
            }
        }

        private void ShowSelectedDate()
        {
            UnitDataSet.DatesRow date = this.SelectedDate;
            // The type is read again from the combo box before update, so the drawing uses the
            // type shown on the tool strip.
            _chartView.ChartType = (ConChartView.CHART_TYPE)this.chartTypeComboBox.SelectedItem;
            _chartView.update(date);
            // update also runs with a null date, and then the chart is replaced by the empty one.
            if (date == null)
            {
                _chartView.drawEmptyChart();
            }
            if (CheckWarning != null)
            {
                // For connection banks only resistance states count; with no date, false is
                // passed.
                CheckWarning(this, date != null && date.GetCellsRows().Any(c => c.ResistanceState > 0));
            }
        }

        private void OnDateChanged(object sender, EventArgs e)
        {
            ShowSelectedDate();
        }

        private void OnChartTypeChanged(object sender, EventArgs e)
        {
            // The guard covers a selection change before the chart view exists. Only the new type
            // is handed over; the date is not passed again here.
            if (_chartView != null)
            {
                _chartView.ChartType = (ConChartView.CHART_TYPE)this.chartTypeComboBox.SelectedItem;
            }
        }

        public void ReloadData()
        {
            if (_currentBankInfo == null)
            {
                return;
            }
            UnitDataSet.DatesRow date = this.SelectedDate;
            DataInfo info = _currentBankInfo;
            // A DATE DataInfo makes LoadBank select the same date again after reloading, so the
            // date with DateID 12 stays shown. With no date the bank itself is reloaded and the
            // first listed date is chosen.
            if (date != null)
            {
                info = new DataInfo();
                info.IMdbManager = _currentBankInfo.IMdbManager;
                info.DataCategory = _currentBankInfo.DataCategory;
                info.DataType = DataType.DATE;
                info.KeyID = date.DateID;
                info.ParentKeyID = _currentBankInfo.KeyID;
            }
            loadData(info);
        }

        public void refresh()
        {
            ReloadData();
        }

        public void exportExcel(string filePath)
        {
            ExcelExportHelperOfConnection helper = new ExcelExportHelperOfConnection();
            // The temperature sign follows the Fahrenheit option.
            helper.TempSign = CommonOption.Instance.IsFahrenheitTemp ? Properties.Resources.StringSignTempF : Properties.Resources.StringSignTempC;
            helper.exportExcel(filePath, this.SelectedDate);
        }

        public void showHistoryChart()
        {
            using (BankHistoryChart history = new BankHistoryChart())
            {
                history.DataInfo = _currentBankInfo;
                history.ShowDialog(this.FindForm());
            }
        }

        public void showReport(REPORT_TYPE type)
        {
            ResistanceView.ShowReport(GetReport(type), this.FindForm());
        }

        /// <summary>
        /// The report of the shown date: its connection resistance and ohms charts and its table.
        /// </summary>
        public Report GetReport(REPORT_TYPE rtype)
        {
            UnitDataSet.DatesRow date = this.SelectedDate;
            // Without a date there is no report, and ShowReport then shows nothing.
            if (date == null)
            {
                return null;
            }
            // FAIL gives the warning report; every other type gives the plain resistance report.
            Report report = rtype == REPORT_TYPE.FAIL ? new ResistanceWarnReport(_unitDataSet) : new ResistanceReport(_unitDataSet);
            report.SelectedDateID = date.DateID;
            ChartImageInfo images = new ChartImageInfo();
            // The images take the report's chart size, as the resistance view's do.
            this.m_axChartFX.Dock = DockStyle.None;
            this.m_axChartFX.Size = new Size(0x2b7, 0x109);
            // The report images are made at that size, and then the control is docked again to
            // fill the view.
            _chartView.makeReportImages();
            this.m_axChartFX.Dock = DockStyle.Fill;
            // Both BMP files are read through LoadImage so they are not held open. Both slots are
            // marked as having data without checking the cells.
            images.Resistance2D.Image = ResistanceView.LoadImage(Path.Combine(Application.StartupPath, "report", "conresistance.bmp"));
            images.Mixed2D.Image = ResistanceView.LoadImage(Path.Combine(Application.StartupPath, "report", "conOhms.bmp"));
            images.Resistance2D.HasData = images.Mixed2D.HasData = true;
            // The chart is drawn again for the screen after the report images are made.
            _chartView.drawChart();
            report.ChartImageInfo = images;
            return report;
        }
    }
}
