// Stands in for the ChartFX ActiveX control, which cannot run here (no ActiveX host under Mono).
// This file: the plain GDI+ painting of what the stand-in AxChartFX keeps: the top title, the Y
// axis (and Y2 when visible) with their scale, grid, labels and titles, bars and lines per series
// (per-point colours with MultipleColors), the constant lines and the X labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using ChartfxLib;

namespace AxChartfxLib
{
    public partial class AxChartFX
    {
        private static readonly Color[] SeriesPalette =
        {
            Color.FromArgb(65, 105, 225), Color.FromArgb(220, 60, 40), Color.FromArgb(40, 150, 60),
            Color.FromArgb(230, 160, 0), Color.FromArgb(140, 70, 170), Color.FromArgb(0, 150, 160),
        };

        /// <summary>Where each bar / marker was painted on screen, for the mouse events.</summary>
        private readonly List<HitRegion> _hitRegions = new List<HitRegion>();

        private struct HitRegion
        {
            public RectangleF Bounds;
            public short Series;
            public int Point;
        }

        private struct Scale
        {
            public double Min;
            public double Max;
            public double Step;
            public int Decimals;
        }

        private static Color DefaultSeriesColor(int series)
        {
            return SeriesPalette[Math.Abs(series) % SeriesPalette.Length];
        }

        private static Color FromColorRef(uint colorRef)
        {
            return Color.FromArgb((int)(colorRef & 0xFF), (int)((colorRef >> 8) & 0xFF), (int)((colorRef >> 16) & 0xFF));
        }

        private Color PointColor(int series, int point)
        {
            uint color;
            int index = _multipleColors ? point * NSeries + series : series;
            if (index <= short.MaxValue && _colors.TryGetValue(index, out color))
            {
                return FromColorRef(color);
            }
            return DefaultSeriesColor(series);
        }

        private Color SeriesColor(int series)
        {
            uint color;
            if (!_multipleColors && _colors.TryGetValue(series, out color))
            {
                return FromColorRef(color);
            }
            return DefaultSeriesColor(series);
        }

        private static bool IsLineGallery(CfxGallery gallery)
        {
            return gallery == CfxGallery.LINES || gallery == CfxGallery.CURVE || gallery == CfxGallery.SCATTER
                || gallery == CfxGallery.STEP || gallery == CfxGallery.RADAR;
        }

