/*
 * Renders per-cell battery readings for a selected date onto a single chart control, with one
 * drawing routine for each chart type. update stores a date row together with its bank row and
 * cell rows, and drawChart then picks a routine from ChartType. Each routine brackets its work
 * between beginDrawing and finishDrawing. In between it sets the series style and the axis titles,
 * then sizes the Y axis from the bank's limits and the date's maxima. It then writes one value, X
 * label and state colour per cell, and places the bank's threshold values as constant lines.
 * makeReportImages reuses the same routines to write bitmaps by switching ChartType.
 */
namespace PelvaFen.view
{
  using PelvaFen.Properties;
  using NorbeMex._2008.core;
  using NorbeMex._2008.core.constants;
  using NorbeMex._2008.core.data;
  using NorbeMex._2008.core.option;
  using System;
  using System.IO;
  using System.Windows.Forms;

  public partial class ChartView
  {
      /// <summary>
      /// The chart control that every drawing routine writes to. It is supplied by the constructor,
      /// and this class only restyles, fills and resizes it.
      /// </summary>
      private AxChartfxLib.AxChartFX m_axChartFX;
      /// <summary>
      /// Cell rows of the current date, in the order they are plotted: the position in this array
      /// is the point index on the X axis.
      /// </summary>
      private UnitDataSet.CellsRow[] _cells;
      private UnitDataSet.DatesRow _date;
      private static TraceHelper _trace = new TraceHelper("ChartView");
      private UnitDataSet.BanksRow _bank;
      /// <summary>
      /// Selected chart type, read by drawChart. Assigning it through the ChartType property
      /// redraws the chart.
      /// </summary>
      private CHART_TYPE _chartType;

