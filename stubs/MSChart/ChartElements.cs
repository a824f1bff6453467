// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: the chart elements BankHistoryChart sets (areas with their
// axes, grids and cursors, series with their points, titles), their collections and enums, with
// only the values the program uses. What the stand-in does not paint (3D, cursors, chart type,
// shadow, tool tip) is only kept. An area repaints its chart when it is shown or hidden or its
// Y axis changes, the only changes made to a chart on screen.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Backgrounds are painted as a top-to-bottom gradient to white.</summary>
    public enum GradientStyle
    {
        TopBottom
    }

    public enum ChartDashStyle
    {
        Dash,
        Dot,
        Solid
    }

    public enum SeriesChartType
    {
        Column
    }

    public enum ChartImageFormat
    {
        Bmp
    }

    /// <summary>What an element needs to have its chart repaint.</summary>
    public abstract class ChartElement
    {
        internal Chart Owner;

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    /// <summary>A collection of chart elements; adding or clearing repaints the chart.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart _chart;

        internal ChartElementCollection(Chart chart)
        {
            _chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = _chart;
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _chart.Invalidate();
        }
    }

    /// <summary>A plotting area: its own axes, background and the series that name it.</summary>
    public class ChartArea : ChartElement
    {
        private bool _visible = true;

        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle();
            AxisX = new Axis(this);
            AxisX2 = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
            CursorX = new Cursor();
            CursorY = new Cursor();
        }

        public string Name { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
    }

    /// <summary>The 3D look of an area (kept; the stand-in paints flat columns).</summary>
    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    /// <summary>An axis: its range, interval and grid.</summary>
    public class Axis
    {
        private readonly ChartArea _area;
        private double _maximum;
        private double _minimum;
        private double _interval;

        internal Axis(ChartArea area)
        {
            _area = area;
            MajorGrid = new Grid();
        }

        public double Maximum { get { return _maximum; } set { _maximum = value; _area.Changed(); } }
        public double Minimum { get { return _minimum; } set { _minimum = value; _area.Changed(); } }
        public double Interval { get { return _interval; } set { _interval = value; _area.Changed(); } }
        public Grid MajorGrid { get; private set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>The user cursor of an axis direction (kept; the stand-in has no cursor).</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public double Interval { get; set; }
    }

    /// <summary>A data series, drawn in the chart area it names.</summary>
    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public string ToolTip { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Adds a point at x with the given y value; returns its index.</summary>
        public int AddXY(object xValue, object yValue)
        {
            Add(new DataPoint(Convert.ToDouble(xValue, CultureInfo.InvariantCulture), Convert.ToDouble(yValue, CultureInfo.InvariantCulture)));
            return Count - 1;
        }
    }

    public class DataPoint
    {
        internal readonly double XValue;
        internal readonly double YValue;

        internal DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        /// <summary>Empty: the series colour.</summary>
        public Color Color { get; set; }
    }

    /// <summary>A title, drawn above the chart area it is docked to while the area shows.</summary>
    public class Title : ChartElement
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public Font Font { get; set; }
    }
}
