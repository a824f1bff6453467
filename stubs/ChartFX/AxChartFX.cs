// Stands in for the ChartFX ActiveX control (AxChartfxLib.AxChartFX, the AxHost wrapper of
// ChartfxLib.ChartFX), which cannot run here: Mono's AxHost cannot host ActiveX and there is no
// COM. This AxChartFX is a plain Control that goes through no COM at all. It keeps what the
// program sets (values per series and point, colours, axes, series attributes, constant lines,
// titles) and paints it plainly with GDI+ (AxChartFX.Paint.cs); Export(CHART_BITMAP, path)
// writes that painting to a BMP file. Its events are raised through 001's
// AxChartFXEventMulticaster (AxChartFX.Events.cs).
// Colours are Win32 COLORREF values 0x00BBGGRR. With MultipleColors each point has its own colour
// at index point x nSeries + series; without it colour index n is series n.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ChartfxLib;

namespace AxChartfxLib
{
    public partial class AxChartFX : Control, ISupportInitialize
    {
        private readonly CfxAxisImpl[] _axes;
        private readonly AxisEnum _axisEnum;
        private readonly List<CfxSeriesImpl> _series = new List<CfxSeriesImpl>();
        private readonly SeriesEnum _seriesEnum;
        private readonly List<CfxConstImpl> _constants = new List<CfxConstImpl>();
        private readonly ConstEnum _constEnum;
        private readonly Dictionary<int, uint> _colors = new Dictionary<int, uint>();
        private readonly Dictionary<CfxTitle, string> _titles = new Dictionary<CfxTitle, string>();
        private double[][] _values = new double[0][];
        private int _nPoints;
        private bool _multipleColors;
        private int _openData;
        private int _initLevel;

        public AxChartFX()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            _axes = new CfxAxisImpl[(int)CfxAxisIndex.AXIS_NUM];
            for (int i = 0; i < _axes.Length; i++)
            {
                _axes[i] = new CfxAxisImpl(this);
            }
            // The secondary axes show only when a chart asks for them.
            _axes[(int)CfxAxisIndex.AXIS_Y2].Visible = false;
            _axes[(int)CfxAxisIndex.AXIS_X2].Visible = false;
            _axisEnum = new AxisEnum(this);
            _seriesEnum = new SeriesEnum(this);
            _constEnum = new ConstEnum(this);
            _eventMulticaster = new AxChartFXEventMulticaster(this);
            OpenDataEx(CfxCod.COD_VALUES, 1, 0);
            CloseData(CfxCod.COD_VALUES);
        }

        #region properties the program sets

        /// <summary>The axes, by CfxAxisIndex (AXIS_Y, AXIS_Y2, AXIS_X, AXIS_X2).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICfxAxisEnum Axis
        {
            get { return _axisEnum; }
        }

        /// <summary>The series attributes, by series index.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICfxSeriesEnum Series
        {
            get { return _seriesEnum; }
        }

        /// <summary>The constant (horizontal reference) lines, by index.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICfxConstEnum ConstantLine
        {
            get { return _constEnum; }
        }

        /// <summary>True: one colour per point (index point x nSeries + series); false: per series.</summary>
        [DefaultValue(false)]
        public bool MultipleColors
        {
            get { return _multipleColors; }
            set { _multipleColors = value; Changed(); }
        }

        [Browsable(false)]
        public int NSeries
        {
            get { return _values.Length; }
        }

        [Browsable(false)]
        public int NValues
        {
            get { return _nPoints; }
        }

        #endregion

        #region data

        /// <summary>
        /// COD_VALUES: clears the values and sizes them nSeries x nPoints. COD_CONSTANTS: n1
        /// constant lines (new ones at 0). COD_COLORS: clears the colours set so far. Painting waits
        /// until the matching CloseData. Returns the number of series / lines / colours.
        /// </summary>
        public int OpenDataEx(CfxCod nType, int n1, int n2)
        {
            _openData++;
            switch (nType)
            {
                case CfxCod.COD_VALUES:
                    int nSeries = Math.Max(n1, 0);
                    _nPoints = Math.Max(n2, 0);
                    _values = new double[nSeries][];
                    for (int s = 0; s < nSeries; s++)
                    {
                        _values[s] = NewPoints(_nPoints);
                    }
                    while (_series.Count < nSeries)
                    {
                        _series.Add(new CfxSeriesImpl(this));
                    }
                    return nSeries;

                case CfxCod.COD_CONSTANTS:
                    int nConst = Math.Max(n1, 0);
                    while (_constants.Count < nConst)
                    {
                        _constants.Add(new CfxConstImpl(this));
                    }
                    if (_constants.Count > nConst)
                    {
                        _constants.RemoveRange(nConst, _constants.Count - nConst);
                    }
                    return nConst;

                case CfxCod.COD_COLORS:
                    _colors.Clear();
                    return Math.Max(n1, 0);

                default:
                    _openData--;
                    throw new ArgumentOutOfRangeException("nType", nType, "unknown CfxCod");
            }
        }

