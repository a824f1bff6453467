// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: the Chart control. It keeps its chart areas, series and
// titles and paints them plainly with GDI+: the visible areas one below the other, each with the
// titles docked to it above, its Y axis scale (Minimum / Maximum / Interval, else from the data),
// grid, and the series that name it as clustered columns (point colour, else series colour) with
// their X values under them. SaveImage writes that painting; Serializer saves / loads the chart.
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
        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
        };

        private GradientStyle _backGradientStyle = GradientStyle.None;
        private Color _borderlineColor = Color.Black;
        private ChartDashStyle _borderlineDashStyle = ChartDashStyle.NotSet;
        private int _borderlineWidth = 1;
        private int _initLevel;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            Serializer = new ChartSerializer(this);
            Size = new Size(300, 300);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartAreaCollection ChartAreas { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesCollection Series { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TitleCollection Titles { get; private set; }

        [Browsable(false)]
        public ChartSerializer Serializer { get; private set; }

        public GradientStyle BackGradientStyle
        {
            get { return _backGradientStyle; }
            set { _backGradientStyle = value; Invalidate(); }
        }

        public Color BorderlineColor
        {
            get { return _borderlineColor; }
            set { _borderlineColor = value; Invalidate(); }
        }

        public ChartDashStyle BorderlineDashStyle
        {
            get { return _borderlineDashStyle; }
            set { _borderlineDashStyle = value; Invalidate(); }
        }

        public int BorderlineWidth
        {
            get { return _borderlineWidth; }
            set { _borderlineWidth = value; Invalidate(); }
        }

        void ISupportInitialize.BeginInit()
        {
            _initLevel++;
        }

        void ISupportInitialize.EndInit()
        {
            if (_initLevel > 0)
            {
                _initLevel--;
            }
            Invalidate();
        }

        /// <summary>Writes the chart, painted at its size, to the stream in the given format.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1), PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                bitmap.Save(imageStream, ToImageFormat(format));
            }
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream stream = File.Create(imageFileName))
            {
                SaveImage(stream, format);
            }
        }

        private static ImageFormat ToImageFormat(ChartImageFormat format)
        {
            switch (format)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Png: return ImageFormat.Png;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                default: return ImageFormat.Bmp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_initLevel == 0)
            {
                Render(e.Graphics, ClientRectangle);
            }
            base.OnPaint(e);
        }

        #region painting

        private static DashStyle ToDashStyle(ChartDashStyle style)
        {
            switch (style)
            {
                case ChartDashStyle.Dash: return DashStyle.Dash;
                case ChartDashStyle.DashDot: return DashStyle.DashDot;
                case ChartDashStyle.DashDotDot: return DashStyle.DashDotDot;
                case ChartDashStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }

        private static void FillBackground(Graphics g, RectangleF r, Color color, GradientStyle style)
        {
            if (color.IsEmpty || r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (style == GradientStyle.None)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, r);
                }
                return;
            }
            LinearGradientMode mode = style == GradientStyle.LeftRight || style == GradientStyle.VerticalCenter
                ? LinearGradientMode.Horizontal
                : style == GradientStyle.DiagonalLeft ? LinearGradientMode.ForwardDiagonal
                : style == GradientStyle.DiagonalRight ? LinearGradientMode.BackwardDiagonal
                : LinearGradientMode.Vertical;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, color, Color.White, mode))
            {
                g.FillRectangle(brush, r);
            }
        }

        private void Render(Graphics g, Rectangle bounds)
        {
            g.Clear(Color.White);
            FillBackground(g, bounds, BackColor, _backGradientStyle);
            if (_borderlineDashStyle != ChartDashStyle.NotSet && _borderlineWidth > 0)
            {
                using (Pen pen = new Pen(_borderlineColor, _borderlineWidth))
                {
                    pen.DashStyle = ToDashStyle(_borderlineDashStyle);
                    float half = _borderlineWidth / 2f;
                    g.DrawRectangle(pen, bounds.X + half, bounds.Y + half, bounds.Width - _borderlineWidth, bounds.Height - _borderlineWidth);
                }
            }
            if (bounds.Width < 30 || bounds.Height < 30)
            {
                return;
            }

            float top = bounds.Top + 6;
            // Titles docked to no area run across the top.
            foreach (Title title in Titles)
            {
                if (title.DockedToChartArea.Length == 0 || ChartAreas.IndexOf(title.DockedToChartArea) < 0)
                {
                    top += DrawTitle(g, title, new RectangleF(bounds.Left, top, bounds.Width, 0)) + 4;
                }
            }

            List<ChartArea> visible = new List<ChartArea>();
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible)
                {
                    visible.Add(area);
                }
            }
            if (visible.Count == 0)
            {
                return;
            }
            float areaHeight = (bounds.Bottom - 6 - top) / visible.Count;
            for (int i = 0; i < visible.Count; i++)
            {
                RectangleF r = new RectangleF(bounds.Left + 8, top + areaHeight * i, bounds.Width - 16, areaHeight);
                RenderArea(g, visible[i], r);
            }
        }

        private static float DrawTitle(Graphics g, Title title, RectangleF r)
        {
            if (title.Text.Length == 0)
            {
                return 0f;
            }
            SizeF size = g.MeasureString(title.Text, title.Font);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                g.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(r.X, r.Y, r.Width, size.Height), format);
            }
            return size.Height;
        }

        private List<Series> SeriesOf(ChartArea area)
        {
            List<Series> list = new List<Series>();
            foreach (Series series in Series)
            {
                bool named = ChartAreas.IndexOf(series.ChartArea) >= 0;
                if (series.ChartArea == area.Name || (!named && ChartAreas.Count > 0 && ChartAreas[0] == area))
                {
                    list.Add(series);
                }
            }
            return list;
        }

        private void RenderArea(Graphics g, ChartArea area, RectangleF r)
        {
            float top = r.Top;
            foreach (Title title in Titles)
            {
                if (title.DockedToChartArea == area.Name)
                {
                    top += DrawTitle(g, title, new RectangleF(r.Left, top, r.Width, 0)) + 4;
                }
            }

            List<Series> seriesList = SeriesOf(area);
            // The X categories: the distinct X values of the area's points, in order.
            SortedSet<double> xSet = new SortedSet<double>();
            double dataMin = 0.0;
            double dataMax = 0.0;
            foreach (Series series in seriesList)
            {
                foreach (DataPoint point in series.Points)
                {
                    xSet.Add(point.XValue);
                    if (point.YValues.Length > 0)
                    {
                        dataMin = Math.Min(dataMin, point.YValues[0]);
                        dataMax = Math.Max(dataMax, point.YValues[0]);
                    }
                }
            }
            List<double> xValues = new List<double>(xSet);

            double min = double.IsNaN(area.AxisY.Minimum) ? dataMin : area.AxisY.Minimum;
            double max = double.IsNaN(area.AxisY.Maximum) ? (dataMax > min ? dataMax * 1.1 : min + 10.0) : area.AxisY.Maximum;
            if (max <= min)
            {
                max = min + 1.0;
            }
            double interval = area.AxisY.Interval;
            if (double.IsNaN(interval) || interval <= 0.0 || (max - min) / interval > 50.0)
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
                FillBackground(g, plot, area.BackColor, area.BackGradientStyle);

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
                    for (int s = 0; s < nSeries; s++)
                    {
                        Series series = seriesList[s];
                        Color seriesColor = series.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.Color;
                        foreach (DataPoint point in series.Points)
                        {
                            if (point.YValues.Length == 0)
                            {
                                continue;
                            }
                            int c = xValues.IndexOf(point.XValue);
                            float y = toY(point.YValues[0]);
                            float x = plot.Left + categoryWidth * c + categoryWidth * 0.1f + columnWidth * s;
                            RectangleF column = new RectangleF(x, Math.Min(y, zeroY), Math.Max(columnWidth, 1f), Math.Max(Math.Abs(zeroY - y), 1f));
                            using (SolidBrush brush = new SolidBrush(point.Color.IsEmpty ? seriesColor : point.Color))
                            {
                                g.FillRectangle(brush, column);
                            }
                            if (!series.BorderColor.IsEmpty && columnWidth >= 4f)
                            {
                                using (Pen pen = new Pen(series.BorderColor))
                                {
                                    g.DrawRectangle(pen, column.X, column.Y, column.Width, column.Height);
                                }
                            }
                        }
                    }

                    using (Pen border = new Pen(area.BorderColor.IsEmpty ? Color.Gray : area.BorderColor))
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