      /// <summary>
      /// Applies styling that stays the same for every chart type: a dotted Y grid and multiple
      /// colours. It also sets the secondary Y axis font size and weight, which the combination
      /// chart shows when it turns that axis on.
      /// </summary>
      public ChartView(AxChartfxLib.AxChartFX axChartFX)
      {
          this.m_axChartFX = axChartFX;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].GridStyle = ChartfxLib.CfxLineStyle.CHART_DOT;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].GridColor = 0xccccccU;
          this.m_axChartFX.MultipleColors = true;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Font.Size = 9M;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Font.Bold = true;
      }

      /// <summary>
      /// Loads a date row and redraws the chart. The bank and the cells are taken from the date
      /// itself, so all three stay consistent.
      /// </summary>
      public void update(UnitDataSet.DatesRow date)
      {
          this.Date = date;
          // With no date, bank and cells are cleared and nothing is drawn here, so the control
          // keeps whatever it last showed until drawChart is called.
          if (date == null)
          {
              this.Bank = null;
              this.Cells = null;
          }
          else
          {
              this.Bank = date.BanksRow;
              this.Cells = date.GetCellsRows();
              this.drawChart();
          }
      }

      /// <summary>
      /// Chooses a drawing routine from ChartType. The routines read Date, Bank and Cells directly,
      /// so those must already be set, as update does.
      /// </summary>
      public void drawChart()
      {
          // The Date check comes first and short-circuits, so Cells is only dereferenced when a
          // date is loaded. A date with zero cell rows falls back to the empty chart.
          if ((this.Date == null) || (this.Cells.Length == 0))
          {
              this.drawEmptyChart();
          }
          else
          {
              switch (this.ChartType)
              {
                  case CHART_TYPE.RESISTANCE:
                      this.drawResistanceChart();
                      break;

                  case CHART_TYPE.OHMS:
                      this.drawOhmsChart();
                      break;

                  case CHART_TYPE.VOLTAGE:
                      this.drawVoltageChart();
                      break;

                  case CHART_TYPE.TEMPERATURE:
                      this.drawTemperatureChart();
                      break;

                  case CHART_TYPE.VOLT_OHMS:
                      this.drawVoltOhmCombinationChart();
                      break;

                  case CHART_TYPE.SgValue:
                      this.drawSgValueChart();
                      break;

                  case CHART_TYPE.SgTemp:
                      this.drawSgTempChart();
                      break;
              }
          }
      }

      /// <summary>
      /// Maps the private Axis enum onto the chart library's axis index.
      /// </summary>
      private ChartfxLib.CfxAxisIndex getCfxAxisIndex(Axis axis)
      {
          ChartfxLib.CfxAxisIndex axisIndex;
          Axis index = axis;
          switch (index)
          {
              case Axis.AXIS_Y:
                  axisIndex = ChartfxLib.CfxAxisIndex.AXIS_Y;
                  break;

              case Axis.AXIS_Y2:
                  axisIndex = ChartfxLib.CfxAxisIndex.AXIS_Y2;
                  break;

              // Reached only by a value cast outside the two declared members, which then falls
              // back to the primary Y axis.
              default:
                  axisIndex = ChartfxLib.CfxAxisIndex.AXIS_Y;
                  break;
          }
          return axisIndex;
      }

      /// <summary>
      /// Sets max, min and step on one axis from explicit numbers. SetMinMax below does the same
      /// from a MinMaxValueOld.
      /// </summary>
      private void setMinMax(Axis axis, double max, double min, double step)
      {
          ChartfxLib.CfxAxisIndex cfxAxisIndex = this.getCfxAxisIndex(axis);
          this.m_axChartFX.Axis[cfxAxisIndex].Max = max;
          this.m_axChartFX.Axis[cfxAxisIndex].Min = min;
          this.m_axChartFX.Axis[cfxAxisIndex].STEP = step;
      }

      /// <summary>
      /// Copies a precomputed range (Max, Min, Step) onto the chosen axis. The draw routines call
      /// this after MinMaxValueOld.GetMinMax and its variants.
      /// </summary>
      private void SetMinMax(Axis axis, MinMaxValueOld minMaxValue)
      {
          ChartfxLib.CfxAxisIndex cfxAxisIndex = this.getCfxAxisIndex(axis);
          this.m_axChartFX.Axis[cfxAxisIndex].Max = minMaxValue.Max;
          this.m_axChartFX.Axis[cfxAxisIndex].Min = minMaxValue.Min;
          this.m_axChartFX.Axis[cfxAxisIndex].STEP = minMaxValue.Step;
      }

      /// <summary>
      /// Sets value, colour and width of one constant line by index. The draw routines set the same
      /// three properties inline.
      /// </summary>
      private void setConstLine(short index, double value, uint color, short width)
      {
          this.m_axChartFX.ConstantLine[index].Value = value;
          this.m_axChartFX.ConstantLine[index].LineColor = color;
          this.m_axChartFX.ConstantLine[index].LineWidth = width;
      }

      /// <summary>
      /// Bar chart of each cell's resistance. Bars are coloured by ResistanceState, and three
      /// constant lines mark the bank's standard, warning and over thresholds.
      /// </summary>
      protected void drawResistanceChart()
      {
          uint noneColor = 0xE000u;
          uint lowColor = 0x80FFu;
          uint overColor = 0xFFu;
          uint warningColor = lowColor;
          uint standardColor = 0xFF00u;
          uint overLineColor = overColor;
          // The third argument, 3, matches the three constant lines (indices 0 to 2) set at the
          // end of this method.
          this.beginDrawing(1, this.Cells.Length, 3);
          this.Title = Resources.StringTitleResistance + Resources.StringSignResistance;
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = Resources.StringSignResistance;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          // Headroom of 10% over the bank's over-impedance limit. Example: OverImped 5.0 gives
          // 5.5; if the date's MaxResistance is 6.0, yMax becomes max(6.6, 5.5) = 6.6.
          double max = this.Bank.IsOverImpedNull() ? 0.0 : (this.Bank.OverImped * 1.1);
          double yMax = this.Date.IsMaxResistanceNull() ? max : Math.Max((double) (this.Date.MaxResistance * 1.1), max);
          // When both inputs are null, or zero or negative, yMax would be 0 or less. A fixed top
          // of 10 keeps the axis range usable.
          if (yMax <= 0.0)
          {
              yMax = 10.0;
          }
          // The range always starts at 0. GetMinMax turns the upper bound into the Max, Min and
          // Step applied to the axis.
          MinMaxValueOld minMax = MinMaxValueOld.GetMinMax(0.0, yMax);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          int index = 0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              double value;
              // A missing reading is plotted as 0 so that every cell still gets a point and its X
              // label.
              if (row.IsResistanceNull())
              {
                  value = 0.0;
              }
              else
              {
                  value = row.Resistance;
              }
              // Series 0, point index: the Nth cell row becomes the Nth bar, labelled with its
              // CellNo.
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              uint color = noneColor;
              // Only WARNING and FAIL change the colour. Any other state value keeps noneColor.
              NodeState resistanceState = (NodeState) row.ResistanceState;
              switch (resistanceState)
              {
                  case NodeState.WARNING:
                      color = lowColor;
                      break;

                  case NodeState.FAIL:
                      color = overColor;
                      break;
              }
              this.m_axChartFX.set_Color((short) index, color);
              index++;
          }
          // Each threshold line falls back to 0 when the bank has no value for it.
          double standardValue = 0.0;
          if (!this.Bank.IsStandardImpedNull())
          {
              standardValue = this.Bank.StandardImped;
          }
          this.m_axChartFX.ConstantLine[0].Value = standardValue;
          this.m_axChartFX.ConstantLine[0].LineColor = standardColor;
          this.m_axChartFX.ConstantLine[0].LineWidth = 1;
          double warningValue = 0.0;
          if (!this.Bank.IsWarnningImpedNull())
          {
              warningValue = this.Bank.WarnningImped;
          }
          this.m_axChartFX.ConstantLine[1].Value = warningValue;
          this.m_axChartFX.ConstantLine[1].LineColor = warningColor;
          this.m_axChartFX.ConstantLine[1].LineWidth = 1;
          double overValue = 0.0;
          if (!this.Bank.IsOverImpedNull())
          {
              overValue = this.Bank.OverImped;
          }
          this.m_axChartFX.ConstantLine[2].Value = overValue;
          this.m_axChartFX.ConstantLine[2].LineColor = overLineColor;
          this.m_axChartFX.ConstantLine[2].LineWidth = 1;
          this.finishDrawing();
      }

      /// <summary>
      /// Line chart with circle markers of each cell's ResistPer, scaled like the resistance chart
      /// but against the bank's OverImpedPer limit. Colours still come from ResistanceState.
      /// </summary>
      protected void drawOhmsChart()
      {
          uint noneColor = 0xE000u;
          uint lowColor = 0x80FFu;
          uint overColor = 0xFFu;
          uint warningColor = lowColor;
          uint standardColor = 0xFF00u;
          uint overLineColor = overColor;
          this.beginDrawing(1, this.Cells.Length, 3);
          this.Title = Resources.StringTitleOhms + Resources.StringSignOhms;
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.LINES;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].MarkerShape = ChartfxLib.CfxPointType.MK_CIRCLE;
          this.m_axChartFX.Series[0].Border = true;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = Resources.StringSignOhms;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          // Same sizing as the resistance chart, but on the Per fields. The fallback top is 400
          // instead of 10.
          double max = this.Bank.IsOverImpedPerNull() ? 0.0 : (this.Bank.OverImpedPer * 1.1);
          double yMax = this.Date.IsMaxResistancePerNull() ? max : Math.Max((double) (this.Date.MaxResistancePer * 1.1), max);
          if (yMax <= 0.0)
          {
              yMax = 400.0;
          }
          MinMaxValueOld minMax = MinMaxValueOld.GetMinMax(0.0, yMax);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          int index = 0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              // Values above yMax are clipped to yMax so they stay on the chart. Example: yMax 220
              // and ResistPer 300 plots 220, while a null reading plots 0.
              double value;
              if (row.IsResistPerNull())
              {
                  value = 0.0;
              }
              else if (row.ResistPer > yMax)
              {
                  value = yMax;
              }
              else
              {
                  value = row.ResistPer;
              }
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              uint color = noneColor;
              NodeState resistanceState = (NodeState) row.ResistanceState;
              switch (resistanceState)
              {
                  case NodeState.WARNING:
                      color = lowColor;
                      break;

                  case NodeState.FAIL:
                      color = overColor;
                      break;
              }
              this.m_axChartFX.set_Color((short) index, color);
              index++;
          }
          double standardValue = 0.0;
          if (!this.Bank.IsStandardImpedNull())
          {
              // The standard line uses a fixed 100, not the bank's value. The null check on
              // StandardImped only decides between 100 and 0.
              standardValue = 100.0;
          }
          this.m_axChartFX.ConstantLine[0].Value = standardValue;
          this.m_axChartFX.ConstantLine[0].LineColor = standardColor;
          this.m_axChartFX.ConstantLine[0].LineWidth = 1;
          double warningValue = 0.0;
          if (!this.Bank.IsWarnningImpedPerNull())
          {
              warningValue = this.Bank.WarnningImpedPer;
          }
          this.m_axChartFX.ConstantLine[1].Value = warningValue;
          this.m_axChartFX.ConstantLine[1].LineColor = warningColor;
          this.m_axChartFX.ConstantLine[1].LineWidth = 1;
          double overValue = 0.0;
          if (!this.Bank.IsOverImpedPerNull())
          {
              overValue = this.Bank.OverImpedPer;
          }
          this.m_axChartFX.ConstantLine[2].Value = overValue;
          this.m_axChartFX.ConstantLine[2].LineColor = overLineColor;
          this.m_axChartFX.ConstantLine[2].LineWidth = 1;
          this.finishDrawing();
      }

      /// <summary>
      /// Bar chart of cell voltages coloured by VoltageState. It has two constant lines, the bank's
      /// under- and over-voltage limits.
      /// </summary>
      protected void drawVoltageChart()
      {
          uint noneColor = 0xE000u;
          uint lowColor = 0x80FFu;
          uint overColor = 0xFFu;
          uint underLineColor = lowColor;
          uint overLineColor = 0x20FFu;
          // The third argument, 2, matches the two constant lines (indices 0 and 1) set below.
          this.beginDrawing(1, this.Cells.Length, 2);
          this.Title = Resources.StringTitleVoltage + Resources.StringSignVoltage;
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = Resources.StringSignVoltage;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          double max = this.Bank.IsOverVoltageNull() ? 0.0 : (this.Bank.OverVoltage * 1.1);
          double yMax = this.Date.IsMaxVoltageNull() ? max : Math.Max((double) (this.Date.MaxVoltage * 1.1), max);
          if (yMax <= 0.0)
          {
              yMax = 10.0;
          }
          MinMaxValueOld minMax = MinMaxValueOld.GetMinMax(0.0, yMax);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          int index = 0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              double value;
              if (row.IsVoltageNull())
              {
                  value = 0.0;
              }
              else
              {
                  value = row.Voltage;
              }
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              uint color = noneColor;
              NodeState voltageState = (NodeState) row.VoltageState;
              switch (voltageState)
              {
                  case NodeState.WARNING:
                      color = lowColor;
                      break;

                  case NodeState.FAIL:
                      color = overColor;
                      break;
              }
              this.m_axChartFX.set_Color((short) index, color);
              index++;
          }
          // Under-voltage line at index 0, over-voltage line at index 1. Each is 0 when the bank
          // field is null.
          double underValue = 0.0;
          if (!this.Bank.IsUnderVoltageNull())
          {
              underValue = this.Bank.UnderVoltage;
          }
          this.m_axChartFX.ConstantLine[0].Value = underValue;
          this.m_axChartFX.ConstantLine[0].LineColor = underLineColor;
          this.m_axChartFX.ConstantLine[0].LineWidth = 1;
          double overValue = 0.0;
          if (!this.Bank.IsOverVoltageNull())
          {
              overValue = this.Bank.OverVoltage;
          }
          this.m_axChartFX.ConstantLine[1].Value = overValue;
          this.m_axChartFX.ConstantLine[1].LineColor = overLineColor;
          this.m_axChartFX.ConstantLine[1].LineWidth = 1;
          this.finishDrawing();
      }

      /// <summary>
      /// Bar chart of cell temperatures coloured by TemperatureState, with a single constant line
      /// at the bank's OverTemp.
      /// </summary>
      protected void drawTemperatureChart()
      {
          uint noneColor = 0xE000u;
          uint lowColor = 0xFFu;
          uint overColor = 0xFFu;
          uint lineColor = lowColor;
          this.beginDrawing(1, this.Cells.Length, 1);
          string text = Resources.StringTitleTemperature;
          string stringSignTempF = null;
          // The global option only chooses the unit sign for the title and axis. Temperatures are
          // plotted as stored in the row, with no conversion here.
          if (CommonOption.Instance.IsFahrenheitTemp)
          {
              stringSignTempF = Resources.StringSignTempF;
          }
          else
          {
              stringSignTempF = Resources.StringSignTempC;
          }
          text = text + stringSignTempF;
          this.Title = text;
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = stringSignTempF;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          // Same 10% headroom rule as the other charts: the larger of 1.1 × OverTemp and 1.1 ×
          // MaxTemp, or 10 when neither gives a positive value.
          double max = this.Bank.IsOverTempNull() ? 0.0 : (this.Bank.OverTemp * 1.1);
          double yMax = this.Date.IsMaxTempNull() ? max : Math.Max((double) (this.Date.MaxTemp * 1.1), max);
          if (yMax <= 0.0)
          {
              yMax = 10.0;
          }
          MinMaxValueOld minMax = MinMaxValueOld.GetMinMax(0.0, yMax);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          int index = 0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              double value;
              if (row.IsTemperatureNull())
              {
                  value = 0.0;
              }
              else
              {
                  value = row.Temperature;
              }
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              uint cellColor = noneColor;
              NodeState temperatureState = (NodeState) row.TemperatureState;
              switch (temperatureState)
              {
                  case NodeState.WARNING:
                      cellColor = lowColor;
                      break;

                  case NodeState.FAIL:
                      cellColor = overColor;
                      break;
              }
              this.m_axChartFX.set_Color((short) index, cellColor);
              index++;
          }
          double overValue = 0.0;
          if (!this.Bank.IsOverTempNull())
          {
              overValue = this.Bank.OverTemp;
          }
          this.m_axChartFX.ConstantLine[0].Value = overValue;
          this.m_axChartFX.ConstantLine[0].LineColor = lineColor;
          this.m_axChartFX.ConstantLine[0].LineWidth = 1;
          this.finishDrawing();
      }

      /// <summary>
      /// Two series on two Y axes: voltage bars on the primary axis and ResistPer lines on the
      /// secondary axis. No constant lines are drawn.
      /// </summary>
      protected void drawVoltOhmCombinationChart()
      {
          uint noneColor = 0xE000u;
          uint lowColor = 0x80FFu;
          uint overColor = 0xFFu;
          // Two series and zero constant lines, matching the two series set up below and the
          // absence of threshold lines.
          this.beginDrawing(2, this.Cells.Length, 0);
          this.Title = Resources.StringTitleVoltage + Resources.StringSignVoltage + " + " + Resources.StringTitleOhms + Resources.StringSignOhms;
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = Resources.StringSignVoltage;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = true;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = Resources.StringSignOhms;
          // Series 1 is bound to AXIS_Y2, which is made visible above, so its range is set
          // separately from the voltage axis.
          this.m_axChartFX.Series[1].Gallery = ChartfxLib.CfxGallery.LINES;
          this.m_axChartFX.Series[1].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y2;
          this.m_axChartFX.Series[1].Stacked = true;
          this.m_axChartFX.Series[1].Border = true;
          double max = this.Bank.IsOverVoltageNull() ? 0.0 : (this.Bank.OverVoltage * 1.1);
          double voltageMax = this.Date.IsMaxVoltageNull() ? max : Math.Max((double) (this.Date.MaxVoltage * 1.1), max);
          if (voltageMax <= 0.0)
          {
              voltageMax = 10.0;
          }
          MinMaxValueOld minMax = MinMaxValueOld.GetMinMax(0.0, voltageMax);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          // The max variable is reused for the ohms axis. Both ranges are fully computed before
          // any values are written.
          max = this.Bank.IsOverImpedPerNull() ? 0.0 : (this.Bank.OverImpedPer * 1.1);
          double ohmsMax = this.Date.IsMaxResistancePerNull() ? max : Math.Max((double) (this.Date.MaxResistancePer * 1.1), max);
          if (ohmsMax <= 0.0)
          {
              ohmsMax = 400.0;
          }
          MinMaxValueOld oldValue = MinMaxValueOld.GetMinMax(0.0, ohmsMax);
          this.SetMinMax(Axis.AXIS_Y2, oldValue);
          int index = 0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              double voltage;
              if (row.IsVoltageNull())
              {
                  voltage = 0.0;
              }
              else
              {
                  voltage = row.Voltage;
              }
              // Clipped against ohmsMax just as in the ohms chart. Example: ohmsMax 440 and
              // ResistPer 500 plots 440.
              double ohms = 0.0;
              if (row.IsResistPerNull())
              {
                  ohms = 0.0;
              }
              else if (row.ResistPer > ohmsMax)
              {
                  ohms = ohmsMax;
              }
              else
              {
                  ohms = row.ResistPer;
              }
              this.m_axChartFX.set_ValueEx((short) 0, index, voltage);
              this.m_axChartFX.set_ValueEx((short) 1, index, ohms);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              uint color = noneColor;
              NodeState voltageState = (NodeState) row.VoltageState;
              switch (voltageState)
              {
                  case NodeState.WARNING:
                      color = lowColor;
                      break;

                  case NodeState.FAIL:
                      color = overColor;
                      break;
              }
              // Colours are written in pairs per cell: slot index*2 from VoltageState and slot
              // index*2+1 from ResistanceState. Example: the cell at index 3 uses slots 6 and 7.
              this.m_axChartFX.set_Color((short) (index * 2), color);
              color = noneColor;
              NodeState resistanceState = (NodeState) row.ResistanceState;
              switch (resistanceState)
              {
                  case NodeState.WARNING:
                      color = lowColor;
                      break;

                  case NodeState.FAIL:
                      color = overColor;
                      break;
              }
              this.m_axChartFX.set_Color((short) ((index * 2) + 1), color);
              index++;
          }
          this.finishDrawing();
      }

      /// <summary>
      /// Bar chart of each cell's SgValue with a fixed reference line at 1.0. The Y range is
      /// derived from the plotted values rather than from bank limits.
      /// </summary>
      private void drawSgValueChart()
      {
          uint noneColor = 0xE000u;
          uint lineColor = 0xFF00u;
          this.beginDrawing(1, this.Cells.Length, 1);
          this.Title = "Specific gravity";
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = "";
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          int index = 0;
          double value = 0.0;
          // Seeding max at 0 and min at 1 means min never exceeds 1.0 and max is never below 0.
          // Example: values 1.21 and 1.25 give min 1.0 and max 1.25, while a null reading plotted
          // as 0 pulls min down to 0.
          double max = 0.0;
          double min = 1.0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              value = row.IsSgValueNull() ? 0.0 : row.SgValue;
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              max = Math.Max(max, value);
              min = Math.Min(min, value);
              uint color = noneColor;
              this.m_axChartFX.set_Color((short) index, color);
              index++;
          }
          // The range is computed after the loop because it depends on every plotted value.
          MinMaxValueOld minMax = MinMaxValueOld.GetSGMinMax(min, max);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          // The reference line is fixed at 1.0 regardless of the bank.
          this.m_axChartFX.ConstantLine[0].Value = 1.0;
          this.m_axChartFX.ConstantLine[0].LineColor = lineColor;
          this.m_axChartFX.ConstantLine[0].LineWidth = 1;
          this.finishDrawing();
      }

      /// <summary>
      /// Bar chart of each cell's SgTemp with no constant lines. Its Y range comes from the plotted
      /// values through GetSGTMinMax.
      /// </summary>
      private void drawSgTempChart()
      {
          uint noneColor = 0xE000u;
          this.beginDrawing(1, this.Cells.Length, 0);
          this.Title = "S.G. temperature";
          this.m_axChartFX.Series[0].Gallery = ChartfxLib.CfxGallery.BAR;
          this.m_axChartFX.Series[0].YAxis = ChartfxLib.CfxAxisIndex.AXIS_Y;
          this.m_axChartFX.Series[0].Border = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Title = "";
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Visible = false;
          this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y2].Title = "";
          int index = 0;
          double value = 0.0;
          double max = 0.0;
          // Both bounds are seeded at 0, so min is at most 0 and max at least 0. Example: readings
          // 25 and 30 give min 0 and max 30.
          double min = 0.0;
          foreach (UnitDataSet.CellsRow row in this.Cells)
          {
              value = row.IsSgTempNull() ? 0.0 : row.SgTemp;
              this.m_axChartFX.set_ValueEx((short) 0, index, value);
              this.m_axChartFX.Axis[ChartfxLib.CfxAxisIndex.AXIS_X][index] = row.CellNo.ToString();
              max = Math.Max(max, value);
              min = Math.Min(min, value);
              uint color = noneColor;
              this.m_axChartFX.set_Color((short) index, color);
              index++;
          }
          MinMaxValueOld minMax = MinMaxValueOld.GetSGTMinMax(min, max);
          this.SetMinMax(Axis.AXIS_Y, minMax);
          this.finishDrawing();
      }

      /// <summary>
      /// Plain storage. Setting Cells, Bank or Date does not redraw, unlike ChartType.
      /// </summary>
      public UnitDataSet.CellsRow[] Cells
      {
          get
          {
              return this._cells;
          }
          set
          {
              this._cells = value;
          }
      }

      public UnitDataSet.BanksRow Bank
      {
          get
          {
              return this._bank;
          }
          set
          {
              this._bank = value;
          }
      }

      public UnitDataSet.DatesRow Date
      {
          get
          {
              return this._date;
          }
          set
          {
              this._date = value;
          }
      }

      /// <summary>
      /// The setter redraws only when the value differs from the current one. Assigning the same
      /// type again does nothing.
      /// </summary>
      public CHART_TYPE ChartType
      {
          get
          {
              return this._chartType;
          }
          set
          {
              // Because of this check, each assignment in makeReportImages triggers drawChart only
              // when it actually changes the type.
              if (value != this._chartType)
              {
                  this._chartType = value;
                  this.drawChart();
              }
          }
      }

      /// <summary>
      /// Writes chart bitmaps into a report folder under the application's startup path, using the
      /// currently loaded date. It temporarily undocks and resizes the control so that the images
      /// have a fixed size.
      /// </summary>
      public void makeReportImages()
      {
          CHART_TYPE chartType = this.ChartType;
          DockStyle dock = this.m_axChartFX.Dock;
          // The control must be undocked first, otherwise the fixed Size set next would be
          // overridden by the docking layout.
          this.m_axChartFX.Dock = DockStyle.None;
          this.m_axChartFX.Size = new System.Drawing.Size(0x2b7, 0x109);
          // Changing ChartType redraws through the property setter, so each export follows a fresh
          // draw of that type.
          this.ChartType = CHART_TYPE.VOLT_OHMS;
          this.ExportBmpImage(Path.Combine(Application.StartupPath, "report", "voltOhms.bmp"));
          this.ChartType = CHART_TYPE.RESISTANCE;
          this.ExportBmpImage(Path.Combine(Application.StartupPath, "report", "resistance.bmp"));
          this.ChartType = CHART_TYPE.VOLT_OHMS;
          this.ExportBmpImage(Path.Combine(Application.StartupPath, "report", "voltOhms.bmp"));
          // Restores the type the user had selected and docks the control to fill again.
          this.ChartType = chartType;
          this.m_axChartFX.Dock = DockStyle.Fill;
      }

      /// <summary>
      /// Private axis selector used by getCfxAxisIndex, setMinMax and SetMinMax.
      /// </summary>
      private enum Axis
      {
          AXIS_Y,
          AXIS_Y2
      }

      /// <summary>
      /// Chart types dispatched by drawChart, one drawing routine per member.
      /// </summary>
      public enum CHART_TYPE
      {
          RESISTANCE,
          OHMS,
          VOLTAGE,
          TEMPERATURE,
          VOLT_OHMS,
          SgValue,
          SgTemp
      }
  }
}