        /// <summary>Closes what OpenDataEx opened; the chart repaints when nothing is open.</summary>
        public bool CloseData(CfxCod nType)
        {
            if (_openData > 0)
            {
                _openData--;
            }
            Changed();
            return true;
        }

        public double get_ValueEx(short nSerie, int nPoint)
        {
            if (nSerie < 0 || nSerie >= _values.Length || nPoint < 0 || nPoint >= _nPoints)
            {
                return double.NaN;
            }
            return _values[nSerie][nPoint];
        }

        /// <summary>Sets one value; the data grows to hold the series and point when needed.</summary>
        public void set_ValueEx(short nSerie, int nPoint, double val)
        {
            if (nSerie < 0 || nPoint < 0)
            {
                throw new ArgumentOutOfRangeException(nSerie < 0 ? "nSerie" : "nPoint");
            }
            if (nSerie >= _values.Length)
            {
                Array.Resize(ref _values, nSerie + 1);
                for (int s = 0; s < _values.Length; s++)
                {
                    if (_values[s] == null)
                    {
                        _values[s] = NewPoints(_nPoints);
                    }
                }
                while (_series.Count < _values.Length)
                {
                    _series.Add(new CfxSeriesImpl(this));
                }
            }
            if (nPoint >= _nPoints)
            {
                int old = _nPoints;
                _nPoints = nPoint + 1;
                for (int s = 0; s < _values.Length; s++)
                {
                    Array.Resize(ref _values[s], _nPoints);
                    for (int p = old; p < _nPoints; p++)
                    {
                        _values[s][p] = double.NaN;
                    }
                }
            }
            _values[nSerie][nPoint] = val;
            Changed();
        }

        /// <summary>COLORREF (0x00BBGGRR) of colour index; see MultipleColors for the index.</summary>
        public uint get_Color(short index)
        {
            uint color;
            if (_colors.TryGetValue(index, out color))
            {
                return color;
            }
            return (uint)ColorTranslator.ToWin32(DefaultSeriesColor(_multipleColors && NSeries > 0 ? index % NSeries : index));
        }

        public void set_Color(short index, uint val)
        {
            _colors[index] = val;
            Changed();
        }

        public string get_Title(CfxTitle index)
        {
            string text;
            return _titles.TryGetValue(index, out text) ? text : "";
        }

        public void set_Title(CfxTitle index, string val)
        {
            _titles[index] = val ?? "";
            Changed();
        }

        /// <summary>
        /// CHART_BITMAP: paints the chart at the control's size into a BMP file named by vData.
        /// Returns 1 when the file was written.
        /// </summary>
        public int Export(CfxExport nType, object vData = null)
        {
            if (nType != CfxExport.CHART_BITMAP)
            {
                throw new NotSupportedException("ChartFX stand-in exports CHART_BITMAP only");
            }
            string path = vData as string;
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("a file name is needed", "vData");
            }
            using (Bitmap bitmap = GetBitmap())
            {
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return 1;
        }

