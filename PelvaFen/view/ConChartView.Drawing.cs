using System.IO;
using ChartfxLib;

namespace PelvaFen.view
{
    /// <summary>
    /// The drawing frame of ConChartView: each draw method opens the chart's data with
    /// beginDrawing, sets values, the series colour and axes, and closes it with finishDrawing,
    /// which repaints the chart.
    /// </summary>
    public partial class ConChartView
    {
        /// <summary>
        /// Opens nSeries x nPoints values (cleared), no constant lines and one colour per series
        /// (MultipleColors is off for connection charts).
        /// </summary>
        protected void beginDrawing(int nSeries, int nPoints)
        {
            Chart.OpenDataEx(CfxCod.COD_VALUES, nSeries, nPoints);
            Chart.OpenDataEx(CfxCod.COD_CONSTANTS, 0, 0);
            Chart.OpenDataEx(CfxCod.COD_COLORS, nSeries, 0);
        }

        /// <summary>Closes what beginDrawing opened; the chart repaints.</summary>
        protected void finishDrawing()
        {
            Chart.CloseData(CfxCod.COD_COLORS);
            Chart.CloseData(CfxCod.COD_CONSTANTS);
            Chart.CloseData(CfxCod.COD_VALUES);
        }

        /// <summary>The chart's top title.</summary>
        public string Title
        {
            set { Chart.set_Title(CfxTitle.CHART_TOPTIT, value); }
        }

        /// <summary>No date or no cells: a chart without values, titles or the secondary axis.</summary>
        public void drawEmptyChart()
        {
            beginDrawing(1, 0);
            Title = "";
            Chart.Series[0].YAxis = CfxAxisIndex.AXIS_Y;
            Chart.Axis[CfxAxisIndex.AXIS_Y].Title = "";
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Visible = false;
            Chart.Axis[CfxAxisIndex.AXIS_Y2].Title = "";
            setMinMax(5, 0, 0.5);
            finishDrawing();
        }

        /// <summary>Writes the chart as shown (at the chart control's size) to a BMP file.</summary>
        public void ExportBmpImage(string path)
        {
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            Chart.Export(CfxExport.CHART_BITMAP, path);
        }
    }
}
