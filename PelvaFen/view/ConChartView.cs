/*
 * Plots per-cell values from a date row on a ChartFX control, either as a bar chart of Resistance
 * or as a line chart of ResistPer. update caches the date's bank and cell rows and then redraws.
 * Changing ChartType also redraws. drawChart picks the plotting method, or falls back to
 * drawEmptyChart when there is nothing to plot. Each plotting method sets up the series and axes,
 * scales Y from a maximum held on the date row, writes one point and one X label per cell, then
 * calls finishDrawing. makeReportImages uses the ChartType setter to render and export both charts
 * in turn.
 */
using System;
using System.Text;
using ChartfxLib;
using NorbeMex._2008.core.data;
using PelvaFen.Properties;
using System.IO;
using System.Windows.Forms;

namespace PelvaFen.view
{
    partial class ConChartView
    {
        private static NorbeMex._2008.core.TraceHelper _trace 
            = new NorbeMex._2008.core.TraceHelper("ChartView");

        private AxChartfxLib.AxChartFX _axChartFX ;
        public enum CHART_TYPE{ RESISTANCE, OHMS }
        private UnitDataSet.CellsRow[] _cells;
        private UnitDataSet.DatesRow _date;
        private UnitDataSet.BanksRow _bank;
        private CHART_TYPE _chartType;

        private AxChartfxLib.AxChartFX Chart
        {
            get { return _axChartFX; }
        }
        public UnitDataSet.CellsRow[] Cells
        {
            get { return _cells; }
            set { _cells = value; }
        }
        public UnitDataSet.DatesRow Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public UnitDataSet.BanksRow Bank
        {
            get { return _bank; }
            set { _bank = value; }
        }

        /// <summary>
        /// Selects which plotting method drawChart uses.
        /// </summary>
        public CHART_TYPE ChartType
        {

            get { return _chartType; }
            set {
                // Setting the current value again returns early without redrawing, so the chart
                // already on screen is kept.
                if (value == _chartType) return;
                _chartType = value;
                drawChart();
                
            }

        }

        public ConChartView(AxChartfxLib.AxChartFX axChartFX)
        {
            _axChartFX = axChartFX;
            Chart.Axis[CfxAxisIndex.AXIS_Y].GridStyle =
                CfxLineStyle.CHART_DOT;
            Chart.Axis[CfxAxisIndex.AXIS_Y].GridColor = 0xCCCCCC;

            _axChartFX.MultipleColors = false;
        }

        /// <summary>
        /// Sets Date and derives Bank and Cells from it; these must be set before any drawing
        /// method reads them.
        /// </summary>
        public void update(UnitDataSet.DatesRow  date)
        {
            this.Date = date;
            if (date == null)
            {
                // A null date clears the cached rows and returns without redrawing, so the chart
                // keeps whatever it last showed.
                Bank = null;
                Cells = null;
                return;
            }
            Bank = date.BanksRow;
            Cells = date.GetCellsRows();
            drawChart();
        }

        public void drawChart()
        {
            // Date is checked first, so Cells.Length is only read when a date is set.
            if (Date == null || Cells.Length == 0)
            {
                drawEmptyChart();
                return;
            }

            switch (ChartType)
            {
                case CHART_TYPE.RESISTANCE:
                    drawResistanceChart();
                    break;
                case CHART_TYPE.OHMS:
                    drawOhmsChart();
                    break;
                default:
                    return;
            }
        }

        private void setMinMax(double max, double min, double step)
        {
            CfxAxisIndex yType =  CfxAxisIndex.AXIS_Y ;
            Chart.Axis[yType].Max = max;
            Chart.Axis[yType].Min = min;
            Chart.Axis[yType].STEP = step;
        }

        /// <summary>
        /// Labels a cell by its pair of numbers: cellNo 3 gives "3-4".
        /// </summary>
        private String getLabel(int cellNo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cellNo);
            sb.Append("-");
            sb.Append(cellNo+1);
            return sb.ToString();
                
        }