        /// <summary>The chart painted at the control's size.</summary>
        public Bitmap GetBitmap()
        {
            int width = Math.Max(Width, 1);
            int height = Math.Max(Height, 1);
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Render(g, new Rectangle(0, 0, width, height), null);
            }
            return bitmap;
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
            Changed();
        }

        private static double[] NewPoints(int n)
        {
            double[] points = new double[n];
            for (int p = 0; p < n; p++)
            {
                points[p] = double.NaN;
            }
            return points;
        }

        private void Changed()
        {
            if (_openData == 0 && _initLevel == 0)
            {
                Invalidate();
            }
        }

        private CfxSeriesImpl GetSeries(int index)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            while (_series.Count <= index)
            {
                _series.Add(new CfxSeriesImpl(this));
            }
            return _series[index];
        }

        private CfxConstImpl GetConst(int index)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            while (_constants.Count <= index)
            {
                _constants.Add(new CfxConstImpl(this));
            }
            return _constants[index];
        }

        #endregion

        #region axes, series, constant lines

        private sealed class AxisEnum : ICfxAxisEnum
        {
            private readonly AxChartFX _owner;

            public AxisEnum(AxChartFX owner)
            {
                _owner = owner;
            }

            public ICfxAxis this[CfxAxisIndex index]
            {
                get
                {
                    if (index < CfxAxisIndex.AXIS_Y || index >= CfxAxisIndex.AXIS_NUM)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }
                    return _owner._axes[(int)index];
                }
            }
        }

        private sealed class CfxAxisImpl : ICfxAxis
        {
            private readonly AxChartFX _owner;
            private readonly Dictionary<int, string> _labels = new Dictionary<int, string>();
            private double _min = double.NaN;
            private double _max = double.NaN;
            private double _step;
            private string _title = "";
            private bool _visible = true;
            private CfxLineStyle _gridStyle = CfxLineStyle.CHART_SOLID;
            private uint _gridColor = 0xC0C0C0u;

            public CfxAxisImpl(AxChartFX owner)
            {
                _owner = owner;
                Font = new FontDisp(owner);
            }

            /// <summary>NaN until set: the axis then scales to the data.</summary>
            public double Min { get { return _min; } set { _min = value; _owner.Changed(); } }
            public double Max { get { return _max; } set { _max = value; _owner.Changed(); } }
            /// <summary>0 or less: a step of about a tenth of the range is chosen.</summary>
            public double STEP { get { return _step; } set { _step = value; _owner.Changed(); } }
            public stdole.IFontDisp Font { get; set; }
            public CfxLineStyle GridStyle { get { return _gridStyle; } set { _gridStyle = value; _owner.Changed(); } }
            public uint GridColor { get { return _gridColor; } set { _gridColor = value; _owner.Changed(); } }
            public string Title { get { return _title; } set { _title = value ?? ""; _owner.Changed(); } }
            public bool Visible { get { return _visible; } set { _visible = value; _owner.Changed(); } }

            /// <summary>The label of point nIndex (X axis); an unset label is the point's number.</summary>
            public string this[int nIndex]
            {
                get
                {
                    string label;
                    return _labels.TryGetValue(nIndex, out label) ? label : null;
                }
                set
                {
                    _labels[nIndex] = value;
                    _owner.Changed();
                }
            }
        }

        private sealed class FontDisp : stdole.IFontDisp
        {
            private readonly AxChartFX _owner;
            private decimal _size = 8M;
            private bool _bold;

            public FontDisp(AxChartFX owner)
            {
                _owner = owner;
            }

            public decimal Size { get { return _size; } set { _size = value; _owner.Changed(); } }
            public bool Bold { get { return _bold; } set { _bold = value; _owner.Changed(); } }
        }

        private sealed class SeriesEnum : ICfxSeriesEnum
        {
            private readonly AxChartFX _owner;

            public SeriesEnum(AxChartFX owner)
            {
                _owner = owner;
            }

            public ICfxSeries this[short index]
            {
                get { return _owner.GetSeries(index); }
            }
        }

        private sealed class CfxSeriesImpl : ICfxSeries
        {
            private readonly AxChartFX _owner;
            private CfxAxisIndex _yAxis = CfxAxisIndex.AXIS_Y;
            private bool _border = true;
            private CfxPointType _markerShape = CfxPointType.MK_RECT;
            private bool _stacked;
            private CfxGallery _gallery = CfxGallery.LINES;

            public CfxSeriesImpl(AxChartFX owner)
            {
                _owner = owner;
            }

            public CfxAxisIndex YAxis { get { return _yAxis; } set { _yAxis = value; _owner.Changed(); } }
            public bool Border { get { return _border; } set { _border = value; _owner.Changed(); } }
            public CfxPointType MarkerShape { get { return _markerShape; } set { _markerShape = value; _owner.Changed(); } }
            public bool Stacked { get { return _stacked; } set { _stacked = value; _owner.Changed(); } }
            public CfxGallery Gallery { get { return _gallery; } set { _gallery = value; _owner.Changed(); } }
        }

        private sealed class ConstEnum : ICfxConstEnum
        {
            private readonly AxChartFX _owner;

            public ConstEnum(AxChartFX owner)
            {
                _owner = owner;
            }

            public ICfxConst this[short index]
            {
                get { return _owner.GetConst(index); }
            }
        }

        private sealed class CfxConstImpl : ICfxConst
        {
            private readonly AxChartFX _owner;
            private short _lineWidth = 1;
            private uint _lineColor;
            private double _value;

            public CfxConstImpl(AxChartFX owner)
            {
                _owner = owner;
            }

            public short LineWidth { get { return _lineWidth; } set { _lineWidth = value; _owner.Changed(); } }
            public uint LineColor { get { return _lineColor; } set { _lineColor = value; _owner.Changed(); } }
            public double Value { get { return _value; } set { _value = value; _owner.Changed(); } }
        }

        #endregion
    }
}
