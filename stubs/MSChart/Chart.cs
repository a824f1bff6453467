// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: the Chart control. It keeps its chart areas, series and
// titles and paints them plainly with GDI+: the visible areas one below the other, each with the
// titles docked to it above, its Y axis scale (Minimum / Maximum / Interval), grid, and the series
// that name it as clustered columns (point colour, else series colour) with their X values under
// them. SaveImage writes that painting; Serializer saves / loads the chart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Series = new ChartElementCollection<Series>(this);
            Titles = new ChartElementCollection<Title>(this);
            Serializer = new ChartSerializer(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Series> Series { get; private set; }
        public ChartElementCollection<Title> Titles { get; private set; }
        public ChartSerializer Serializer { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }

        // The designer's initialisation runs before the chart is shown, so it needs no deferring.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Writes the chart, painted at its size, to the stream.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1), PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                // The format argument is ignored: this stub always writes a BMP, unlike Microsoft
                // Chart Controls, which writes the ChartImageFormat asked for, such as PNG or
                // JPEG.
                bitmap.Save(imageStream, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        #region painting

        private static DashStyle ToDashStyle(ChartDashStyle style)
        {
            return style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
        }

        private static void FillBackground(Graphics g, RectangleF r, Color color)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            // BackGradientStyle is ignored here: every background is a vertical gradient from the
            // colour to white. Microsoft Chart Controls fills a solid colour unless
            // BackGradientStyle names a gradient, which then runs towards BackSecondaryColor.
            using (LinearGradientBrush brush = new LinearGradientBrush(r, color, Color.White, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, r);
            }
        }

        private void Render(Graphics g, Rectangle bounds)
        {
            FillBackground(g, bounds, BackColor);
            using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
            {
                pen.DashStyle = ToDashStyle(BorderlineDashStyle);
                float half = BorderlineWidth / 2f;
                g.DrawRectangle(pen, bounds.X + half, bounds.Y + half, bounds.Width - BorderlineWidth, bounds.Height - BorderlineWidth);
            }
            if (bounds.Width < 30 || bounds.Height < 30)
            {
                return;
            }

            List<ChartArea> visible = new List<ChartArea>();
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible)
                {
                    visible.Add(area);
                }
            }
            float top = bounds.Top + 6;
            float areaHeight = (bounds.Bottom - 6 - top) / visible.Count;
            for (int i = 0; i < visible.Count; i++)
            {
                RectangleF r = new RectangleF(bounds.Left + 8, top + areaHeight * i, bounds.Width - 16, areaHeight);
                RenderArea(g, visible[i], r);
            }
        }

        private void RenderArea(Graphics g, ChartArea area, RectangleF r)
        {
            float top = r.Top;
            foreach (Title title in Titles)
            {
                // Only titles docked to a visible chart area are painted in this stub. A title
                // with no DockedToChartArea, which Microsoft Chart Controls places on the chart as
                // a whole, never appears.
                if (title.DockedToChartArea == area.Name)
                {
                    SizeF size = g.MeasureString(title.Text, title.Font);
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(r.Left, top, r.Width, size.Height), format);
                    }
                    top += size.Height + 4;
                }
            }

            // The area's series, and the X categories: the distinct X values of their points, in order.
            List<Series> seriesList = new List<Series>();
            SortedSet<double> xSet = new SortedSet<double>();
            foreach (Series series in Series)
            {
                if (series.ChartArea == area.Name)
                {
                    seriesList.Add(series);
                    foreach (DataPoint point in series.Points)
                    {
                        xSet.Add(point.XValue);
                    }
                }
            }
            List<double> xValues = new List<double>(xSet);

            double min = area.AxisY.Minimum;
            double max = area.AxisY.Maximum;
            if (max <= min)
            {
                max = min + 1.0;
            }
            double interval = area.AxisY.Interval;
            if (interval <= 0.0 || (max - min) / interval > 50.0)
            {
                interval = NiceStep((max - min) / 6.0);
            }
            int decimals = Math.Max(DecimalsOf(interval), DecimalsOf(min));

            using (Font font = new Font(Font.FontFamily, 8f))
            {
                float labelHeight = g.MeasureString("0", font).Height;
                float labelWidth = 0f;
                int ticks = (int)Math.Floor((max - min) / interval + 1e-6);
                for (int i = 0; i <= ticks; i++)
                {
                    labelWidth = Math.Max(labelWidth, g.MeasureString((min + i * interval).ToString("F" + decimals, CultureInfo.CurrentCulture), font).Width);
                }
                RectangleF plot = new RectangleF(r.Left + labelWidth + 8, top + labelHeight / 2, r.Width - labelWidth - 16, r.Bottom - top - labelHeight * 2 - 6);
                if (plot.Width < 10 || plot.Height < 10)
                {
                    return;
                }
                FillBackground(g, plot, area.BackColor);

                Func<double, float> toY = v => (float)(plot.Bottom - (Math.Max(min, Math.Min(max, v)) - min) / (max - min) * plot.Height);

                using (Pen gridPen = new Pen(area.AxisY.MajorGrid.LineColor))
                using (StringFormat right = new StringFormat())
                using (StringFormat center = new StringFormat())
                {
                    gridPen.DashStyle = ToDashStyle(area.AxisY.MajorGrid.LineDashStyle);
                    right.Alignment = StringAlignment.Far;
                    right.LineAlignment = StringAlignment.Center;
                    center.Alignment = StringAlignment.Center;
                    for (int i = 0; i <= ticks; i++)
                    {
                        double v = min + i * interval;
                        float y = toY(v);
                        if (i > 0)
                        {
                            g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                        }
                        g.DrawString(v.ToString("F" + decimals, CultureInfo.CurrentCulture), font, Brushes.Black,
                            new RectangleF(r.Left, y - labelHeight / 2, labelWidth + 4, labelHeight), right);
                    }

                    int nCategories = Math.Max(xValues.Count, 1);
                    float categoryWidth = plot.Width / nCategories;
                    using (Pen xGridPen = new Pen(area.AxisX.MajorGrid.LineColor))
                    {
                        xGridPen.DashStyle = ToDashStyle(area.AxisX.MajorGrid.LineDashStyle);
                        for (int c = 1; c < xValues.Count; c++)
                        {
                            float x = plot.Left + categoryWidth * c;
                            g.DrawLine(xGridPen, x, plot.Top, x, plot.Bottom);
                        }
                    }

                    // Clustered columns: the area's series side by side within each category.
                    int nSeries = seriesList.Count;
                    float columnWidth = nSeries > 0 ? categoryWidth * 0.8f / nSeries : 0f;
                    float zeroY = toY(Math.Max(min, Math.Min(0.0, max)));
                    // Every series is drawn as columns whatever its chart type, unlike Microsoft
                    // Chart Controls, which draws each series as its own ChartType, such as lines
                    // or pies.
                    for (int s = 0; s < nSeries; s++)
                    {
                        Series series = seriesList[s];
                        foreach (DataPoint point in series.Points)
                        {
                            int c = xValues.IndexOf(point.XValue);
                            float y = toY(point.YValue);
                            float x = plot.Left + categoryWidth * c + categoryWidth * 0.1f + columnWidth * s;
                            RectangleF column = new RectangleF(x, Math.Min(y, zeroY), Math.Max(columnWidth, 1f), Math.Max(Math.Abs(zeroY - y), 1f));
                            using (SolidBrush brush = new SolidBrush(point.Color.IsEmpty ? series.Color : point.Color))
                            {
                                g.FillRectangle(brush, column);
                            }
                            if (columnWidth >= 4f)
                            {
                                using (Pen pen = new Pen(series.BorderColor))
                                {
                                    g.DrawRectangle(pen, column.X, column.Y, column.Width, column.Height);
                                }
                            }
                        }
                    }

                    using (Pen border = new Pen(area.BorderColor))
                    {
                        g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);
                    }

                    // X values under their categories, thinned out when they would overlap.
                    float widest = 0f;
                    foreach (double x in xValues)
                    {
                        widest = Math.Max(widest, g.MeasureString(x.ToString(CultureInfo.CurrentCulture), font).Width);
                    }
                    int every = Math.Max(1, (int)Math.Ceiling((widest + 4) / categoryWidth));
                    for (int c = 0; c < xValues.Count; c += every)
                    {
                        float cx = plot.Left + categoryWidth * (c + 0.5f);
                        g.DrawString(xValues[c].ToString(CultureInfo.CurrentCulture), font, Brushes.Black,
                            new RectangleF(cx - widest, plot.Bottom + 3, widest * 2, labelHeight), center);
                    }
                }
            }
        }

        private static double NiceStep(double raw)
        {
            double magnitude = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
            double n = raw / magnitude;
            double nice = n <= 1.0 ? 1.0 : n <= 2.0 ? 2.0 : n <= 2.5 ? 2.5 : n <= 5.0 ? 5.0 : 10.0;
            return nice * magnitude;
        }

        private static int DecimalsOf(double value)
        {
            for (int d = 0; d < 4; d++)
            {
                if (Math.Abs(Math.Round(value, d) - value) < 1e-9)
                {
                    return d;
                }
            }
            return 4;
        }

        #endregion
    }
}
