/*
 * Suppresses warnings 108 and 114, which concern members that hide inherited members; both are
 * restored at the end of the file.
 */
#pragma warning disable 108
#pragma warning disable 114
namespace ChartfxLib {
    /// <summary>
    /// The type library GUID and the type name give this enum type equivalence: the runtime treats
    /// it as the same type as any other declaration that carries this identifier pair.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("8996b0a4-d7be-101b-8650-00aa003a5593", "ChartfxLib.CfxAxisIndex")]
    public enum CfxAxisIndex : int {
        
        AXIS_Y = 0,
        
        AXIS_Y2 = 1,
        
        AXIS_X = 2,
        
        AXIS_X2 = 3,
        
        /// <summary>
        /// AXIS_NUM is one past the last axis value (Y, Y2, X, X2 are 0 to 3), so it counts the
        /// axes and serves as a loop bound rather than naming an axis.
        /// </summary>
        AXIS_NUM = 4,
    }
    
    /// <summary>
    /// Gallery values start at 1, not 0, so default(CfxGallery) is 0, which has no named member.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("8996b0a4-d7be-101b-8650-00aa003a5593", "ChartfxLib.CfxGallery")]
    public enum CfxGallery : int {
        
        LINES = 1,
        
        BAR = 2,
        
        CURVE = 3,
        
        SCATTER = 4,
        
        PIE = 5,
        
        AREA = 6,
        
        PARETO = 7,
        
        STEP = 8,
        
        HILOWCLOSE = 9,
        
        SURFACE = 10,
        
        RADAR = 11,
        
        CUBE = 12,
        
        DOUGHNUT = 13,
        
        PYRAMID = 14,
        
        BUBBLE = 15,
        
        OPENHILOWCLOSE = 16,
        
        CANDLESTICK = 17,
        
        CONTOUR = 18,
        
        CURVEAREA = 19,
        
        GANTT = 20,
        
        /// <summary>
        /// SPLINE has the same value as CURVE, so ToString on 3 may return either name, and a
        /// switch cannot use both as case labels.
        /// </summary>
        SPLINE = 3,
        
        /// <summary>
        /// POLAR has the same value as RADAR, 11, so a gallery read back from the component cannot
        /// tell the two apart.
        /// </summary>
        POLAR = 11,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("8996b0a4-d7be-101b-8650-00aa003a5593", "ChartfxLib.CfxLineStyle")]
    public enum CfxLineStyle : int {
        
        CHART_SOLID = 0,
        
        CHART_DASH = 1,
        
        CHART_DOT = 2,
        
        CHART_DASHDOT = 3,
        
        CHART_DASHDOTDOT = 4,
        
        /// <summary>
        /// CHART_PS_TRANSPARENT equals CHART_SOLID, so a style of 0 read back from GridStyle cannot
        /// say which of the two was meant.
        /// </summary>
        CHART_PS_TRANSPARENT = 0,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("8996b0a4-d7be-101b-8650-00aa003a5593", "ChartfxLib.CfxPointType")]
    public enum CfxPointType : int {
        
        /// <summary>
        /// MK_NONE is 0, so an unset CfxPointType field means no marker.
        /// </summary>
        MK_NONE = 0,
        
        MK_RECT = 1,
        
        MK_CIRCLE = 2,
        
        MK_TRIANGLE = 3,
        
        MK_DIAMOND = 4,
        
        MK_MARBLE = 5,
        
        MK_HORZLINE = 6,
        
        MK_VERTLINE = 7,
        
        MK_CROSS = 8,
        
        MK_INVERTEDTRIANGLE = 9,
        
        MK_CUBE = 10,
        
        MK_MANY = 11,
    }
    
    /// <summary>
    /// ComImport with this GUID binds the interface to the component's COM interface, so members
    /// are reached by declaration order and DispId, and reordering them or changing an id would
    /// call the wrong member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D3266C2-745C-11D0-9223-00A0244D2920")]
    public interface ICfxAxis {
        
        double Min {
            // The getter and setter share DispId 1, as a COM property get/put pair uses one
            // dispatch id.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            // In() marks the value as passed only into the component, with nothing copied back.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        double Max {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// STEP uses DispId 4, so the ids here are not contiguous and must be copied exactly, not
        /// renumbered.
        /// </summary>
        double STEP {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The font crosses the boundary as an IFontDisp interface pointer rather than as a managed
        /// Font object.
        /// </summary>
        stdole.IFontDisp Font {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// GridStyle takes CfxLineStyle, whose int value is what is passed, so an undefined int
        /// cast to the enum is still sent as is.
        /// </summary>
        CfxLineStyle GridStyle {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// GridColor is an unsigned 32-bit value, so callers working with signed int colors must
        /// cast.
        /// </summary>
        uint GridColor {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Title is marshaled as a BSTR in both directions.
        /// </summary>
        string Title {
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer to COM and reflection as a property named Label, while
        /// C# callers still write axis[n].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Label")]
        string this[[System.Runtime.InteropServices.In()] int nIndex] {
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        bool Visible {
            [System.Runtime.InteropServices.DispIdAttribute(36)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(36)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D3266D2-745C-11D0-9223-00A0244D2920")]
    public interface ICfxAxisEnum {
        
        /// <summary>
        /// DispId 0 makes this indexer the default member, and because it is typed by CfxAxisIndex
        /// only AXIS_Y through AXIS_X2 name actual axes.
        /// </summary>
        ICfxAxis this[[System.Runtime.InteropServices.In()] CfxAxisIndex index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D3266C3-745C-11D0-9223-00A0244D2920")]
    public interface ICfxConst {
        
        /// <summary>
        /// LineWidth is a 16-bit short, so widths outside its range cannot be passed.
        /// </summary>
        short LineWidth {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// LineColor uses DispId 3 and Value uses 6, so these ids too are fixed by the component,
        /// not sequential.
        /// </summary>
        uint LineColor {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        double Value {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D3266D3-745C-11D0-9223-00A0244D2920")]
    public interface ICfxConstEnum {
        
        /// <summary>
        /// The index is a short, and as the default member, DispId 0, it is reached as consts[i];
        /// what range of i is valid is not stated here.
        /// </summary>
        ICfxConst this[[System.Runtime.InteropServices.In()] short index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
#pragma warning restore 108
#pragma warning restore 114
