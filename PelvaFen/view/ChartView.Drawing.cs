namespace PelvaFen.view
{
    using System.IO;
    using ChartfxLib;

    /// <summary>
    /// The drawing frame of ChartView: each draw method opens the chart's data with
    /// beginDrawing, sets values, colours, axes and constant lines, and closes it with
    /// finishDrawing, which repaints the chart.
    /// </summary>
    public partial class ChartView
    {
        /// <summary>
        /// Opens nSeries x nPoints values (cleared), nConst constant lines and one colour per
        /// point of each series (MultipleColors, set in the constructor).
        /// </summary>
        protected void beginDrawing(int nSeries, int nPoints, int nConst)
        {
            this.m_axChartFX.OpenDataEx(CfxCod.COD_VALUES, nSeries, nPoints);
            this.m_axChartFX.OpenDataEx(CfxCod.COD_CONSTANTS, nConst, 0);
            this.m_axChartFX.OpenDataEx(CfxCod.COD_COLORS, nSeries * nPoints, 0);
        }

        /// <summary>Closes what beginDrawing opened; the chart repaints.</summary>
        protected void finishDrawing()
        {
            this.m_axChartFX.CloseData(CfxCod.COD_COLORS);
            this.m_axChartFX.CloseData(CfxCod.COD_CONSTANTS);
            this.m_axChartFX.CloseData(CfxCod.COD_VALUES);
        }

        /// <summary>The chart's top title.</summary>
        public string Title
        {
            set { this.m_axChartFX.set_Title(CfxTitle.CHART_TOPTIT, value); }
        }

        /// <summary>
        /// No date or no cells: a chart without values, constant lines, titles or the
        /// secondary axis.
        /// </summary>
        public void drawEmptyChart()
        {
            this.beginDrawing(1, 0, 0);
            this.Title = "";
            this.m_axChartFX.Series[0].YAxis = CfxAxisIndex.AXIS_Y;
            this.m_axChartFX.Axis[CfxAxisIndex.AXIS_Y].Title = "";
            this.m_axChartFX.Axis[CfxAxisIndex.AXIS_Y2].Visible = false;
            this.m_axChartFX.Axis[CfxAxisIndex.AXIS_Y2].Title = "";
            this.setMinMax(Axis.AXIS_Y, 10.0, 0.0, 2.0);
            this.finishDrawing();
        }

        /// <summary>Writes the chart as shown (at the chart control's size) to a BMP file.</summary>
        public void ExportBmpImage(string path)
        {
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            this.m_axChartFX.Export(CfxExport.CHART_BITMAP, path);
        }
    }
}
