// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: Chart.Serializer. Save writes what the stand-in paints (the
// chart's look, chart areas with their axes, series with their points, titles) as XML; Load builds
// a new chart from such XML, so the copy draws what the original drew (areas start visible).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Save writes the chart's border and background, then each area (background, border, Y-axis
    /// minimum, maximum and interval, and both major grids), each series with its points, and each
    /// title with its font. Load reads the same elements back in that order and adds new areas,
    /// series and titles to the chart. Series and title names, the X-axis range, chart type and the
    /// other kept properties are not written, so after a load they have their default values.
    /// </summary>
    public class ChartSerializer
    {
        private readonly Chart _chart;

        internal ChartSerializer(Chart chart)
        {
            _chart = chart;
        }

        public void Save(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Chart");
            doc.AppendChild(root);
            SetColor(root, "BackColor", _chart.BackColor);
            SetColor(root, "BorderlineColor", _chart.BorderlineColor);
            root.SetAttribute("BorderlineDashStyle", _chart.BorderlineDashStyle.ToString());
            SetDouble(root, "BorderlineWidth", _chart.BorderlineWidth);

            foreach (ChartArea area in _chart.ChartAreas)
            {
                XmlElement a = Append(root, "ChartArea");
                a.SetAttribute("Name", area.Name);
                SetColor(a, "BackColor", area.BackColor);
                SetColor(a, "BorderColor", area.BorderColor);
                SetDouble(a, "Minimum", area.AxisY.Minimum);
                SetDouble(a, "Maximum", area.AxisY.Maximum);
                SetDouble(a, "Interval", area.AxisY.Interval);
                SaveGrid(Append(a, "AxisX"), area.AxisX.MajorGrid);
                SaveGrid(Append(a, "AxisY"), area.AxisY.MajorGrid);
            }

            foreach (Series series in _chart.Series)
            {
                XmlElement s = Append(root, "Series");
                s.SetAttribute("ChartArea", series.ChartArea);
                SetColor(s, "Color", series.Color);
                SetColor(s, "BorderColor", series.BorderColor);
                foreach (DataPoint point in series.Points)
                {
                    XmlElement p = Append(s, "DataPoint");
                    SetDouble(p, "XValue", point.XValue);
                    SetDouble(p, "YValue", point.YValue);
                    SetColor(p, "Color", point.Color);
                }
            }

            foreach (Title title in _chart.Titles)
            {
                XmlElement t = Append(root, "Title");
                t.SetAttribute("Text", title.Text);
                t.SetAttribute("DockedToChartArea", title.DockedToChartArea);
                t.SetAttribute("Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(title.Font));
            }
            doc.Save(stream);
        }

        /// <summary>Adds the areas, series and titles of the XML to the (new) chart.</summary>
        public void Load(Stream stream)
        {
            // Unlike the library's serializer, which clears the chart before loading by default,
            // this method removes nothing already in the chart, so the areas, series and titles
            // from the XML are added after any existing ones.
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            _chart.BackColor = GetColor(root, "BackColor");
            _chart.BorderlineColor = GetColor(root, "BorderlineColor");
            _chart.BorderlineDashStyle = GetDashStyle(root, "BorderlineDashStyle");
            _chart.BorderlineWidth = (int)GetDouble(root, "BorderlineWidth");

            foreach (XmlElement a in root.SelectNodes("ChartArea"))
            {
                ChartArea area = new ChartArea();
                area.Name = a.GetAttribute("Name");
                area.BackColor = GetColor(a, "BackColor");
                area.BorderColor = GetColor(a, "BorderColor");
                area.AxisY.Minimum = GetDouble(a, "Minimum");
                area.AxisY.Maximum = GetDouble(a, "Maximum");
                area.AxisY.Interval = GetDouble(a, "Interval");
                LoadGrid((XmlElement)a.SelectSingleNode("AxisX"), area.AxisX.MajorGrid);
                LoadGrid((XmlElement)a.SelectSingleNode("AxisY"), area.AxisY.MajorGrid);
                _chart.ChartAreas.Add(area);
            }

            foreach (XmlElement s in root.SelectNodes("Series"))
            {
                Series series = new Series();
                series.ChartArea = s.GetAttribute("ChartArea");
                series.Color = GetColor(s, "Color");
                series.BorderColor = GetColor(s, "BorderColor");
                foreach (XmlElement p in s.SelectNodes("DataPoint"))
                {
                    DataPoint point = new DataPoint(GetDouble(p, "XValue"), GetDouble(p, "YValue"));
                    point.Color = GetColor(p, "Color");
                    series.Points.Add(point);
                }
                _chart.Series.Add(series);
            }

            foreach (XmlElement t in root.SelectNodes("Title"))
            {
                Title title = new Title();
                title.Text = t.GetAttribute("Text");
                title.DockedToChartArea = t.GetAttribute("DockedToChartArea");
                title.Font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(t.GetAttribute("Font"));
                _chart.Titles.Add(title);
            }
        }

        private static XmlElement Append(XmlElement parent, string name)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private static void SaveGrid(XmlElement e, Grid grid)
        {
            SetColor(e, "LineColor", grid.LineColor);
            e.SetAttribute("LineDashStyle", grid.LineDashStyle.ToString());
        }

        private static void LoadGrid(XmlElement e, Grid grid)
        {
            grid.LineColor = GetColor(e, "LineColor");
            grid.LineDashStyle = GetDashStyle(e, "LineDashStyle");
        }

        private static void SetDouble(XmlElement e, string name, double value)
        {
            e.SetAttribute(name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private static double GetDouble(XmlElement e, string name)
        {
            return double.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
        }

        /// <summary>A colour as ARGB hex; an empty colour as "".</summary>
        private static void SetColor(XmlElement e, string name, Color color)
        {
            e.SetAttribute(name, color.IsEmpty ? "" : color.ToArgb().ToString("X8", CultureInfo.InvariantCulture));
        }

        private static Color GetColor(XmlElement e, string name)
        {
            string text = e.GetAttribute(name);
            return text.Length == 0 ? Color.Empty : Color.FromArgb(int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        private static ChartDashStyle GetDashStyle(XmlElement e, string name)
        {
            return (ChartDashStyle)Enum.Parse(typeof(ChartDashStyle), e.GetAttribute(name));
        }
    }
}
