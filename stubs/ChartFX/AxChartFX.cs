// Stands in for the ChartFX ActiveX control (AxChartfxLib.AxChartFX, the AxHost wrapper of
// ChartfxLib.ChartFX), which cannot run here: Mono's AxHost cannot host ActiveX and there is no
// COM. This AxChartFX is a plain Control that goes through no COM at all. It keeps what the
// program sets (values per series and point, colours, axes, series attributes, constant lines,
// top title) and paints it plainly with GDI+ (AxChartFX.Paint.cs); Export(CHART_BITMAP, path)
// writes that painting to a BMP file.
// Colours are Win32 COLORREF values 0x00BBGGRR. With MultipleColors each point has its own colour
// at index point x nSeries + series; without it colour index n is series n.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ChartfxLib;

namespace AxChartfxLib
{
    public partial class AxChartFX : Control
    {
        private readonly CfxAxisImpl[] _axes;
        private readonly AxisEnum _axisEnum;
        private readonly List<CfxSeriesImpl> _series = new List<CfxSeriesImpl>();
        private readonly SeriesEnum _seriesEnum;
        private readonly List<CfxConstImpl> _constants = new List<CfxConstImpl>();
        private readonly ConstEnum _constEnum;
        private readonly Dictionary<int, uint> _colors = new Dictionary<int, uint>();
        private string _title = "";
        private double[][] _values = new double[0][];
        private int _nPoints;
        private bool _multipleColors;
        private int _openData;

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
            // The secondary axis shows only when a chart asks for it.
            _axes[(int)CfxAxisIndex.AXIS_Y2].Visible = false;
            _axisEnum = new AxisEnum(this);
            _seriesEnum = new SeriesEnum(this);
            _constEnum = new ConstEnum(this);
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
                    _nPoints = n2;
                    _values = new double[n1][];
                    for (int s = 0; s < n1; s++)
                    {
                        _values[s] = new double[n2];
                    }
                    while (_series.Count < n1)
                    {
                        _series.Add(new CfxSeriesImpl(this));
                    }
                    return n1;

                case CfxCod.COD_CONSTANTS:
                    while (_constants.Count < n1)
                    {
                        _constants.Add(new CfxConstImpl(this));
                    }
                    _constants.RemoveRange(n1, _constants.Count - n1);
                    return n1;

                default: // COD_COLORS
                    _colors.Clear();
                    return n1;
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

        /// <summary>The value of a point (read by the tests only).</summary>
        public double get_ValueEx(short nSerie, int nPoint)
        {
            return _values[nSerie][nPoint];
        }

        /// <summary>Sets one value of the series and points OpenDataEx(COD_VALUES) opened.</summary>
        public void set_ValueEx(short nSerie, int nPoint, double val)
        {
            _values[nSerie][nPoint] = val;
            Changed();
        }

        public void set_Color(short index, uint val)
        {
            _colors[index] = val;
            Changed();
        }

        /// <summary>The program sets only the top title (CHART_TOPTIT).</summary>
        public void set_Title(CfxTitle index, string val)
        {
            _title = val ?? "";
            Changed();
        }

        /// <summary>
        /// CHART_BITMAP (the only CfxExport): paints the chart at the control's size into a BMP
        /// file named by vData. Returns 1 when the file was written.
        /// </summary>
        public int Export(CfxExport nType, object vData)
        {
            int width = Math.Max(Width, 1);
            int height = Math.Max(Height, 1);
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, new Rectangle(0, 0, width, height));
                }
                bitmap.Save((string)vData, ImageFormat.Bmp);
            }
            return 1;
        }

        private void Changed()
        {
            if (_openData == 0)
            {
                Invalidate();
            }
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
                get { return _owner._axes[(int)index]; }
            }
        }

        private sealed class CfxAxisImpl : ICfxAxis
        {
            private readonly AxChartFX _owner;
            private readonly Dictionary<int, string> _labels = new Dictionary<int, string>();
            private double _min;
            private double _max = 10.0;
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

            /// <summary>0 to 10 until set (every chart sets the range of the Y axes it shows).</summary>
            public double Min { get { return _min; } set { _min = value; _owner.Changed(); } }
            public double Max { get { return _max; } set { _max = value; _owner.Changed(); } }
            /// <summary>0 or less: a step of about a tenth of the range is chosen.</summary>
            public double STEP { get { return _step; } set { _step = value; _owner.Changed(); } }
            public stdole.IFontDisp Font { get; set; }
            public CfxLineStyle GridStyle { get { return _gridStyle; } set { _gridStyle = value; _owner.Changed(); } }
            public uint GridColor { get { return _gridColor; } set { _gridColor = value; _owner.Changed(); } }
            public string Title { get { return _title; } set { _title = value ?? ""; _owner.Changed(); } }
            public bool Visible { get { return _visible; } set { _visible = value; _owner.Changed(); } }

            /// <summary>The label of point nIndex (X axis).</summary>
            public string this[int nIndex]
            {
                get
                {
                    string label;
                    return _labels.TryGetValue(nIndex, out label) ? label : "";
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
                get { return _owner._series[index]; }
            }
        }

        private sealed class CfxSeriesImpl : ICfxSeries
        {
            private readonly AxChartFX _owner;
            private CfxAxisIndex _yAxis = CfxAxisIndex.AXIS_Y;
            private CfxPointType _markerShape = CfxPointType.MK_RECT;
            private CfxGallery _gallery = CfxGallery.LINES;

            public CfxSeriesImpl(AxChartFX owner)
            {
                _owner = owner;
            }

            public CfxAxisIndex YAxis { get { return _yAxis; } set { _yAxis = value; _owner.Changed(); } }
            /// <summary>Not drawn: the program turns it off for every bar series (lines have markers).</summary>
            public bool Border { get; set; }
            public CfxPointType MarkerShape { get { return _markerShape; } set { _markerShape = value; _owner.Changed(); } }
            /// <summary>Not drawn: the program stacks only a line series on its own axis.</summary>
            public bool Stacked { get; set; }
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
                get { return _owner._constants[index]; }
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
