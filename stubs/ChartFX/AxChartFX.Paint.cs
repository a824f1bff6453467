// Stands in for the ChartFX ActiveX control, which cannot run here (no ActiveX host under Mono).
// This file: the plain GDI+ painting of what the stand-in AxChartFX keeps: the top title, the Y
// axis (and Y2 when visible) with their scale, grid, labels and titles, bars and lines per series
// (per-point colours with MultipleColors), the constant lines and the X labels. It draws only
// what the program sets: bar and line galleries, circle and square markers, solid or dotted grid.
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
        /// <summary>The line colours of series 0 and 1 when MultipleColors colours only the points.</summary>
        private static readonly Color[] SeriesPalette = { Color.FromArgb(65, 105, 225), Color.FromArgb(220, 60, 40) };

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
            int index = _multipleColors ? point * _values.Length + series : series;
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

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        /// <summary>The scale of a Y axis as set; a step of 0 or one too fine is chosen here.</summary>
        private static Scale GetScale(CfxAxisImpl axis)
        {
            double min = axis.Min;
            double max = axis.Max;
            if (max <= min)
            {
                max = min + 1.0;
            }
            double step = axis.STEP;
            if (step <= 0.0 || (max - min) / step > 50.0)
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

        /// <summary>Paints the whole chart into bounds.</summary>
        private void Render(Graphics g, Rectangle bounds)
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
            Scale yScale = GetScale(yAxis);
            Scale y2Scale = GetScale(y2Axis);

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
                if (_title.Length > 0)
                {
                    SizeF size = g.MeasureString(_title, titleFont);
                    g.DrawString(_title, titleFont, Brushes.Black,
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
                float bottom = bounds.Bottom - 12 - xLabelHeight;
                RectangleF plot = new RectangleF(left, top + xLabelHeight / 2, right - left, bottom - top - xLabelHeight / 2);
                if (plot.Width < 10 || plot.Height < 10)
                {
                    return;
                }

                // Grid and Y labels.
                using (Pen gridPen = new Pen(FromColorRef(yAxis.GridColor)))
                {
                    // Only CHART_DOT gives a dotted grid. Every other CfxLineStyle, dashed styles
                    // included, is drawn solid here, while ChartFX draws each line style in its
                    // own pattern.
                    gridPen.DashStyle = yAxis.GridStyle == CfxLineStyle.CHART_DOT ? DashStyle.Dot : DashStyle.Solid;
                    DrawYAxis(g, plot, yScale, yFont, gridPen, true);
                }
                if (hasY2)
                {
                    DrawYAxis(g, plot, y2Scale, y2Font, null, false);
                }
                if (yAxis.Title.Length > 0)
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
                DrawBars(g, plot, yScale, y2Scale, categoryWidth);
                DrawLines(g, plot, yScale, y2Scale, categoryWidth);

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
                if (nPoints > 0)
                {
                    float widest = 0f;
                    for (int p = 0; p < nPoints; p++)
                    {
                        widest = Math.Max(widest, g.MeasureString(xAxis[p], xFont).Width);
                    }
                    int every = Math.Max(1, (int)Math.Ceiling((widest + 4) / categoryWidth));
                    for (int p = 0; p < nPoints; p += every)
                    {
                        float cx = plot.Left + categoryWidth * (p + 0.5f);
                        g.DrawString(xAxis[p], xFont, Brushes.Black,
                            new RectangleF(cx - widest, plot.Bottom + 3, widest * 2, xLabelHeight), center);
                    }
                }
            }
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

        private static void DrawYAxis(Graphics g, RectangleF plot, Scale scale, Font font, Pen gridPen, bool leftSide)
        {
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
            return _series[series].YAxis == CfxAxisIndex.AXIS_Y2 ? y2Scale : yScale;
        }

        /// <summary>The bar series (the program draws one at most), each bar from 0 or the axis floor.</summary>
        private void DrawBars(Graphics g, RectangleF plot, Scale yScale, Scale y2Scale, float categoryWidth)
        {
            for (int s = 0; s < _values.Length; s++)
            {
                // Only LINES is told apart, so every other CfxGallery value is painted as bars
                // here. ChartFX draws each gallery, such as areas or pies, in its own form.
                if (_series[s].Gallery == CfxGallery.LINES)
                {
                    continue;
                }
                Scale scale = ScaleOf(s, yScale, y2Scale);
                float y0 = ToY(plot, scale, Math.Max(scale.Min, Math.Min(0.0, scale.Max)));
                for (int p = 0; p < _nPoints; p++)
                {
                    float y1 = ToY(plot, scale, _values[s][p]);
                    float x = plot.Left + categoryWidth * (p + 0.15f);
                    RectangleF rect = new RectangleF(x, Math.Min(y0, y1), Math.Max(categoryWidth * 0.7f, 1f), Math.Max(Math.Abs(y1 - y0), 1f));
                    using (SolidBrush brush = new SolidBrush(PointColor(s, p)))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
            }
        }

        private void DrawLines(Graphics g, RectangleF plot, Scale yScale, Scale y2Scale, float categoryWidth)
        {
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int s = 0; s < _values.Length; s++)
            {
                CfxSeriesImpl series = _series[s];
                if (series.Gallery != CfxGallery.LINES || _nPoints == 0)
                {
                    continue;
                }
                Scale scale = ScaleOf(s, yScale, y2Scale);
                PointF[] points = new PointF[_nPoints];
                for (int p = 0; p < _nPoints; p++)
                {
                    points[p] = new PointF(plot.Left + categoryWidth * (p + 0.5f), ToY(plot, scale, _values[s][p]));
                }
                if (_nPoints > 1)
                {
                    using (Pen pen = new Pen(SeriesColor(s), 2f))
                    {
                        g.DrawLines(pen, points);
                    }
                }
                for (int p = 0; p < _nPoints; p++)
                {
                    RectangleF mark = new RectangleF(points[p].X - 4, points[p].Y - 4, 8, 8);
                    using (SolidBrush brush = new SolidBrush(PointColor(s, p)))
                    {
                        // Only MK_CIRCLE gets its own shape. Every other CfxPointType, such as
                        // triangles or diamonds, is drawn as the same 8x8 square here, unlike
                        // ChartFX, which draws each marker shape as named.
                        if (series.MarkerShape == CfxPointType.MK_CIRCLE)
                        {
                            g.FillEllipse(brush, mark);
                            g.DrawEllipse(Pens.DimGray, mark);
                        }
                        else
                        {
                            g.FillRectangle(brush, mark);
                            g.DrawRectangle(Pens.DimGray, mark.X, mark.Y, mark.Width, mark.Height);
                        }
                    }
                }
            }
            g.SmoothingMode = old;
        }
    }
}