        protected void drawResistanceChart()
        {
            uint color = 0x00E000;

            beginDrawing(1, Cells.Length);
            Title = Resources.StringTitleConnectionResistance
                + Resources.StringSignConnectionResistance;

            Chart.Series[0].Gallery = CfxGallery.BAR;
            Chart.Series[0].YAxis = CfxAxisIndex.AXIS_Y;
            Chart.Series[0].Border = false;

            Chart.Axis[CfxAxisIndex.AXIS_Y].Title = Resources.StringSignConnectionResistance;
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Visible = false;
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Title = "";

            // Y headroom is 20% above the date's MaxResistance, with 5 as the scale when that
            // field is null. For example, MaxResistance 10 gives max 12 and step Math.Round(1.2,
            // 1) = 1.2.
            double max = 5;
            if (!Date.IsMaxResistanceNull())
            {
                max = Date.MaxResistance * 1.2;
            }
            setMinMax( max, 0, Math.Round(max/10,1));

             
            int n = 0;
            Chart.set_Color(0, color);
            double value =0;
            foreach (UnitDataSet.CellsRow input in Cells)
            {
                // A null Resistance is plotted as 0, so the point index n stays aligned with its X
                // label.
                if (input.IsResistanceNull())
                {
                     value = 0;
                }
                else
                {
                     value = input.Resistance;
                }
                     Chart.set_ValueEx(0, n, value);
                
               Chart.Axis[CfxAxisIndex.AXIS_X][n] = getLabel(input.CellNo);
               n++;
            
            }
            finishDrawing();
        }

        protected void drawOhmsChart()
        {
            uint color = 0x00E000;
            
            beginDrawing(1, Cells.Length);
            Title = Resources.StringTitleConnectionOhms
                    + Resources.StringSignOhms;

            Chart.Series[0].Gallery = CfxGallery.LINES;
            Chart.Series[0].YAxis = CfxAxisIndex.AXIS_Y;
            Chart.Series[0].MarkerShape = CfxPointType.MK_CIRCLE;

            Chart.Series[0].Border = true;

            Chart.Axis[CfxAxisIndex.AXIS_Y].Title = Resources.StringSignOhms;
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Visible = false;
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Title = "";

            // The ceiling is capped at 400. A MaxResistancePer below 400 replaces it and then gets
            // 20% headroom: 250 gives max 300 with step 30. A null value, or one of 400 or more,
            // leaves the scale at 400 with step 40.
            double max = 400;
            if ( !Date.IsMaxResistancePerNull() &&
                Date.MaxResistancePer < max)
            {
                max = Date.MaxResistancePer;
            }

            if (max < 400)
            {
                max = max * 1.2;
            }

            setMinMax (max ,0,Math.Round(max/10,1));

            int n = 0;
            Chart.set_Color(0, color);
            double value = 0;
            foreach (UnitDataSet.CellsRow input in Cells)
            {

                if (input.IsResistPerNull())
                {
                     value = 0;
                }
                else if (input.ResistPer > max)
                {
                     value = max;
                }
                else
                {
                     value = input.ResistPer;
                }

                Chart.set_ValueEx(0, n, value);
                Chart.Axis[CfxAxisIndex.AXIS_X][n] = getLabel(input.CellNo);
                n++;
            }
            finishDrawing();
        }

        public void makeReportImages()
        {
            // Keeps the user's selected type so it can be restored after both exports.
            CHART_TYPE bak = ChartType;

            // If the type is already RESISTANCE, the setter does not redraw and the current chart
            // is exported as it stands.
            ChartType = CHART_TYPE.RESISTANCE;
            ExportBmpImage(Path.Combine(Application.StartupPath, "report", "conresistance.bmp"));

            ChartType = CHART_TYPE.OHMS;
            ExportBmpImage(Path.Combine(Application.StartupPath, "report", "conOhms.bmp"));
            // Restoring a type that differs from the last one exported redraws the chart in that
            // restored type.
            ChartType = bak;
        }
    }
}
