// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: Chart.Serializer. Save writes the chart (its look, chart
// areas with axes, series with their points, titles) as XML; Load resets the chart and rebuilds it
// from such XML, so a copy of a chart draws what the original drew.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace System.Windows.Forms.DataVisualization.Charting
{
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
            root.SetAttribute("BackGradientStyle", _chart.BackGradientStyle.ToString());
            SetColor(root, "BorderlineColor", _chart.BorderlineColor);
            root.SetAttribute("BorderlineDashStyle", _chart.BorderlineDashStyle.ToString());
            root.SetAttribute("BorderlineWidth", _chart.BorderlineWidth.ToString(CultureInfo.InvariantCulture));

            XmlElement areas = Append(root, "ChartAreas");
            foreach (ChartArea area in _chart.ChartAreas)
            {
                XmlElement a = Append(areas, "ChartArea");
                a.SetAttribute("Name", area.Name);
                a.SetAttribute("Visible", area.Visible.ToString());
                SetColor(a, "BackColor", area.BackColor);
                a.SetAttribute("BackGradientStyle", area.BackGradientStyle.ToString());
                SetColor(a, "BorderColor", area.BorderColor);
                a.SetAttribute("Enable3D", area.Area3DStyle.Enable3D.ToString());
                SaveAxis(Append(a, "AxisX"), area.AxisX);
                SaveAxis(Append(a, "AxisX2"), area.AxisX2);
                SaveAxis(Append(a, "AxisY"), area.AxisY);
                SaveAxis(Append(a, "AxisY2"), area.AxisY2);
                SaveCursor(Append(a, "CursorX"), area.CursorX);
                SaveCursor(Append(a, "CursorY"), area.CursorY);
            }

            XmlElement seriesList = Append(root, "Series");
            foreach (Series series in _chart.Series)
            {
                XmlElement s = Append(seriesList, "Series");
                s.SetAttribute("Name", series.Name);
                s.SetAttribute("ChartArea", series.ChartArea);
                s.SetAttribute("ChartType", series.ChartType.ToString());
                SetColor(s, "Color", series.Color);
                SetColor(s, "BorderColor", series.BorderColor);
                SetColor(s, "ShadowColor", series.ShadowColor);
                s.SetAttribute("ToolTip", series.ToolTip ?? "");
                foreach (DataPoint point in series.Points)
                {
                    XmlElement p = Append(s, "DataPoint");
                    p.SetAttribute("XValue", point.XValue.ToString("R", CultureInfo.InvariantCulture));
                    string[] y = new string[point.YValues.Length];
                    for (int i = 0; i < y.Length; i++)
                    {
                        y[i] = point.YValues[i].ToString("R", CultureInfo.InvariantCulture);
                    }
                    p.SetAttribute("YValues", string.Join(",", y));
                    SetColor(p, "Color", point.Color);
                }
            }

            XmlElement titles = Append(root, "Titles");
            foreach (Title title in _chart.Titles)
            {
                XmlElement t = Append(titles, "Title");
                t.SetAttribute("Name", title.Name);
                t.SetAttribute("Text", title.Text);
                t.SetAttribute("DockedToChartArea", title.DockedToChartArea);
                t.SetAttribute("IsDockedInsideChartArea", title.IsDockedInsideChartArea.ToString());
                t.SetAttribute("Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(title.Font));
            }
            doc.Save(stream);
        }

        /// <summary>Clears the chart's areas, series and titles and rebuilds them from the XML.</summary>
        public void Load(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            _chart.ChartAreas.Clear();
            _chart.Series.Clear();
            _chart.Titles.Clear();
            _chart.BackColor = GetColor(root, "BackColor");
            _chart.BackGradientStyle = GetEnum<GradientStyle>(root, "BackGradientStyle");
            _chart.BorderlineColor = GetColor(root, "BorderlineColor");
            _chart.BorderlineDashStyle = GetEnum<ChartDashStyle>(root, "BorderlineDashStyle");
            _chart.BorderlineWidth = int.Parse(root.GetAttribute("BorderlineWidth"), CultureInfo.InvariantCulture);

            foreach (XmlElement a in root.SelectNodes("ChartAreas/ChartArea"))
            {
                ChartArea area = new ChartArea(a.GetAttribute("Name"));
                area.Visible = bool.Parse(a.GetAttribute("Visible"));
                area.BackColor = GetColor(a, "BackColor");
                area.BackGradientStyle = GetEnum<GradientStyle>(a, "BackGradientStyle");
                area.BorderColor = GetColor(a, "BorderColor");
                area.Area3DStyle.Enable3D = bool.Parse(a.GetAttribute("Enable3D"));
                LoadAxis((XmlElement)a.SelectSingleNode("AxisX"), area.AxisX);
                LoadAxis((XmlElement)a.SelectSingleNode("AxisX2"), area.AxisX2);
                LoadAxis((XmlElement)a.SelectSingleNode("AxisY"), area.AxisY);
                LoadAxis((XmlElement)a.SelectSingleNode("AxisY2"), area.AxisY2);
                LoadCursor((XmlElement)a.SelectSingleNode("CursorX"), area.CursorX);
                LoadCursor((XmlElement)a.SelectSingleNode("CursorY"), area.CursorY);
                _chart.ChartAreas.Add(area);
            }

            foreach (XmlElement s in root.SelectNodes("Series/Series"))
            {
                Series series = new Series(s.GetAttribute("Name"));
                series.ChartArea = s.GetAttribute("ChartArea");
                series.ChartType = GetEnum<SeriesChartType>(s, "ChartType");
                series.Color = GetColor(s, "Color");
                series.BorderColor = GetColor(s, "BorderColor");
                series.ShadowColor = GetColor(s, "ShadowColor");
                series.ToolTip = s.GetAttribute("ToolTip");
                foreach (XmlElement p in s.SelectNodes("DataPoint"))
                {
                    string yText = p.GetAttribute("YValues");
                    string[] parts = yText.Length == 0 ? new string[0] : yText.Split(',');
                    double[] y = new double[parts.Length];
                    for (int i = 0; i < y.Length; i++)
                    {
                        y[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
                    }
                    DataPoint point = new DataPoint(double.Parse(p.GetAttribute("XValue"), CultureInfo.InvariantCulture), y);
                    point.Color = GetColor(p, "Color");
                    series.Points.Add(point);
                }
                _chart.Series.Add(series);
            }

            foreach (XmlElement t in root.SelectNodes("Titles/Title"))
            {
                Title title = new Title(t.GetAttribute("Text"));
                title.Name = t.GetAttribute("Name");
                title.DockedToChartArea = t.GetAttribute("DockedToChartArea");
                title.IsDockedInsideChartArea = bool.Parse(t.GetAttribute("IsDockedInsideChartArea"));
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

        private static void SaveAxis(XmlElement e, Axis axis)
        {
            e.SetAttribute("Minimum", axis.Minimum.ToString("R", CultureInfo.InvariantCulture));
            e.SetAttribute("Maximum", axis.Maximum.ToString("R", CultureInfo.InvariantCulture));
            e.SetAttribute("Interval", axis.Interval.ToString("R", CultureInfo.InvariantCulture));
            SetColor(e, "GridLineColor", axis.MajorGrid.LineColor);
            e.SetAttribute("GridLineDashStyle", axis.MajorGrid.LineDashStyle.ToString());
        }

        private static void LoadAxis(XmlElement e, Axis axis)
        {
            axis.Minimum = double.Parse(e.GetAttribute("Minimum"), CultureInfo.InvariantCulture);
            axis.Maximum = double.Parse(e.GetAttribute("Maximum"), CultureInfo.InvariantCulture);
            axis.Interval = double.Parse(e.GetAttribute("Interval"), CultureInfo.InvariantCulture);
            axis.MajorGrid.LineColor = GetColor(e, "GridLineColor");
            axis.MajorGrid.LineDashStyle = GetEnum<ChartDashStyle>(e, "GridLineDashStyle");
        }

        private static void SaveCursor(XmlElement e, Cursor cursor)
        {
            e.SetAttribute("IsUserEnabled", cursor.IsUserEnabled.ToString());
            e.SetAttribute("IsUserSelectionEnabled", cursor.IsUserSelectionEnabled.ToString());
            e.SetAttribute("LineDashStyle", cursor.LineDashStyle.ToString());
            e.SetAttribute("Interval", cursor.Interval.ToString("R", CultureInfo.InvariantCulture));
        }

        private static void LoadCursor(XmlElement e, Cursor cursor)
        {
            cursor.IsUserEnabled = bool.Parse(e.GetAttribute("IsUserEnabled"));
            cursor.IsUserSelectionEnabled = bool.Parse(e.GetAttribute("IsUserSelectionEnabled"));
            cursor.LineDashStyle = GetEnum<ChartDashStyle>(e, "LineDashStyle");
            cursor.Interval = double.Parse(e.GetAttribute("Interval"), CultureInfo.InvariantCulture);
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

        private static T GetEnum<T>(XmlElement e, string name)
        {
            return (T)Enum.Parse(typeof(T), e.GetAttribute(name));
        }
    }
}