        private static DashStyle ToDashStyle(CfxLineStyle style)
        {
            switch (style)
            {
                case CfxLineStyle.CHART_DASH: return DashStyle.Dash;
                case CfxLineStyle.CHART_DOT: return DashStyle.Dot;
                case CfxLineStyle.CHART_DASHDOT: return DashStyle.DashDot;
                case CfxLineStyle.CHART_DASHDOTDOT: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            short nRes = 0;
            _eventMulticaster.PrePaint((short)Math.Min(Width, short.MaxValue), (short)Math.Min(Height, short.MaxValue), 0, ref nRes);
            _hitRegions.Clear();
            Render(e.Graphics, ClientRectangle, _hitRegions);
            nRes = 0;
            _eventMulticaster.PostPaint((short)Math.Min(Width, short.MaxValue), (short)Math.Min(Height, short.MaxValue), 0, ref nRes);
            base.OnPaint(e);
        }

        /// <summary>The scale of a Y axis: what was set, else from the values of its series.</summary>
        private Scale GetScale(CfxAxisImpl axis, CfxAxisIndex index)
        {
            double min = axis.Min;
            double max = axis.Max;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                double dataMin = 0.0;
                double dataMax = 0.0;
                for (int s = 0; s < NSeries; s++)
                {
                    bool onY2 = GetSeries(s).YAxis == CfxAxisIndex.AXIS_Y2;
                    if (onY2 != (index == CfxAxisIndex.AXIS_Y2))
                    {
                        continue;
                    }
                    foreach (double v in _values[s])
                    {
                        if (!double.IsNaN(v) && !double.IsInfinity(v))
                        {
                            dataMin = Math.Min(dataMin, v);
                            dataMax = Math.Max(dataMax, v);
                        }
                    }
                }
                if (double.IsNaN(min))
                {
                    min = dataMin;
                }
                if (double.IsNaN(max))
                {
                    max = dataMax > min ? dataMax + (dataMax - min) * 0.1 : min + 10.0;
                }
            }
            if (max <= min)
            {
                max = min + 1.0;
            }
            double step = axis.STEP;
            if (double.IsNaN(step) || step <= 0.0 || (max - min) / step > 50.0)
            {
                step = NiceStep((max - min) / 8.0);
            }
            Scale scale;
            scale.Min = min;
            scale.Max = max;
            scale.Step = step;
            scale.Decimals = Math.Max(DecimalsOf(step), DecimalsOf(min));
            return scale;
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

        private Font AxisFont(CfxAxisImpl axis)
        {
            float size = (float)axis.Font.Size;
            if (size <= 0f)
            {
                size = 8f;
            }
            return new Font(Font.FontFamily, size, axis.Font.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>Paints the whole chart into bounds; hits (when given) gets the painted points.</summary>
        private void Render(Graphics g, Rectangle bounds, List<HitRegion> hits)
        {
            g.Clear(BackColor);
            if (bounds.Width < 20 || bounds.Height < 20)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.None;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            CfxAxisImpl yAxis = _axes[(int)CfxAxisIndex.AXIS_Y];
            CfxAxisImpl y2Axis = _axes[(int)CfxAxisIndex.AXIS_Y2];
            CfxAxisImpl xAxis = _axes[(int)CfxAxisIndex.AXIS_X];
            bool hasY2 = y2Axis.Visible;
            Scale yScale = GetScale(yAxis, CfxAxisIndex.AXIS_Y);
            Scale y2Scale = GetScale(y2Axis, CfxAxisIndex.AXIS_Y2);

            using (Font titleFont = new Font(Font.FontFamily, 10f, FontStyle.Bold, GraphicsUnit.Point))
            using (Font yFont = AxisFont(yAxis))
            using (Font y2Font = AxisFont(y2Axis))
            using (Font xFont = AxisFont(xAxis))
            using (Font axisTitleFont = new Font(Font.FontFamily, 8f, FontStyle.Bold, GraphicsUnit.Point))
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;

                // Top title.
                int top = bounds.Top + 6;
                string title = get_Title(CfxTitle.CHART_TOPTIT);
                if (title.Length > 0)
                {
                    SizeF size = g.MeasureString(title, titleFont);
                    g.DrawString(title, titleFont, Brushes.Black,
                        new RectangleF(bounds.Left, top, bounds.Width, size.Height), center);
                    top += (int)Math.Ceiling(size.Height) + 6;
                }
                else
                {
                    top += 6;
                }

                // Margins from the widest labels and the axis titles.
                float axisTitleHeight = g.MeasureString("Ag", axisTitleFont).Height;
                float left = bounds.Left + 8 + LabelWidth(g, yScale, yFont) + 6;
                if (yAxis.Title.Length > 0)
                {
                    left += axisTitleHeight + 2;
                }
                float right = bounds.Right - 14;
                if (hasY2)
                {
                    right = bounds.Right - 8 - LabelWidth(g, y2Scale, y2Font) - 6;
                    if (y2Axis.Title.Length > 0)
                    {
                        right -= axisTitleHeight + 2;
                    }
                }
                float xLabelHeight = g.MeasureString("0", xFont).Height;
                float bottom = bounds.Bottom - 8 - (xAxis.Visible ? xLabelHeight + 4 : 0);
                if (xAxis.Title.Length > 0)
                {
                    bottom -= axisTitleHeight + 2;
                }
                RectangleF plot = new RectangleF(left, top + xLabelHeight / 2, right - left, bottom - top - xLabelHeight / 2);
                if (plot.Width < 10 || plot.Height < 10)
                {
                    return;
                }

                // Grid and Y labels.
                using (Pen gridPen = new Pen(FromColorRef(yAxis.GridColor)))
                {
                    gridPen.DashStyle = ToDashStyle(yAxis.GridStyle);
                    DrawYAxis(g, plot, yScale, yAxis, yFont, gridPen, true);
                }
                if (hasY2)
                {
                    DrawYAxis(g, plot, y2Scale, y2Axis, y2Font, null, false);
                }
                if (yAxis.Visible && yAxis.Title.Length > 0)
                {
                    DrawVerticalText(g, yAxis.Title, axisTitleFont, bounds.Left + 4, plot, false);
                }
                if (hasY2 && y2Axis.Title.Length > 0)
                {
                    DrawVerticalText(g, y2Axis.Title, axisTitleFont, bounds.Right - 4 - axisTitleHeight, plot, true);
                }

                // Series.
                int nPoints = _nPoints;
                float categoryWidth = nPoints > 0 ? plot.Width / nPoints : plot.Width;
                DrawBars(g, plot, yScale, y2Scale, categoryWidth, hits);
                DrawLines(g, plot, yScale, y2Scale, categoryWidth, hits);

                // Constant lines, measured on the primary Y axis.
                foreach (CfxConstImpl line in _constants)
                {
                    if (line.Value < yScale.Min || line.Value > yScale.Max)
                    {
                        continue;
                    }
                    float y = ToY(plot, yScale, line.Value);
                    using (Pen pen = new Pen(FromColorRef(line.LineColor), Math.Max(1, (int)line.LineWidth)))
                    {
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                    }
                }

                // Plot frame.
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

                // X labels, thinned out when they would overlap.
                if (xAxis.Visible && nPoints > 0)
                {
                    float widest = 0f;
                    for (int p = 0; p < nPoints; p++)
                    {
                        widest = Math.Max(widest, g.MeasureString(XLabel(xAxis, p), xFont).Width);
                    }
                    int every = Math.Max(1, (int)Math.Ceiling((widest + 4) / categoryWidth));
                    for (int p = 0; p < nPoints; p += every)
                    {
                        float cx = plot.Left + categoryWidth * (p + 0.5f);
                        g.DrawString(XLabel(xAxis, p), xFont, Brushes.Black,
                            new RectangleF(cx - widest, plot.Bottom + 3, widest * 2, xLabelHeight), center);
                    }
                }
                if (xAxis.Visible && xAxis.Title.Length > 0)
                {
                    g.DrawString(xAxis.Title, axisTitleFont, Brushes.Black,
                        new RectangleF(plot.Left, bounds.Bottom - 6 - axisTitleHeight, plot.Width, axisTitleHeight), center);
                }
            }
        }

        private static string XLabel(CfxAxisImpl xAxis, int point)
        {
            return xAxis[point] ?? (point + 1).ToString(CultureInfo.InvariantCulture);
        }

        private static float LabelWidth(Graphics g, Scale scale, Font font)
        {
            float widest = 0f;
            foreach (double v in Ticks(scale))
            {
                widest = Math.Max(widest, g.MeasureString(FormatTick(scale, v), font).Width);
            }
            return widest;
        }

        private static IEnumerable<double> Ticks(Scale scale)
        {
            int count = (int)Math.Floor((scale.Max - scale.Min) / scale.Step + 1e-6);
            for (int i = 0; i <= count; i++)
            {
                yield return scale.Min + i * scale.Step;
            }
        }

        private static string FormatTick(Scale scale, double value)
        {
            return value.ToString("F" + scale.Decimals, CultureInfo.CurrentCulture);
        }

        private static float ToY(RectangleF plot, Scale scale, double value)
        {
            double clipped = Math.Max(scale.Min, Math.Min(scale.Max, value));
            return (float)(plot.Bottom - (clipped - scale.Min) / (scale.Max - scale.Min) * plot.Height);
        }

        private static void DrawYAxis(Graphics g, RectangleF plot, Scale scale, CfxAxisImpl axis, Font font, Pen gridPen, bool leftSide)
        {
            if (!axis.Visible)
            {
                return;
            }
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = leftSide ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                float height = g.MeasureString("0", font).Height;
                foreach (double v in Ticks(scale))
                {
                    float y = ToY(plot, scale, v);
                    if (gridPen != null && v > scale.Min)
                    {
                        g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    }
                    string text = FormatTick(scale, v);
                    if (leftSide)
                    {
                        g.DrawLine(Pens.Gray, plot.Left - 4, y, plot.Left, y);
                        g.DrawString(text, font, Brushes.Black, new RectangleF(0, y - height / 2, plot.Left - 5, height), format);
                    }
                    else
                    {
                        g.DrawLine(Pens.Gray, plot.Right, y, plot.Right + 4, y);
                        g.DrawString(text, font, Brushes.Black, new RectangleF(plot.Right + 5, y - height / 2, 200, height), format);
                    }
                }
            }
        }

        private static void DrawVerticalText(Graphics g, string text, Font font, float x, RectangleF plot, bool clockwise)
        {
            SizeF size = g.MeasureString(text, font);
            GraphicsState state = g.Save();
            float cy = plot.Top + plot.Height / 2;
            if (clockwise)
            {
                g.TranslateTransform(x + size.Height, cy - size.Width / 2);
                g.RotateTransform(90);
            }
            else
            {
                g.TranslateTransform(x, cy + size.Width / 2);
                g.RotateTransform(-90);
            }
            g.DrawString(text, font, Brushes.Black, 0, 0);
            g.Restore(state);
        }

        private Scale ScaleOf(int series, Scale yScale, Scale y2Scale)
        {
            return GetSeries(series).YAxis == CfxAxisIndex.AXIS_Y2 ? y2Scale : yScale;
        }

        private void DrawBars(Graphics g, RectangleF plot, Scale yScale, Scale y2Scale, float categoryWidth, List<HitRegion> hits)
        {
            // A stacked bar series sits on the bar series before it; the others stand side by side.
            List<int> slotOf = new List<int>();
            int slots = 0;
            for (int s = 0; s < NSeries; s++)
            {
                bool bar = !IsLineGallery(GetSeries(s).Gallery);
                if (bar && !(GetSeries(s).Stacked && slots > 0))
                {
                    slots++;
                }
                slotOf.Add(bar ? slots - 1 : -1);
            }
            if (slots == 0 || _nPoints == 0)
            {
                return;
            }
            float barWidth = categoryWidth * 0.7f / slots;
            for (int p = 0; p < _nPoints; p++)
            {
                double[] stackTop = new double[slots];
                for (int s = 0; s < NSeries; s++)
                {
                    int slot = slotOf[s];
                    double v = _values[s][p];
                    if (slot < 0 || double.IsNaN(v) || double.IsInfinity(v))
                    {
                        continue;
                    }
                    Scale scale = ScaleOf(s, yScale, y2Scale);
                    double baseValue = GetSeries(s).Stacked ? stackTop[slot] : Math.Max(scale.Min, Math.Min(0.0, scale.Max));
                    double topValue = GetSeries(s).Stacked ? baseValue + v : v;
                    stackTop[slot] = topValue;
                    float y0 = ToY(plot, scale, baseValue);
                    float y1 = ToY(plot, scale, topValue);
                    float x = plot.Left + categoryWidth * p + categoryWidth * 0.15f + barWidth * slot;
                    RectangleF rect = new RectangleF(x, Math.Min(y0, y1), Math.Max(barWidth, 1f), Math.Max(Math.Abs(y1 - y0), 1f));
                    using (SolidBrush brush = new SolidBrush(PointColor(s, p)))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    if (GetSeries(s).Border)
                    {
                        g.DrawRectangle(Pens.DimGray, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    if (hits != null)
                    {
                        hits.Add(new HitRegion { Bounds = rect, Series = (short)s, Point = p });
                    }
                }
            }
        }

        private void DrawLines(Graphics g, RectangleF plot, Scale yScale, Scale y2Scale, float categoryWidth, List<HitRegion> hits)
        {
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int s = 0; s < NSeries; s++)
            {
                CfxSeriesImpl series = GetSeries(s);
                if (!IsLineGallery(series.Gallery))
                {
                    continue;
                }
                Scale scale = ScaleOf(s, yScale, y2Scale);
                PointF? last = null;
                using (Pen pen = new Pen(SeriesColor(s), 2f))
                {
                    for (int p = 0; p < _nPoints; p++)
                    {
                        double v = _values[s][p];
                        if (double.IsNaN(v) || double.IsInfinity(v))
                        {
                            last = null;
                            continue;
                        }
                        PointF point = new PointF(plot.Left + categoryWidth * (p + 0.5f), ToY(plot, scale, v));
                        if (last.HasValue)
                        {
                            g.DrawLine(pen, last.Value, point);
                        }
                        last = point;
                    }
                }
                for (int p = 0; p < _nPoints; p++)
                {
                    double v = _values[s][p];
                    if (double.IsNaN(v) || double.IsInfinity(v))
                    {
                        continue;
                    }
                    PointF point = new PointF(plot.Left + categoryWidth * (p + 0.5f), ToY(plot, scale, v));
                    RectangleF mark = new RectangleF(point.X - 4, point.Y - 4, 8, 8);
                    DrawMarker(g, series.MarkerShape, mark, PointColor(s, p));
                    if (hits != null)
                    {
                        hits.Add(new HitRegion { Bounds = mark, Series = (short)s, Point = p });
                    }
                }
            }
            g.SmoothingMode = old;
        }

        private static void DrawMarker(Graphics g, CfxPointType shape, RectangleF r, Color color)
        {
            if (shape == CfxPointType.MK_NONE)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                switch (shape)
                {
                    case CfxPointType.MK_CIRCLE:
                    case CfxPointType.MK_MARBLE:
                        g.FillEllipse(brush, r);
                        g.DrawEllipse(Pens.DimGray, r);
                        break;
                    case CfxPointType.MK_TRIANGLE:
                    case CfxPointType.MK_INVERTEDTRIANGLE:
                    case CfxPointType.MK_DIAMOND:
                        PointF[] polygon = shape == CfxPointType.MK_DIAMOND
                            ? new[] { new PointF(r.X + r.Width / 2, r.Top), new PointF(r.Right, r.Y + r.Height / 2), new PointF(r.X + r.Width / 2, r.Bottom), new PointF(r.Left, r.Y + r.Height / 2) }
                            : shape == CfxPointType.MK_TRIANGLE
                                ? new[] { new PointF(r.X + r.Width / 2, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }
                                : new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.X + r.Width / 2, r.Bottom) };
                        g.FillPolygon(brush, polygon);
                        g.DrawPolygon(Pens.DimGray, polygon);
                        break;
                    default:
                        g.FillRectangle(brush, r);
                        g.DrawRectangle(Pens.DimGray, r.X, r.Y, r.Width, r.Height);
                        break;
                }
            }
        }

        /// <summary>The series and point painted at (x, y) on screen, or -1 / -1.</summary>
        private void HitTest(int x, int y, out short nSerie, out int nPoint)
        {
            for (int i = _hitRegions.Count - 1; i >= 0; i--)
            {
                if (_hitRegions[i].Bounds.Contains(x, y))
                {
                    nSerie = _hitRegions[i].Series;
                    nPoint = _hitRegions[i].Point;
                    return;
                }
            }
            nSerie = -1;
            nPoint = -1;
        }
    }
}
