// Stands in for Microsoft Chart Controls (System.Windows.Forms.DataVisualization.Charting), which
// cannot run here: Mono's System.Windows.Forms.DataVisualization is a shell that throws
// NotImplementedException. This file: the chart elements BankHistoryChart sets (areas with their
// axes, grids and cursors, series with their points, titles), their collections and enums. Each
// element keeps what is set and has the owning Chart repaint on a change.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle
    {
        None,
        LeftRight,
        TopBottom,
        Center,
        DiagonalLeft,
        DiagonalRight,
        HorizontalCenter,
        VerticalCenter
    }

    public enum ChartDashStyle
    {
        NotSet,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        Solid
    }

    public enum SeriesChartType
    {
        Point = 0,
        Line = 3,
        Bar = 7,
        Column = 10
    }

    public enum ChartImageFormat
    {
        Jpeg,
        Png,
        Bmp,
        Tiff,
        Gif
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

    /// <summary>
    /// A collection of chart elements; the indexer also takes an element's name. Adding or
    /// removing repaints the chart.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart _chart;
        private readonly string _namePrefix;

        internal ChartElementCollection(Chart chart, string namePrefix)
        {
            _chart = chart;
            _namePrefix = namePrefix;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (NameOf(item) == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("no chart element named '" + name + "'", "name");
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (NameOf(this[i]) == name)
                {
                    return i;
                }
            }
            return -1;
        }

        private static string NameOf(T item)
        {
            INamedElement named = item as INamedElement;
            return named == null ? null : named.Name;
        }

        protected override void InsertItem(int index, T item)
        {
            INamedElement named = item as INamedElement;
            if (named != null && string.IsNullOrEmpty(named.Name))
            {
                // An unnamed element gets the first free name, like "Series1".
                int n = 1;
                while (IndexOf(_namePrefix + n) >= 0)
                {
                    n++;
                }
                named.Name = _namePrefix + n;
            }
            item.Owner = _chart;
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Owner = null;
            item.Owner = _chart;
            base.SetItem(index, item);
            _chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                item.Owner = null;
            }
            base.ClearItems();
            _chart.Invalidate();
        }
    }

    internal interface INamedElement
    {
        string Name { get; set; }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart, "Title") { }
    }

    /// <summary>A plotting area: its own axes, background and the series that name it.</summary>
    public class ChartArea : ChartElement, INamedElement
    {
        private string _name = "";
        private bool _visible = true;
        private Color _backColor = Color.Empty;
        private GradientStyle _backGradientStyle = GradientStyle.None;
        private Color _borderColor = Color.Black;

        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle(this);
            AxisX = new Axis(this);
            AxisX2 = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
            CursorX = new Cursor(this);
            CursorY = new Cursor(this);
        }

        public ChartArea(string name) : this()
        {
            _name = name ?? "";
        }

        public string Name { get { return _name; } set { _name = value ?? ""; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public Color BackColor { get { return _backColor; } set { _backColor = value; Changed(); } }
        public GradientStyle BackGradientStyle { get { return _backGradientStyle; } set { _backGradientStyle = value; Changed(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Changed(); } }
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
        private readonly ChartArea _area;
        private bool _enable3D;

        internal ChartArea3DStyle(ChartArea area)
        {
            _area = area;
        }

        public bool Enable3D { get { return _enable3D; } set { _enable3D = value; _area.Changed(); } }
    }

    /// <summary>An axis: its range (NaN = from the data), interval (0 = automatic) and grid.</summary>
    public class Axis
    {
        private readonly ChartArea _area;
        private double _maximum = double.NaN;
        private double _minimum = double.NaN;
        private double _interval;

        internal Axis(ChartArea area)
        {
            _area = area;
            MajorGrid = new Grid(area);
        }

        public double Maximum { get { return _maximum; } set { _maximum = value; _area.Changed(); } }
        public double Minimum { get { return _minimum; } set { _minimum = value; _area.Changed(); } }
        public double Interval { get { return _interval; } set { _interval = value; _area.Changed(); } }
        public Grid MajorGrid { get; private set; }
    }

    public class Grid
    {
        private readonly ChartArea _area;
        private Color _lineColor = Color.Black;
        private ChartDashStyle _lineDashStyle = ChartDashStyle.Solid;

        internal Grid(ChartArea area)
        {
            _area = area;
        }

        public Color LineColor { get { return _lineColor; } set { _lineColor = value; _area.Changed(); } }
        public ChartDashStyle LineDashStyle { get { return _lineDashStyle; } set { _lineDashStyle = value; _area.Changed(); } }
    }

    /// <summary>The user cursor of an axis direction (kept; the stand-in has no cursor).</summary>
    public class Cursor
    {
        private readonly ChartArea _area;

        internal Cursor(ChartArea area)
        {
            _area = area;
            LineDashStyle = ChartDashStyle.Solid;
            Interval = 1.0;
        }

        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public double Interval { get; set; }
    }

    /// <summary>A data series, drawn in the chart area it names.</summary>
    public class Series : ChartElement, INamedElement
    {
        private string _name = "";
        private string _chartArea = "";
        private SeriesChartType _chartType = SeriesChartType.Column;
        private Color _color = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Color _shadowColor = Color.Empty;

        public Series()
        {
            Points = new DataPointCollection(this);
            ToolTip = "";
        }

        public Series(string name) : this()
        {
            _name = name ?? "";
        }

        public string Name { get { return _name; } set { _name = value ?? ""; Changed(); } }
        public string ChartArea { get { return _chartArea; } set { _chartArea = value ?? ""; Changed(); } }
        public SeriesChartType ChartType { get { return _chartType; } set { _chartType = value; Changed(); } }
        public Color Color { get { return _color; } set { _color = value; Changed(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Changed(); } }
        public Color ShadowColor { get { return _shadowColor; } set { _shadowColor = value; Changed(); } }
        public string ToolTip { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series _series;

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        /// <summary>Adds a point at x with the given y value(s); returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double[] y = new double[yValue == null ? 0 : yValue.Length];
            for (int i = 0; i < y.Length; i++)
            {
                y[i] = Convert.ToDouble(yValue[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            DataPoint point = new DataPoint(Convert.ToDouble(xValue, System.Globalization.CultureInfo.InvariantCulture), y);
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = _series;
            base.InsertItem(index, item);
            _series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _series.Changed();
        }
    }

    public class DataPoint
    {
        private Color _color = Color.Empty;
        internal Series Series;

        public DataPoint()
        {
            YValues = new double[] { 0.0 };
        }

        public DataPoint(double xValue, double[] yValues)
        {
            XValue = xValue;
            YValues = yValues ?? new double[0];
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }

        /// <summary>Empty: the series colour.</summary>
        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                if (Series != null)
                {
                    Series.Changed();
                }
            }
        }
    }

    /// <summary>A title; docked to a chart area it is drawn above that area while the area shows.</summary>
    public class Title : ChartElement, INamedElement
    {
        private string _name = "";
        private string _text = "";
        private string _dockedToChartArea = "";
        private Font _font = new Font(FontFamily.GenericSansSerif, 8f);

        public Title()
        {
            IsDockedInsideChartArea = true;
        }

        public Title(string text) : this()
        {
            _text = text ?? "";
        }

        public string Name { get { return _name; } set { _name = value ?? ""; Changed(); } }
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public string DockedToChartArea { get { return _dockedToChartArea; } set { _dockedToChartArea = value ?? ""; Changed(); } }
        public bool IsDockedInsideChartArea { get; set; }
        public Font Font { get { return _font; } set { _font = value; Changed(); } }
    }
}
