/*
 * Shows one bank's per-cell measurement history as 3D column charts, with one chart area per
 * quantity (resistance, voltage, temperature, SG, SG temperature) and one series per measurement
 * date in each area. On load, InitChartData fills unitDataSet1 through the unit data loader, fills
 * the period combo boxes, builds every series and axis range in InitMsChart, then drawChart shows
 * only the area whose radio button is checked. The period combo boxes only move selections; the
 * charts are rebuilt from them when the search button is clicked. MakeReportImages renders each
 * area on its own from a serialized copy of the chart. DataInfo must be set before the form loads.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using NorbeMex._2008.core;
using System.Windows.Forms.DataVisualization.Charting;
using PelvaFen.Properties;
using PelvaFen.view;

namespace PelvaFen {
	public partial class BankHistoryChart : Form {
		/// <summary>
		/// Each of these flags is cleared at the start of InitMsChart and set once any cell in the
		/// selected period has a non-null value for that quantity; SG flags can only turn on when
		/// SG support is enabled.
		/// </summary>
		private bool _hasResistData;
		public bool HasResistData {
			get { return _hasResistData; }
			set { _hasResistData = value; }
		}
		private bool _hasVoltageData;
		public bool HasVoltageData {
			get { return _hasVoltageData; }
			set { _hasVoltageData = value; }
		}
		private bool _hasTempData;
		public bool HasTempData {
			get { return _hasTempData; }
			set { _hasTempData = value; }
		}
		private bool _hasSGData;
		public bool HasSGData {
			get { return _hasSGData; }
			set { _hasSGData = value; }
		}
		private bool _hasSGTData;
		public bool HasSGTData {
			get { return _hasSGTData; }
			set { _hasSGTData = value; }
		}

		/// <summary>
		/// Axis-scaling accumulators, one per chart area: ReSetMsChart resets them, InitMsChart
		/// widens them with thresholds and readings, and their MaxRange, MinRange and Step become
		/// that area's Y axis settings.
		/// </summary>
		private MinMaxValue _voltMinMax;
		private MinMaxValue _resistMinMax;
		private MinMaxValue _tempMinMax;
		private MinMaxValue _sgMinMax;
		private MinMaxValue _sgtMinMax;

		private List<Series> _resistList = new List<Series>();
		private List<Series> _voltList = new List<Series>();
		private List<Series> _tempList = new List<Series>();
		private List<Series> _sgList = new List<Series>();
		private List<Series> _sgtList = new List<Series>();

		//constract 
		public BankHistoryChart() {
			InitializeComponent();
			if (!NorbeMex._2008.core.option.CommonOption.Instance.IsSupportSG) {
				// The offset is twice the SG-temperature button width. chartControlPanel shrinks
				// by it and moves right by the same amount, so its right edge stays put. Example:
				// a width of 60 gives 120, so the panel loses 120 pixels of width and its Left
				// grows by 120.
				var bSgOffset = sgtRadioButton.Width + sgtRadioButton.Width;
				sgRadioButton.Visible = sgtRadioButton.Visible = false;
				innerChartPanel.Width -= bSgOffset;
				innerPeriodControlPanel.Left -= bSgOffset;
				chartControlPanel.Width -= bSgOffset;
				chartControlPanel.Left += bSgOffset;
			}
		}

		/// <summary>
		/// Resistance loader by default; initDatas swaps in a connection loader when the
		/// DataCategory is CONNECTION.
		/// </summary>
		private NorbeMex._2008.core.data.IUnitDataLoader _unitDataLoader = new NorbeMex._2008.core.data.UnitDataLoaderOfResistance();
		/// <summary>
		/// Must be assigned before the Load event, because initDatas reads DataCategory and
		/// IMdbManager from it.
		/// </summary>
		private NorbeMex._2008.core.dataBase.DataInfo _dataInfo;
		public NorbeMex._2008.core.dataBase.DataInfo DataInfo {
			get { return _dataInfo; }
			set { _dataInfo = value; }
		}
		/// <summary>
		/// The designer-created data set that the loader fills and that every chart and combo box
		/// reads from.
		/// </summary>
		public NorbeMex._2008.core.data.UnitDataSet UnitDataSet {
			get { return unitDataSet1; }
		}

		private void FormLoad(object sender, EventArgs e) {
			InitChartData();
		}

		/// <summary>
		/// Number of cell rows under the first Dates row, set in initDatas.
		/// </summary>
		int m_totalCellCount;
		#region *** InitChartData ***
		public void InitChartData() {
			// The unit sign is appended to the radio button text, so each call to this method adds
			// it again. Data must be loaded before InitMsChart, because the chart reads its period
			// from the combo boxes that initDatas fills.
			var bStrTemp = Resources.StringSignTempC;
			if (NorbeMex._2008.core.option.CommonOption.Instance.IsFahrenheitTemp) {
				bStrTemp = Resources.StringSignTempF;
			}
			TempRadioButton.Text += bStrTemp;
			initDatas();
			InitMsChart();
			drawChart();
		}
		#endregion
		#region *** initDatas ***
		protected void initDatas() {
			if (DataInfo.DataCategory == NorbeMex._2008.core.constants.DataCategory.CONNECTION) _unitDataLoader = new NorbeMex._2008.core.data.UnitDataLoaderOfConnection();
			_unitDataLoader.UnitDataSet = unitDataSet1;
			// The as cast gives null when the manager is not an MDBManager.
			_unitDataLoader.MdbManager = DataInfo.IMdbManager as NorbeMex._2008.core.dataBase.MDBManager;
			_unitDataLoader.loadAll(DataInfo);
			initComboBox();
			// Indexing Dates[0] throws when the loader produced no date rows.
			m_totalCellCount = UnitDataSet.Dates[0].GetCellsRows().Length;
		}
		#endregion

		#region *** drawChart ***
		private void drawChart() {
			// The Axis values double as chart-area indexes: 0 is resistChartArea and 1 is
			// voltChartArea, and indexes 2 to 4 are temperature, SG and SG temperature, following
			// the order the designer adds them. The radio buttons share one panel, so only one
			// area is visible at a time.
			var resistChart = chart1.ChartAreas[(int)Axis.AXIS_Y];
			var voltChart = chart1.ChartAreas[(int)Axis.AXIS_Y2];
			var tempChart = chart1.ChartAreas[2];
			var sgChart = chart1.ChartAreas[3];
			var sgtChart = chart1.ChartAreas[4];

			resistChart.Visible = ImpRadioButton.Checked;
			voltChart.Visible = VoltRadioButton.Checked;
			tempChart.Visible = TempRadioButton.Checked;
			sgChart.Visible = sgRadioButton.Checked;
			sgtChart.Visible = sgtRadioButton.Checked;
		}
		#endregion
		
		protected void initComboBox() {
			startDateComboBox.Items.Clear();
			endDateComboBox.Items.Clear();
			// An empty filter with a descending sort lists every date newest first, so index 0 is
			// the latest date and the last index is the oldest.
			var dateTable = UnitDataSet.Dates.Select("", "MesurementDate DESC") as NorbeMex._2008.core.data.UnitDataSet.DatesRow[];
			foreach(var row in dateTable) {
				startDateComboBox.Items.Add(row.MesurementDate);
				endDateComboBox.Items.Add(row.MesurementDate);
			}
			// The defaults span the whole history: start at the oldest date and end at the newest.
			// Each assignment fires the matching SelectedIndexChanged handler.
			startDateComboBox.SelectedIndex = startDateComboBox.Items.Count - 1;
			endDateComboBox.SelectedIndex = 0;
			autoPeriodComboBox.Items.Clear();
			autoPeriodComboBox.Items.Add(Resources.StrListOfLatest1);
			autoPeriodComboBox.Items.Add(Resources.StrListOfLatest2);
			autoPeriodComboBox.Items.Add(Resources.StrListOfLatest3);
			autoPeriodComboBox.Items.Add(Resources.StrListOfLatest4);
			autoPeriodComboBox.Items.Add(Resources.StrListOfLatest5);
			// Puts the text into the edit box rather than selecting one of the five entries, so no
			// period handler runs from this line.
			autoPeriodComboBox.SelectedText = Resources.StrListOfLatestEvent;
		}

		#region *** getDatesBySelectedPeriod ***
		private NorbeMex._2008.core.data.UnitDataSet.DatesRow[] getDatesBySelectedPeriod() {
			var bBank = UnitDataSet.Banks[0];
			// DataTable filter syntax needs dates inside # in invariant MM/dd/yyyy form. The times
			// make both end days inclusive. Example: a start of 1 Sep 2008 and an end of 4 Sep
			// 2008 give >=#09/01/2008 00:00:00# and <=#09/04/2008 23:59:59#. Only rows for the
			// first bank are selected, and both combo boxes need a selected item for the DateTime
			// casts to succeed.
			var bSelect = string.Format(
				"BankID={0} AND MesurementDate>=#{1} 00:00:00# And MesurementDate<=#{2} 23:59:59#"
				,bBank.BankID
				,((DateTime)startDateComboBox.SelectedItem).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
				,((DateTime)endDateComboBox.SelectedItem).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
			var bSort = "MesurementDate DESC";
			var bDateTable = UnitDataSet.Dates.Select(bSelect, bSort) as NorbeMex._2008.core.data.UnitDataSet.DatesRow[];
			return bDateTable;
		}
		#endregion
		#region *** drawImpChart Methods ***
		private void DrawImpChart() {
		}
		#endregion

		#region *** SetMinMax ***
		private void SetMinMax(Axis axis, MinMaxValueOld minMaxValue) {
		}
		#endregion

		#region *** getCfxAxisIndex ***
		/// <summary>
		/// Maps the local Axis to the ChartfxLib index; any value other than the two listed falls
		/// back to AXIS_Y.
		/// </summary>
		private ChartfxLib.CfxAxisIndex getCfxAxisIndex(Axis axis) {
			switch (axis) {
			case Axis.AXIS_Y: return ChartfxLib.CfxAxisIndex.AXIS_Y;
			case Axis.AXIS_Y2: return ChartfxLib.CfxAxisIndex.AXIS_Y2;
			default: break;
			}
			return ChartfxLib.CfxAxisIndex.AXIS_Y;
		}
		#endregion

		#region *** DrawVoltageChart Methods ***
		private void DrawVoltageChart() {
		}
		#endregion

		private bool IsVoltageUnder(NorbeMex._2008.core.data.UnitDataSet.BanksRow bank, double curValue) {
			return (!bank.IsOverVoltageNull() && (curValue < bank.UnderVoltage));
		}

		/// <summary>
		/// True only when an over-voltage threshold is set and the value is strictly above it.
		/// </summary>
		private static bool IsVoltageOver(NorbeMex._2008.core.data.UnitDataSet.BanksRow bank, double curValue) {
			return (!bank.IsOverVoltageNull() && (curValue > bank.OverVoltage));
		}

		#region *** DrawTemperatureChart Methods ***
		private void DrawTemperatureChart() {
		}
		#endregion

		#region *** DrawSgChart Methods ***
		private void DrawSgChart() {
		}
		#endregion

		#region *** DrawSgtChart Methods ***
		private void DrawSgtChart() {
		}
		#endregion

		#region *** もろもろの event ***
		/// <summary>
		/// CheckedChanged fires for the button losing its check as well as the one gaining it, so
		/// returning for the unchecked one redraws once per switch.
		/// </summary>
		private void chartRadioButton_CheckedChanged(object sender, EventArgs e) {
			var bRdo = sender as RadioButton;
			if (!bRdo.Checked) {
				return;
			}
			drawChart();
		}

		/// <summary>
		/// Rebuilds series and axes for the current period; area visibility is left as it is.
		/// </summary>
		private void searchButton_Click(object sender, EventArgs e) {
			InitMsChart();
		}

		/// <summary>
		/// Because dates are listed newest first, entry n sets the end to index 0 and the start to
		/// index n, so the period covers the latest n+1 dates. Example: with 3 dates, entry 4 asks
		/// for index 4, which is clamped to 2, so all 3 dates are used.
		/// </summary>
		private void autoPeriodComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			var bCmb = sender as ComboBox;
			//0は、最後の1ケース。
			var bBaseIndex = 0;
			var bSelectindex = 0;
			switch (bCmb.SelectedIndex) {
			case 0:
				bSelectindex = bBaseIndex;
				break;
			case 1:
				bSelectindex = bBaseIndex + 1;
				break;
			case 2:
				bSelectindex = bBaseIndex + 2;
				break;
			case 3:
				bSelectindex = bBaseIndex + 3;
				break;
			case 4:
				bSelectindex = bBaseIndex + 4;
				break;
			default: return;
			}
			var bItemCnt = startDateComboBox.Items.Count;
			if (bItemCnt <= bSelectindex) {
				bSelectindex = bItemCnt - 1;
			}
			// End is set before start, so the start handler compares against the new end index.
			endDateComboBox.SelectedIndex = bBaseIndex;
			startDateComboBox.SelectedIndex = bSelectindex;
		}


		/// <summary>
		/// Hold the text of the last selected start and end dates; they are written only by the
		/// handlers below.
		/// </summary>
		string Startdate;
		string Enddate;
		/// <summary>
		/// Keeps the start index at or above the end index, which in the newest-first list means
		/// the start date is no later than the end date. Example: with the end at index 2, choosing
		/// index 1 moves the start back to 2, giving a one-day period.
		/// </summary>
		private void startDateComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			var bCmb = sender as ComboBox;
			Startdate = bCmb.Text;
			if (bCmb.SelectedIndex <= endDateComboBox.SelectedIndex) {
				bCmb.SelectedIndex = endDateComboBox.SelectedIndex;
			}
		}

		/// <summary>
		/// Mirror of the start rule: an end index at or above the start index is pulled back to the
		/// start index.
		/// </summary>
		private void endDateComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			var bCmb = sender as ComboBox;
			Enddate = bCmb.Text;
			if (bCmb.SelectedIndex >= startDateComboBox.SelectedIndex) {
				bCmb.SelectedIndex = startDateComboBox.SelectedIndex;
			}
		}

		private void axChartFX1_Resize(object sender, EventArgs e) {

		}
		#endregion
		#region *** キーイベントを無効にする***
		/// <summary>
		/// Marking every key press handled stops typed input, so dates can only come from the list.
		/// </summary>
		private void OnComboBox_KeyPress(object sender, KeyPressEventArgs e) {
			e.Handled = true;
		}
		#endregion
		#region *** MakeReportFile Methods ***
		/// <summary>
		/// Works on a copy made through the chart serializer, so switching visibility never touches
		/// the on-screen chart. It adds three bitmap streams (resistance, voltage, temperature),
		/// plus SG and SG-temperature streams when SG is supported. The streams are not disposed
		/// here, so the caller owns them. Nothing is added once the form is disposing or disposed.
		/// </summary>
		internal void MakeReportImages(List<MemoryStream> imageStreamList) {
			if (Disposing | IsDisposed) {
				return;
			}
			using (var bCopyChart = new Chart()) {
				using (var bStream = new MemoryStream()) {
					chart1.Serializer.Save(bStream);
					// Save leaves the stream at its end, so it must be rewound before Load can
					// read the definition back.
					bStream.Seek(0, SeekOrigin.Begin);
					bCopyChart.Serializer.Load(bStream);
				}
				// Fixed report image size, independent of the form's current chart size.
				bCopyChart.Width = 684;
				bCopyChart.Height = 418;
				bCopyChart.ChartAreas[(int)Axis.AXIS_Y].Visible = true;
				bCopyChart.ChartAreas[(int)Axis.AXIS_Y2].Visible = false;
				bCopyChart.ChartAreas[2].Visible = false;
				bCopyChart.ChartAreas[3].Visible = false;
				bCopyChart.ChartAreas[4].Visible = false;
				var bResistStream = new MemoryStream();
				bCopyChart.SaveImage(bResistStream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
				imageStreamList.Add(bResistStream);
				bCopyChart.ChartAreas[(int)Axis.AXIS_Y].Visible = false;
				bCopyChart.ChartAreas[(int)Axis.AXIS_Y2].Visible = true;
				var bVoltStream = new MemoryStream();
				bCopyChart.SaveImage(bVoltStream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
				imageStreamList.Add(bVoltStream);
				bCopyChart.ChartAreas[(int)Axis.AXIS_Y2].Visible = false;
				bCopyChart.ChartAreas[2].Visible = true;
				var bTempStream = new MemoryStream();
				bCopyChart.SaveImage(bTempStream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
				imageStreamList.Add(bTempStream);
				bCopyChart.ChartAreas[2].Visible = false;
				bCopyChart.ChartAreas[3].Visible = true;
				if (NorbeMex._2008.core.option.CommonOption.Instance.IsSupportSG) {
					var bSgStream = new MemoryStream();
					bCopyChart.SaveImage(bSgStream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
					imageStreamList.Add(bSgStream);
					bCopyChart.ChartAreas[3].Visible = false;
					bCopyChart.ChartAreas[4].Visible = true;
					var bSgtStream = new MemoryStream();
					bCopyChart.SaveImage(bSgtStream, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp);
					imageStreamList.Add(bSgtStream);
				}
			}
		}
		#endregion
		private void ExportBmpImage(string path) {

		}

		#region *** Ms系Chart関連 ***
		#region *** ReSetMsChart Methods ***
		/// <summary>
		/// Removes every series and resets all five accumulators; the two SG ones get explicit
		/// bounds instead of the no-argument reset.
		/// </summary>
		private void ReSetMsChart() {
			_resistList.Clear();
			_voltList.Clear();
			_tempList.Clear();
			_sgList.Clear();
			_sgtList.Clear();
			chart1.Series.Clear();
			_voltMinMax.Reset();
			_resistMinMax.Reset();
			_tempMinMax.Reset();
			_sgMinMax.Reset(1000, -1000);
			_sgtMinMax.Reset(1000, -1000);
		}
		#endregion
		#region *** InitMsChart Methods ***
		/// <summary>
		/// For each date in the period, one series is built per quantity. Cells with a null value
		/// are plotted as 0, so every series has one point per cell at the same CellNo positions.
		/// Bank thresholds are applied first so each axis reaches its limit even when every reading
		/// stays below it.
		/// </summary>
		private void InitMsChart() {
			_hasResistData = false;
			_hasVoltageData = false;
			_hasTempData = false;
			_hasSGData = false;
			_hasSGTData = false;
			ReSetMsChart();
			var bBank = UnitDataSet.Banks[0];
			var bDatesRowss = getDatesBySelectedPeriod();
			var bResistChart = chart1.ChartAreas[(int)Axis.AXIS_Y];
			var bVoltChart = chart1.ChartAreas[(int)Axis.AXIS_Y2];
			var bTempChart = chart1.ChartAreas[2];
			var bSgChart = chart1.ChartAreas[3];
			var bSgtChart = chart1.ChartAreas[4];
			if (!bBank.IsOverImpedNull()) {
				_resistMinMax.ApplyMax(bBank.OverImped);
			}
			if (!bBank.IsOverVoltageNull()) {
				_voltMinMax.ApplyMax(bBank.OverVoltage);
			}
			if (!bBank.IsOverTempNull()) {
				_tempMinMax.ApplyMax(bBank.OverTemp);
			}
			var foreWarningColor = Color.FromArgb(210, 254, 0, 0);
			var stateColor = Color.FromArgb(210, 254, 210, 0);
			//Sgの値は、Applyしないように設定2008/09/04
			foreach (var bDateRow in bDatesRowss) {
				if (!bDateRow.IsMaxResistanceNull()) {
					_resistMinMax.ApplyMax(bDateRow.MaxResistance);
				}
				if (!bDateRow.IsMaxVoltageNull()) {
					_voltMinMax.ApplyMax(bDateRow.MaxVoltage);
				}
				if (!bDateRow.IsMinTempNull()) {
					// Every date's MinTemp is applied, so the lowest reading in the period sets the
					// minimum.
					_tempMinMax.apply(bDateRow.MinTemp);
				}
				if (!bDateRow.IsMaxTempNull()) {
					_tempMinMax.ApplyMax(bDateRow.MaxTemp);
				}
				var bDateStr = bDateRow.MesurementDate.ToShortDateString() + "_" + chart1.Series.Count;
				// Series names must be unique within chart1.Series, so the current series count is
				// appended to keep date rows with the same short date string apart.
				var bResistAddSeries = Make3DSeries("r" + bDateStr);
				// The prefixes keep a date's five series apart; they share the same count suffix
				// because none is added to the chart until all five are filled.
				var bVoltSerics = Make3DSeries("v" + bDateStr);
				var bTempSeries = Make3DSeries("t" + bDateStr);
				var bSgSeries = Make3DSeries("sg" + bDateStr);
				var bSgtSeries = Make3DSeries("sgt" + bDateStr);
				bResistAddSeries.ChartArea = bResistChart.Name;
				bVoltSerics.ChartArea = bVoltChart.Name;
				bTempSeries.ChartArea = bTempChart.Name;
				bSgSeries.ChartArea = bSgChart.Name;
				bSgtSeries.ChartArea = bSgtChart.Name;
				bResistAddSeries.ToolTip = "#VAL";
				bVoltSerics.ToolTip = "#VAL";
				bTempSeries.ToolTip = "#VAL";
				bSgSeries.ToolTip = "#VAL";
				bSgtSeries.ToolTip = "#VAL";
				foreach (var bCellRow in bDateRow.GetCellsRows()) {
					#region *** Cellの計測値データ ***
					var bResistValue = 0.0;
					var bVoltValue = 0.0;
					var bTempValue = 0.0;
					if (!bCellRow.IsResistanceNull()) {
						bResistValue = bCellRow.Resistance;
						_hasResistData = true;
					}
					// AddXY returns the new point's index, which is used below to color that same
					// point.
					var bResistSerPtAdIndex = bResistAddSeries.Points.AddXY(bCellRow.CellNo, bResistValue);
					if (!bCellRow.IsVoltageNull()) {
						bVoltValue = bCellRow.Voltage;
						_hasVoltageData = true;
					}
					var bVoltSerPtAdIndex = bVoltSerics.Points.AddXY(bCellRow.CellNo, bVoltValue);
					if (!bCellRow.IsTemperatureNull()) {
						bTempValue = bCellRow.Temperature;
						_hasTempData = true;
					}
					var bTempSerPtAdIndex = bTempSeries.Points.AddXY(bCellRow.CellNo, bTempValue);
					var bResistData = bResistAddSeries.Points[bResistSerPtAdIndex];
					var bVoltData = bVoltSerics.Points[bVoltSerPtAdIndex];
					var bTempData = bTempSeries.Points[bTempSerPtAdIndex];
					// State 2 uses foreWarningColor and state 1 uses stateColor; any other state
					// keeps the series' default color from Make3DSeries.
					if (bCellRow.ResistanceState == 2) {
						bResistData.Color = foreWarningColor;
					} else if (bCellRow.ResistanceState == 1) {
						bResistData.Color = stateColor;
					}
					if (bCellRow.VoltageState == 2) {
						bVoltData.Color = foreWarningColor;
					} else if (bCellRow.VoltageState == 1) {
						bVoltData.Color = stateColor;
					}
					if (bCellRow.TemperatureState == 2) {
						bTempData.Color = foreWarningColor;
					} else if (bCellRow.TemperatureState == 1) {
						bTempData.Color = stateColor;
					}
					//Sgの値
					if (NorbeMex._2008.core.option.CommonOption.Instance.IsSupportSG) {
						// Unlike the other quantities, SG readings widen their axes per cell.
						// Without SG support both SG series stay empty but are still added to the
						// chart.
						var bSgValue = 0.0;
						var bSgTempValue = 0.0;
						if (!bCellRow.IsSgValueNull()) {
							bSgValue = bCellRow.SgValue;
							_hasSGData = true;
							_sgMinMax.apply(bSgValue);
						}
						var bSgSerPtAdIndex = bSgSeries.Points.AddXY(bCellRow.CellNo, bSgValue);
						if (!bCellRow.IsSgTempNull()) {
							bSgTempValue = bCellRow.SgTemp;
							_hasSGTData = true;
							_sgtMinMax.apply(bSgTempValue);
						}
						bSgtSeries.Points.AddXY(bCellRow.CellNo, bSgTempValue);
						// Only SG points are colored by SGState; SG-temperature points keep the
						// series color.
						if (!bCellRow.IsSGStateNull()) {
							var bSgData = bSgSeries.Points[bSgSerPtAdIndex];
							if (bCellRow.SGState == 2) {
								bSgData.Color = foreWarningColor;
							} else if (bCellRow.SGState == 1) {
								bSgData.Color = stateColor;
							}
						}
					}
					#endregion
				}
				// Five series are added per date, so the count suffix for the next date's names
				// grows by 5.
				chart1.Series.Add(bResistAddSeries);
				chart1.Series.Add(bVoltSerics);
				chart1.Series.Add(bTempSeries);
				chart1.Series.Add(bSgSeries);
				chart1.Series.Add(bSgtSeries);
			}
			// With no positive threshold or reading, the maximum falls back to 10 so the axis
			// still has a range. ApplyMaxRange then produces the MaxRange, MinRange and Step read
			// below.
			if (_resistMinMax.Max <= 0) {
				_resistMinMax.Max = 10;
			}
			_resistMinMax.ApplyMaxRange();
			if (_voltMinMax.Max <= 0) {
				_voltMinMax.Max = 10;
			}
			_voltMinMax.ApplyMaxRange();
			if (_tempMinMax.Max <= 0) {
				_tempMinMax.Max = 10;
			}
			_tempMinMax.ApplyMaxRange();
			// The SG axes pass a RangeType instead of using the fallback maximum above.
			_sgMinMax.ApplyMaxRange(RangeType.SG);
			_sgtMinMax.ApplyMaxRange(RangeType.SGTemp);
			bResistChart.AxisY.Maximum = _resistMinMax.MaxRange;
			bResistChart.AxisY.Minimum = _resistMinMax.MinRange;
			bResistChart.AxisY.Interval = _resistMinMax.Step;
			bVoltChart.AxisY.Maximum = _voltMinMax.MaxRange;
			bVoltChart.AxisY.Minimum = _voltMinMax.MinRange;
			bVoltChart.AxisY.Interval = _voltMinMax.Step;
			bTempChart.AxisY.Maximum = _tempMinMax.MaxRange;
			bTempChart.AxisY.Minimum = _tempMinMax.MinRange;
			bTempChart.AxisY.Interval = _tempMinMax.Step;
			bSgChart.AxisY.Maximum = _sgMinMax.MaxRange;
			bSgChart.AxisY.Minimum = _sgMinMax.MinRange;
			bSgChart.AxisY.Interval = _sgMinMax.Step;
			bSgtChart.AxisY.Maximum = _sgtMinMax.MaxRange;
			bSgtChart.AxisY.Minimum = _sgtMinMax.MinRange;
			bSgtChart.AxisY.Interval = _sgtMinMax.Step;
		}

		/// <summary>
		/// The name must be unique in chart1.Series. The 3D look comes from the chart areas'
		/// Enable3D setting; the semi-transparent green set here is the default color that state
		/// coloring overrides per point.
		/// </summary>
		private static Series Make3DSeries(string dateStr) {
			var bSeries = new Series(dateStr);
			bSeries.ChartType = SeriesChartType.Column;
			bSeries.Color = Color.FromArgb(210, 0, 60, 0);
			bSeries.BorderColor = Color.Gray;
			bSeries.ShadowColor = Color.FromArgb(128, 0, 0, 0);
			return bSeries;
		}
		#endregion
		#endregion
		#region *** キーイベントを無効にする***
		private void endDateComboBox_KeyPress(object sender, KeyPressEventArgs e) {
			e.Handled = true;
		}

		private void autoPeriodComboBox_KeyPress(object sender, KeyPressEventArgs e) {
			e.Handled = true;
		}
		#endregion

		/// <summary>
		/// Used both as chart-area indexes for the first two areas and as the input to
		/// getCfxAxisIndex.
		/// </summary>
		private enum Axis : int {
			AXIS_Y = 0,
			AXIS_Y2 = 1
		}
	}
}
