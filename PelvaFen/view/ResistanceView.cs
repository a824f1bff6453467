/*
 * Shows one resistance bank and writes the user's changes back to its database. loadData goes
 * through the static LoadBank, which ConnectionView shares, to fill the dataset and date list.
 * Selecting a date draws it on the ChartView and raises a warning from resistance, voltage or
 * temperature states. Temperature edits and SG readings are written into the site's cell table
 * through MDBManager, and then ReloadData shows the same date again. GetReport combines the
 * current chart images, read back from the report folder, with up to five history chart images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.Excel;
using NorbeMex._2008.core.option;
using Norbelio.Report;
using Pelbenix.Sgultra;
using Pelbenix.Sgultra.Wizard;
using PelvaFen.Reports;

namespace PelvaFen.view
{
    /// <summary>
    /// The view of a resistance bank: charts of the shown date, temperature editing, history,
    /// reports, Excel export and the SG upload buttons.
    /// </summary>
    public partial class ResistanceView : UserControl, IBankView
    {
        private DataInfo _currentBankInfo;
        private bool _isReporsitory;
        /// <summary>
        /// Made on the first GetToolStripButtons call and returned on every later call, so the main
        /// window always gets the same button with one click handler.
        /// </summary>
        private ToolStripButton[] _sgButtons;
        private readonly UnitDataSet _unitDataSet = new UnitDataSet();
        private readonly IUnitDataLoader _loader = new UnitDataLoaderOfResistance();
        private ChartView _chartView;
        /// <summary>
        /// Made on the first SG upload and kept for the view's life; Dispose in the designer file
        /// releases it.
        /// </summary>
        private SGUltraBinder _sgBinder;

        public event BankViewHasWarningEventHandler CheckWarning;
        public event EventHandler<DataInfoEventArgs> BankStateChanged;

        public ResistanceView()
        {
            InitializeComponent();
            _chartView = new ChartView(this.m_axChartFX);
            foreach (ChartView.CHART_TYPE type in Enum.GetValues(typeof(ChartView.CHART_TYPE)))
            {
                // The two SG chart types are offered only when the options support SG; every other
                // type is listed regardless.
                if (CommonOption.Instance.IsSupportSG || (type != ChartView.CHART_TYPE.SgValue && type != ChartView.CHART_TYPE.SgTemp))
                {
                    this.chartTypeComboBox.Items.Add(type);
                }
            }
            // Selecting index 0 raises OnChartTypeChanged, and _chartView already exists at this
            // point.
            this.chartTypeComboBox.SelectedIndex = 0;
            // The edit button is shown only when the options allow temperature editing.
            // ShowSelectedDate enables it only while a date is shown.
            this.editTempButton.Visible = CommonOption.Instance.SupportEditTemp;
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
            // The combo position maps straight onto the Dates rows, since LoadBank adds one item
            // per row in row order.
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

        /// <summary>
        /// Shows a bank with its latest date, or the date given.
        /// </summary>
        public void loadData(DataInfo info)
        {
            // Choosing a date inside LoadBank draws it through OnDateChanged; with no dates the
            // empty chart is drawn below.
            _currentBankInfo = LoadBank(_loader, _unitDataSet, info, this.dateComboBox);
            if (this.dateComboBox.Items.Count == 0)
            {
                ShowSelectedDate();
            }

            // The loader leaves the bank in the first Banks row. Its state is copied and announced
            // only when it is at or above NOMARL and a listener exists.
            UnitDataSet.BanksRow bank = _unitDataSet.Banks[0];
            if (bank.State >= (int)NodeState.NOMARL && BankStateChanged != null)
            {
                _currentBankInfo.State = (NodeState)bank.State;
                BankStateChanged(this, new DataInfoEventArgs(_currentBankInfo));
            }
        }

        /// <summary>
        /// Loads the bank of info (the bank or one of its dates) and lists its dates, choosing the
        /// date given or the latest; choosing one draws it (the view's OnDateChanged). Returns the
        /// bank's DataInfo.
        /// </summary>
        internal static DataInfo LoadBank(IUnitDataLoader loader, UnitDataSet unitDataSet, DataInfo info, ToolStripComboBox dateComboBox)
        {
            // A date is exchanged for its bank, so the loader always loads the whole bank with all
            // its dates.
            DataInfo bankInfo = BankInfoOf(info);
            loader.UnitDataSet = unitDataSet;
            // The cast gives null for an IMdbManager that is not an MDBManager.
            loader.MdbManager = info.IMdbManager as MDBManager;
            loader.loadAll(bankInfo);

            dateComboBox.Items.Clear();
            // selected becomes the position of the date whose DateID matches a DATE info, and
            // otherwise stays 0. For dates with IDs 7, 9 and 12 and a DATE info with KeyID 9,
            // position 1 is chosen.
            int selected = 0;
            foreach (UnitDataSet.DatesRow date in unitDataSet.Dates)
            {
                if (info.DataType == DataType.DATE && date.DateID == info.KeyID)
                {
                    selected = dateComboBox.Items.Count;
                }
                // Each date is listed in the general short date and time pattern of the current
                // culture.
                dateComboBox.Items.Add(date.MesurementDate.ToString("g"));
            }
            if (dateComboBox.Items.Count > 0)
            {
                // Setting the index raises the combo's SelectedIndexChanged, so the view's handler
                // draws the date. With no dates nothing is selected and SelectedDate stays null.
                dateComboBox.SelectedIndex = selected;
            }
            return bankInfo;
        }

        private static DataInfo BankInfoOf(DataInfo info)
        {
            if (info.DataType == DataType.BANK)
            {
                return info;
            }
            // For a date, ParentKeyID is its bank's key. The bank row supplies the SiteID, which
            // becomes the bank DataInfo's ParentKeyID. That siteID is later used to reach the cell
            // table.
            DataRow bank = info.IMdbManager.getDataRow(info.DataCategory, DataType.BANK, info.ParentKeyID);
            DataInfo bankInfo = new DataInfo();
            bankInfo.IMdbManager = info.IMdbManager;
            bankInfo.DataCategory = info.DataCategory;
            bankInfo.DataType = DataType.BANK;
            bankInfo.KeyID = info.ParentKeyID;
            bankInfo.ParentKeyID = (int)bank["SiteID"];
            return bankInfo;
        }

        private void ShowSelectedDate()
        {
            UnitDataSet.DatesRow date = this.SelectedDate;
            _chartView.ChartType = (ChartView.CHART_TYPE)this.chartTypeComboBox.SelectedItem;
            _chartView.update(date);
            if (date == null)
            {
                _chartView.drawEmptyChart();
            }
            this.editTempButton.Enabled = date != null;
            if (CheckWarning != null)
            {
                // Any cell of the date with a resistance, voltage or temperature state above zero
                // raises the warning; with no date, false is passed.
                bool isWarning = date != null && date.GetCellsRows().Any(c => c.ResistanceState > 0 || c.VoltageState > 0 || c.TemperatureState > 0);
                CheckWarning(this, isWarning);
            }
        }

        private void OnDateChanged(object sender, EventArgs e)
        {
            ShowSelectedDate();
        }

        private void OnChartTypeChanged(object sender, EventArgs e)
        {
            if (_chartView != null)
            {
                _chartView.ChartType = (ChartView.CHART_TYPE)this.chartTypeComboBox.SelectedItem;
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
            // Passing a DATE DataInfo for the shown date makes LoadBank select that date again.
            // With no date the bank reloads and its first listed date is chosen.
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

        #region temperature edit

        private void OnEditTempButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedDate == null)
            {
                return;
            }
            // Not disposed here: on Mono its Dispose fails resetting the sort of a relation-bound source.
            EditListForm editForm = new EditListForm();
            editForm.UnitDataSet = _unitDataSet;
            editForm.CurrentBankRow = _unitDataSet.Banks[0];
            editForm.DateID = this.SelectedDate.DateID;
            editForm.DataIdPosition = this.dateComboBox.SelectedIndex;
            editForm.SelectedRowIndex = 0;
            editForm.ShowDialog(this.FindForm());
            // EditCellList holds the IDs of the cells changed in the dialog; nothing is written
            // when it is empty.
            if (editForm.EditCellList.Count > 0)
            {
                SaveTemperatures(editForm.EditCellList);
            }
        }

        /// <summary>
        /// Writes the edited temperatures (shown in the unit the options choose, stored in Celsius)
        /// into the bank's cell table, then shows the bank again with its states worked out anew.
        /// </summary>
        internal void SaveTemperatures(IEnumerable<int> cellIDs)
        {
            // The bank's ParentKeyID is its site ID (see BankInfoOf), and the cell table is read
            // per site.
            MDBManager mdb = _currentBankInfo.IMdbManager as MDBManager;
            int siteID = _currentBankInfo.ParentKeyID;
            DataTable cellTable = mdb.getCellTable(DataCategory.RESISTANCE, siteID);
            foreach (int cellID in cellIDs)
            {
                UnitDataSet.CellsRow cell = _unitDataSet.Cells.FindByCellID(cellID);
                DataRow stored = cellTable.Select("CellID=" + cellID).FirstOrDefault();
                // A cell missing from either the dataset or the stored table is skipped; the other
                // cells are still written.
                if (cell == null || stored == null)
                {
                    continue;
                }
                if (cell.IsTemperatureNull())
                {
                    stored["Temperature"] = DBNull.Value;
                }
                else
                {
                    // In Fahrenheit mode the value is converted with TempMath.ToCentigrade before
                    // storing; in Celsius mode it goes in unchanged.
                    stored["Temperature"] = CommonOption.Instance.IsFahrenheitTemp ? TempMath.ToCentigrade(cell.Temperature) : cell.Temperature;
                }
            }
            // One update writes all changed rows for the site. ReloadData then reloads with the
            // same date selected.
            mdb.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.CELL).update(siteID);
            ReloadData();
        }

        #endregion

        #region SG upload

        /// <summary>
        /// The SG upload button the main window adds to its tool strip.
        /// </summary>
        public ToolStripButton[] GetToolStripButtons()
        {
            if (_sgButtons == null)
            {
                // A single SG button, whose click runs the density upload wizard.
                ToolStripButton sgButton = new ToolStripButton("SG");
                sgButton.Name = "sgUploadButton";
                sgButton.ToolTipText = "S.G. upload";
                sgButton.Click += new EventHandler(this.OnSGUploadButton_Click);
                _sgButtons = new ToolStripButton[] { sgButton };
            }
            return _sgButtons;
        }

        private void OnSGUploadButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedDate == null)
            {
                return;
            }
            if (_sgBinder == null)
            {
                _sgBinder = new SGUltraBinder();
            }
            using (DensityUploadWizard wizard = new DensityUploadWizard(_sgBinder))
            {
                // The handler writes the readings while the wizard runs; the view reloads only
                // after the wizard closes with OK.
                wizard.SavingSGDatas += new EventHandler<SavingSGDataEventArgs>(this.OnSavingSGDatas);
                if (wizard.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    ReloadData();
                }
            }
        }

        /// <summary>
        /// Runs on the wizard's worker: each reading goes into the cell of its number on the shown
        /// date (a cell that has none yet is added), keeping the cell's other readings.
        /// </summary>
        internal void OnSavingSGDatas(object sender, SavingSGDataEventArgs e)
        {
            MDBManager mdb = _currentBankInfo.IMdbManager as MDBManager;
            int siteID = _currentBankInfo.ParentKeyID;
            // All readings go to the date selected when the upload runs.
            int dateID = this.SelectedDate.DateID;
            IDataBaseSection cells = mdb.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.CELL);
            DataTable cellTable = mdb.getCellTable(DataCategory.RESISTANCE, siteID);
            SGData[] list = e.SGDataList;
            for (int i = 0; i < list.Length; i++)
            {
                SGData data = list[i];
                // A reading with a cell number below 1 is skipped but still counted in the
                // progress.
                if (data.CellNo >= 1)
                {
                    string cellName = data.CellNo.ToString(CultureInfo.InvariantCulture);
                    // The cell is matched by its number as invariant text and by the date, so the
                    // same number on another date is left alone.
                    DataRow stored = cellTable.Select(string.Format(CultureInfo.InvariantCulture, "CellName = '{0}' AND DateID = {1}", cellName, dateID)).FirstOrDefault();
                    // An existing row is copied, so its other readings are kept; otherwise a new
                    // row for the site is made.
                    DataRow row = stored != null ? cells.copyDataRow(stored, siteID) : cells.newDataRow(siteID);
                    row["CellName"] = cellName;
                    cells.setParentID(row, dateID);
                    row["SgValue"] = data.Data;
                    // A null unit is stored as an empty string; other units are trimmed.
                    row["SgUnit"] = (data.Unit ?? "").Trim();
                    row["SgtValue"] = data.Temperature;
                    row["SgtUnit"] = data.TempUnit;
                    cells.AddDataRow(row, siteID);
                }
                if (e.Worker != null)
                {
                    // Progress is a whole percent with an i/n text. Three readings report 33 with
                    // 1/3, 66 with 2/3 and 100 with 3/3. The division sits inside the loop, so an
                    // empty list never reaches it.
                    e.Worker.ReportProgress((i + 1) * 100 / list.Length, string.Format(CultureInfo.InvariantCulture, "{0}/{1}", i + 1, list.Length));
                }
            }
            // One update writes every added row for the site after the loop; an empty list still
            // reaches it.
            cells.update(siteID);
        }

        #endregion

        public void exportExcel(string filePath)
        {
            ExcelExportHelperOfResistance helper = new ExcelExportHelperOfResistance();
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
            ShowReport(GetReport(type), this.FindForm());
        }

        /// <summary> Shows a report in the report viewer (preview, memo, print); null shows nothing. </summary>
        internal static void ShowReport(Report report, IWin32Window owner)
        {
            if (report == null)
            {
                return;
            }
            // The report, the print document and the report form are all disposed once the viewer
            // closes.
            using (report)
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
            using (ReportForm reportForm = new ReportForm(report))
            {
                // Inserting a memo stores the form's memo text on the report and sets bApply to
                // false.
                reportForm.InsertedMemo += (s, e) => { report.bApply = false; report.Memo = reportForm.GetMemoString(); };
                report.BindDocument(document);
                reportForm.Document = document;
                reportForm.BindPageCounter(report);
                reportForm.ShowDialog(owner);
                // The page counter and then the document are unbound, in reverse order of binding,
                // after the dialog returns.
                reportForm.UnbindPageCounter();
                report.UnbindDocument(document);
            }
        }

        /// <summary>
        /// NOMARL gives the standard report (with the SG columns when SG is on), FAIL the report of
        /// the cells past a limit; both print the charts of the shown date and the history charts.
        /// </summary>
        public Report GetReport(REPORT_TYPE rtype)
        {
            UnitDataSet.DatesRow date = this.SelectedDate;
            if (date == null)
            {
                return null;
            }
            Report report;
            if (rtype == REPORT_TYPE.FAIL)
            {
                // FAIL always wins. Otherwise the SG option picks the report with SG columns over
                // the plain one.
                report = new ResistanceWarnReport(_unitDataSet);
            }
            else if (CommonOption.Instance.IsSupportSG)
            {
                report = new ResistanceWithSGReport(_unitDataSet);
            }
            else
            {
                report = new ResistanceReport(_unitDataSet);
            }
            report.SelectedDateID = date.DateID;

            ChartImageInfo images = new ChartImageInfo();
            // The 2D images are the two BMP files in the report folder under the startup path,
            // read after makeReportImages runs. drawChart then draws the screen chart again.
            _chartView.makeReportImages();
            images.Resistance2D.Image = LoadImage(Path.Combine(Application.StartupPath, "report", "resistance.bmp"));
            images.Mixed2D.Image = LoadImage(Path.Combine(Application.StartupPath, "report", "voltOhms.bmp"));
            // Both 2D slots are marked as having data without checking them.
            images.Resistance2D.HasData = images.Mixed2D.HasData = true;
            _chartView.drawChart();

            List<MemoryStream> streams = new List<MemoryStream>();
            using (BankHistoryChart history = new BankHistoryChart())
            {
                history.DataInfo = _currentBankInfo;
                history.InitChartData();
                history.MakeReportImages(streams);
            }
            // History images fill these slots in order. Extra streams are ignored, and a slot
            // without a stream keeps no data. With three streams, Resistance3D, Voltage3D and
            // Temp3D are filled and Sg3D and Sgt3D stay empty.
            ChartImageData[] slots = { images.Resistance3D, images.Voltage3D, images.Temp3D, images.Sg3D, images.Sgt3D };
            for (int i = 0; i < streams.Count && i < slots.Length; i++)
            {
                // The stream is rewound before the image is read. The streams are not disposed,
                // because an image from Image.FromStream needs its stream for as long as it lives.
                streams[i].Position = 0;
                slots[i].Image = Image.FromStream(streams[i]);
                slots[i].HasData = true;
            }
            report.ChartImageInfo = images;
            return report;
        }

        /// <summary> An image read into memory, so the file stays free for the next export. </summary>
        internal static Image LoadImage(string path)
        {
            // The MemoryStream stays with the image, because GDI+ needs the stream for an image
            // read from one.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
