/*
 * Declares the managed class through which .NET code creates and drives a COM charting control.
 * The class has no fields and no managed logic: every member is an extern InternalCall stub whose
 * body the runtime supplies by forwarding the call to the COM object behind the class GUID. Chart
 * data moves in and out through indexed get_/set_ pairs keyed by series and point indices.
 * Appearance moves through pairs keyed by enums or short indices, and actions such as painting,
 * printing, exporting, zooming and hit testing go through plain methods. Because no state lives on
 * the managed side, call order and index checks are left entirely to the COM object. This wrapper
 * only fixes the type each argument is marshaled as.
 */
namespace ChartfxLib {
    
    
    /// <summary>
    /// ComImport tells the runtime that the members have no managed bodies. The Guid names the COM
    /// class that is created when the wrapper is constructed with new, and that creation fails with
    /// an exception if no class is registered under it. ComSourceInterfaces lists the event
    /// interface whose events reach managed handlers through _ChartFXEvents_Event. That list is
    /// null-separated and ends in a double null, so a second event interface name must go before
    /// the terminator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.ComSourceInterfaces("ChartfxLib._ChartFXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("608E8B11-3690-11D1-8FD4-00AA00BD091C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(38)))]
    public class ChartFXClass : IChartFX, ChartFX, _ChartFXEvents_Event {
        
        /// <summary>
        /// Takes and returns nothing, so a failure HRESULT from the COM object comes back as an
        /// exception from the interop layer rather than as a return code. The same holds for every
        /// member here, because none of them is declared with PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Has the same no-argument, no-result shape as Refresh. Its negative DispId, like
        /// Refresh's, lies in the range COM sets aside for standard members, so the value must stay
        /// exactly as it is for dispatch callers to find it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The get_ and set_ methods that share DispId 201 form a single indexed property, and
        /// SpecialName marks them as its accessors rather than as ordinary methods. The series
        /// index is a short and the point index an int, so a series index must fit in -32768 to
        /// 32767. For example, 40000 can only be passed through an unchecked cast, which turns it
        /// into 40000 - 65536 = -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_ValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint);
        
        /// <summary>
        /// Writes a double at the same series and point pair that get_ValueEx reads. Nothing on the
        /// managed side checks either index before the call reaches the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// Uses the same (short series, int point) key as ValueEx but a separate DispId, 202, so it
        /// is a different property of the same point. The series and point that HitTest hands back
        /// through its out parameters have exactly these types and can be passed here unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_XValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint);
        
        /// <summary>
        /// Setter half of DispId 202. The new value is a double, so integer or decimal data has to
        /// be converted by the caller before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_XValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// A third two-index property, with DispId 203, addressed by the same series and point pair
        /// as ValueEx and XValueEx. Only the DispId distinguishes it from those two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_IniValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint);
        
        /// <summary>
        /// Setter half of DispId 203. It takes the same argument order as the other two-index
        /// setters: series, then point, then value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_IniValueEx([System.Runtime.InteropServices.InAttribute()] short nSerie, [System.Runtime.InteropServices.InAttribute()] int nPoint, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// Both the index and the returned value are shorts. Unlike the series-keyed properties,
        /// the parameter is just called index, so the signature alone does not fix what it counts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_Pattern([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 204, taking a short value at a short index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Pattern([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// Keyed by the CfxTitle enum rather than a number. The returned text arrives as a COM
        /// BSTR, which the marshaler converts into a managed string and then frees, so the caller
        /// owns only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Title([System.Runtime.InteropServices.InAttribute()] CfxTitle index);
        
        /// <summary>
        /// The managed string is converted to a BSTR for the duration of the call. A null string
        /// reaches the COM object as a null BSTR, not as an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Title([System.Runtime.InteropServices.InAttribute()] CfxTitle index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// Legend, KeyLeg and YLeg take an int index, while SerLeg and KeySer further down take a
        /// short. An index that works for one group may therefore be out of the other group's type
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Legend([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 206. The string is marshaled as a BSTR, in the same way as set_Title.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Legend([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// Same int-indexed, BSTR-valued shape as Legend, under DispId 207.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_KeyLeg([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 207.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_KeyLeg([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// A third int-indexed string property, with DispId 208. It has the same marshaling as
        /// Legend and KeyLeg.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_YLeg([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 208.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_YLeg([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// Keyed by the CfxFont enum and returning a CfxFontAttr value. HFont and RGBFont use the
        /// same key, so all three read different facets of the font chosen by one enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxFontAttr get_Fonts([System.Runtime.InteropServices.InAttribute()] CfxFont index);
        
        /// <summary>
        /// Setter for DispId 209. It takes the same CfxFont key as the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Fonts([System.Runtime.InteropServices.InAttribute()] CfxFont index, [System.Runtime.InteropServices.InAttribute()] CfxFontAttr val);
        
        /// <summary>
        /// Returns the font-facet value as a plain 32-bit int. Handles passed through this wrapper,
        /// such as hDC and hwndParent, are also declared as int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_HFont([System.Runtime.InteropServices.InAttribute()] CfxFont index);
        
        /// <summary>
        /// Setter for DispId 210, taking an int value for the chosen CfxFont.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_HFont([System.Runtime.InteropServices.InAttribute()] CfxFont index, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// The uint is typed as stdole.OLE_COLOR, whose low three bytes hold red, green and blue
        /// from the lowest byte up. For example, pure red is 0x000000FF and pure blue is
        /// 0x00FF0000.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_RGBFont([System.Runtime.InteropServices.InAttribute()] CfxFont index);
        
        /// <summary>
        /// Setter for DispId 211. It takes the same OLE_COLOR layout, so a caller building the
        /// value from separate components must place red in the lowest byte.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_RGBFont([System.Runtime.InteropServices.InAttribute()] CfxFont index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint val);
        
        /// <summary>
        /// The CfxItem properties (width, color, style and background color) are all keyed by the
        /// same enum, so one CfxItem value selects the item that all four describe. Width is a
        /// short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_ItemWidth([System.Runtime.InteropServices.InAttribute()] CfxItem index);
        
        /// <summary>
        /// Setter for DispId 212, taking a short width value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ItemWidth([System.Runtime.InteropServices.InAttribute()] CfxItem index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// Returns an OLE_COLOR for the chosen CfxItem. It has the same byte layout as RGBFont.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_ItemColor([System.Runtime.InteropServices.InAttribute()] CfxItem index);
        
        /// <summary>
        /// Setter for DispId 213.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ItemColor([System.Runtime.InteropServices.InAttribute()] CfxItem index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint val);
        
        /// <summary>
        /// Unlike ItemWidth, the style value is an int rather than a short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_ItemStyle([System.Runtime.InteropServices.InAttribute()] CfxItem index);
        
        /// <summary>
        /// Setter for DispId 214, taking an int style value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ItemStyle([System.Runtime.InteropServices.InAttribute()] CfxItem index, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// A second OLE_COLOR for the same CfxItem key, stored under its own DispId, 215, so it is
        /// set independently of ItemColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(215)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_ItemBkColor([System.Runtime.InteropServices.InAttribute()] CfxItem index);
        
        /// <summary>
        /// Setter for DispId 215.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(215)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ItemBkColor([System.Runtime.InteropServices.InAttribute()] CfxItem index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint val);
        
        /// <summary>
        /// Both the index and the value are shorts. The signature alone gives the value no range
        /// beyond that of short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(216)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_SeparateSlice([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 216.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(216)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SeparateSlice([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// Keyed by a short index and returning a CfxDataType enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(217)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxDataType get_DataType([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 217. It takes the CfxDataType enum rather than a raw number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(217)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_DataType([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] CfxDataType val);
        
        /// <summary>
        /// Color and BkColor are both keyed by a short index and return OLE_COLOR values in the
        /// low-byte-red layout described at RGBFont.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(218)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_Color([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 218.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(218)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Color([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint val);
        
        /// <summary>
        /// A second color at the same short index as Color, under its own DispId, 219.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(219)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_BkColor([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 219.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(219)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_BkColor([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint val);
        
        /// <summary>
        /// Uses a short index, the same type as the series parameter of ValueEx. The returned
        /// string is marshaled back from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(220)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_SerLeg([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 220.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(220)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_SerLeg([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// A second short-indexed string property, with DispId 221, marshaled as a BSTR both ways.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(221)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_KeySer([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 221.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(221)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_KeySer([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// Returns the COM object's int result unchanged; the wrapper does not interpret it.
        /// DispIds from 300 up belong to plain methods rather than property accessors, which is why
        /// there is no SpecialName here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(300)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int OpenDataEx([System.Runtime.InteropServices.InAttribute()] CfxCod nType, [System.Runtime.InteropServices.InAttribute()] int n1, [System.Runtime.InteropServices.InAttribute()] int n2);
        
        /// <summary>
        /// Takes the same CfxCod enum type as OpenDataEx's first argument but returns a bool
        /// instead of an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CloseData([System.Runtime.InteropServices.InAttribute()] CfxCod nType);
        
        /// <summary>
        /// Shares its exact signature with RigClk below: a CfxClick, an int extra argument and an
        /// int result. The two differ only in DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DblClk([System.Runtime.InteropServices.InAttribute()] CfxClick nType, [System.Runtime.InteropServices.InAttribute()] int lExtra);
        
        /// <summary>
        /// Same argument and result types as DblClk, dispatched under DispId 303.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int RigClk([System.Runtime.InteropServices.InAttribute()] CfxClick nType, [System.Runtime.InteropServices.InAttribute()] int lExtra);
        
        /// <summary>
        /// The dialog is chosen by the CfxDialog enum, and an int lExtra travels alongside it. The
        /// int result is passed straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ShowDialog([System.Runtime.InteropServices.InAttribute()] CfxDialog nDialog, [System.Runtime.InteropServices.InAttribute()] int lExtra);
        
        /// <summary>
        /// Keyed by the CfxLegend enum and returning an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ClearLegend([System.Runtime.InteropServices.InAttribute()] CfxLegend index);
        
        /// <summary>
        /// Both bounds are shorts, so neither can exceed 32767 without an unchecked cast that would
        /// make it negative.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int PrintIt([System.Runtime.InteropServices.InAttribute()] short nFrom, [System.Runtime.InteropServices.InAttribute()] short nTo);
        
        /// <summary>
        /// The first argument is a CfxScroll enum and the second a raw int. The int result comes
        /// back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Scroll([System.Runtime.InteropServices.InAttribute()] CfxScroll wParam, [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// The device context handle travels as a 32-bit int, as HFont does. It is followed by four
        /// int coordinates, a CfxChartPaint action and a final int lps, all passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(308)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Paint([System.Runtime.InteropServices.InAttribute()] int hDC, [System.Runtime.InteropServices.InAttribute()] int nLeft, [System.Runtime.InteropServices.InAttribute()] int nTop, [System.Runtime.InteropServices.InAttribute()] int nRight, [System.Runtime.InteropServices.InAttribute()] int nBottom, [System.Runtime.InteropServices.InAttribute()] CfxChartPaint wAction, [System.Runtime.InteropServices.InAttribute()] int lps);
        
        /// <summary>
        /// Both the result and vData are marshaled as VARIANTs, so any type a VARIANT can carry may
        /// go in or come out. Optional lets callers omit vData, in which case the interop layer
        /// sends the standard missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(309)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object PaintInfo([System.Runtime.InteropServices.InAttribute()] CfxPaintInfo index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData);
        
        /// <summary>
        /// Carries the same CfxPaintInfo and VARIANT data as PaintInfo, but returns its result
        /// through the ref vResult argument instead of a return value. Because the argument is ref,
        /// whatever the caller puts there is sent to the COM object as well. The TypeLibFunc flag
        /// records a type-library flag and does not change how the call is made.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PaintInfo2([System.Runtime.InteropServices.InAttribute()] CfxPaintInfo nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vResult);
        
        /// <summary>
        /// Takes a CfxExport selector and an optional VARIANT argument and returns an int. Import
        /// below uses the same enum type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Export([System.Runtime.InteropServices.InAttribute()] CfxExport nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData);
        
        /// <summary>
        /// Same argument shape as Export, including the CfxExport selector, so one enum type names
        /// the formats for both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(312)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Import([System.Runtime.InteropServices.InAttribute()] CfxExport nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vData);
        
        /// <summary>
        /// The resource name is marshaled as a BSTR and the int result is returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(313)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Language([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sResource);
        
        /// <summary>
        /// All three arguments and the result are raw ints, so no enum type constrains what is
        /// sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(314)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SendMsg([System.Runtime.InteropServices.InAttribute()] int wMsg, [System.Runtime.InteropServices.InAttribute()] int wParam, [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// Takes its argument as a VARIANT. GetExtension and RemoveExtension, by contrast, address
        /// an extension by a string name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(315)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vExt);
        
        /// <summary>
        /// Looks up by name and returns a raw IUnknown typed as object. The caller casts it to
        /// whatever COM interface it needs, and that cast throws if the object does not implement
        /// the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(316)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExtension);
        
        /// <summary>
        /// Uses the same BSTR-marshaled name as GetExtension.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(317)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveExtension([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExtension);
        
        /// <summary>
        /// Has no In attribute, but a by-value short parameter is input-only anyway. The result is
        /// marshaled as a COM interface pointer typed as stdole.IPictureDisp.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(318)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp GetPicture(short nFormat);
        
        /// <summary>
        /// Both arguments are VARIANTs, and the second is optional, so the method can be called
        /// with only the provider.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(319)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetExternalData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vDataProvider, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPar);
        
        /// <summary>
        /// Has no arguments and no result, like Refresh and UpdateSizeNow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(320)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RecalcScale();
        
        /// <summary>
        /// The single double argument is passed by value, without an In attribute, which is the
        /// default direction for by-value parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(321)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetContourLabels(double STEP);
        
        /// <summary>
        /// AddBar, GetBar and RemoveBar are keyed by the same short nID. The object handed in is
        /// marshaled as a raw IUnknown, so any COM-visible object can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(322)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddBar([System.Runtime.InteropServices.InAttribute()] short nID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pObj);
        
        /// <summary>
        /// Returns the object stored under nID as an IUnknown typed as object, so the caller casts
        /// it before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(323)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetBar([System.Runtime.InteropServices.InAttribute()] short nID);
        
        /// <summary>
        /// Takes only the short nID, the same key used by AddBar and GetBar.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(324)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveBar([System.Runtime.InteropServices.InAttribute()] short nID);
        
        /// <summary>
        /// The CfxDataMask argument is passed by value as an enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(325)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearData([System.Runtime.InteropServices.InAttribute()] CfxDataMask newVal);
        
        /// <summary>
        /// The four doubles arrive in the order xMin, yMin, xMax, yMax: both minimums come before
        /// both maximums, not the x pair followed by the y pair. Swapping them into x-then-y order
        /// would pass yMin where xMax is expected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(326)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ZoomIn([System.Runtime.InteropServices.InAttribute()] double xMin, [System.Runtime.InteropServices.InAttribute()] double yMin, [System.Runtime.InteropServices.InAttribute()] double xMax, [System.Runtime.InteropServices.InAttribute()] double yMax);
        
        /// <summary>
        /// Delivers a single int through an out parameter. The caller need not initialize it, and
        /// the wrapper does nothing with the value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(327)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _GetCChartFXPointer(out int pChart);
        
        /// <summary>
        /// Fills a short series and an int point through out parameters, the same types ValueEx
        /// uses, so a hit can be read back with get_ValueEx(NSeries, nPoint) directly. The
        /// CfxHitTest result comes back as the return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(328)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CfxHitTest HitTest([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, out short NSeries, out int nPoint);
        
        /// <summary>
        /// The text is marshaled as a BSTR, and the two ints follow it by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(329)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowBalloon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sText, [System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y);
        
        /// <summary>
        /// The parent window handle is a 32-bit int like hDC. It is followed by a short nID, four
        /// int position and size values and an int style, all passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(330)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateWnd([System.Runtime.InteropServices.InAttribute()] int hwndParent, [System.Runtime.InteropServices.InAttribute()] short nID, [System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, [System.Runtime.InteropServices.InAttribute()] int cx, [System.Runtime.InteropServices.InAttribute()] int cy, [System.Runtime.InteropServices.InAttribute()] int dwStyle);
        
        /// <summary>
        /// Both the argument and the result are raw IUnknown pointers typed as object, so the
        /// caller casts the result before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(331)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object SetEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pObj);
        
        /// <summary>
        /// The directory string is marshaled as a BSTR, and the int topic is passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(332)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelpTopic([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszHelpDir, [System.Runtime.InteropServices.InAttribute()] int nTopic);
        
        /// <summary>
        /// MultiType, MultiShape, MultiLineStyle, MultiYAxis and MultiPoint are all keyed by a
        /// short index, so one index value addresses the same slot across all of them. They occupy
        /// DispIds 421 to 433.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(421)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxType get_MultiType([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 421, taking a CfxType enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(421)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_MultiType([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] CfxType val);
        
        /// <summary>
        /// Short-indexed and short-valued, under DispId 422.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(422)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_MultiShape([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 422.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(422)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_MultiShape([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// The value is an int, unlike MultiShape's short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(423)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_MultiLineStyle([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 423.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(423)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_MultiLineStyle([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// Returns a CfxAxisIndex, the same enum type that ValueToPixel and PixelToValue take as
        /// nYAxis.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(424)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxAxisIndex get_MultiYAxis([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 424. It takes a CfxAxisIndex value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(424)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_MultiYAxis([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] CfxAxisIndex val);
        
        /// <summary>
        /// TBItemStyle and EnableTBItem are keyed by a short index. TBItemID below names its short
        /// key nIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(425)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_TBItemStyle([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 425, taking an int style value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(425)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TBItemStyle([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// Both the index and the value are shorts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(426)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_EnableTBItem([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 426.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(426)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_EnableTBItem([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// ToolStyle, ToolSize and ToolPos are all keyed by the CfxTool enum, so one CfxTool value
        /// selects what all three describe.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(427)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxToolStyle get_ToolStyle([System.Runtime.InteropServices.InAttribute()] CfxTool index);
        
        /// <summary>
        /// Setter for DispId 427, taking a CfxToolStyle value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(427)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ToolStyle([System.Runtime.InteropServices.InAttribute()] CfxTool index, [System.Runtime.InteropServices.InAttribute()] CfxToolStyle val);
        
        /// <summary>
        /// Returns an int size for the chosen CfxTool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(428)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_ToolSize([System.Runtime.InteropServices.InAttribute()] CfxTool index);
        
        /// <summary>
        /// Setter for DispId 428.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(428)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ToolSize([System.Runtime.InteropServices.InAttribute()] CfxTool index, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// Returns a CfxToolPos enum value for the chosen CfxTool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(429)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxToolPos get_ToolPos([System.Runtime.InteropServices.InAttribute()] CfxTool index);
        
        /// <summary>
        /// Setter for DispId 429.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(429)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_ToolPos([System.Runtime.InteropServices.InAttribute()] CfxTool index, [System.Runtime.InteropServices.InAttribute()] CfxToolPos val);
        
        /// <summary>
        /// Keyed by a short index and holding a double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(430)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_Const([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 430.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(430)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Const([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// A short-indexed string property, marshaled as a BSTR both ways like SerLeg.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(431)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_FixLeg([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 431.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(431)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_FixLeg([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// Takes a short nIndex and returns a CfxToolID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(432)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxToolID get_TBItemID([System.Runtime.InteropServices.InAttribute()] short nIndex);
        
        /// <summary>
        /// Setter for DispId 432, taking a CfxToolID value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(432)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TBItemID([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] CfxToolID val);
        
        /// <summary>
        /// Shares the short key of the other Multi properties and returns a CfxPointType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(433)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern CfxPointType get_MultiPoint([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Setter for DispId 433.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(433)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_MultiPoint([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] CfxPointType val);
        
        /// <summary>
        /// Keyed by the CfxAdm enum and holding a double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(434)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_Adm([System.Runtime.InteropServices.InAttribute()] CfxAdm index);
        
        /// <summary>
        /// Setter for DispId 434.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(434)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Adm([System.Runtime.InteropServices.InAttribute()] CfxAdm index, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// Keyed by the CfxDecimal enum and holding a short count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(435)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_DecimalsNum([System.Runtime.InteropServices.InAttribute()] CfxDecimal index);
        
        /// <summary>
        /// Setter for DispId 435. The value is a short, so anything above 32767 needs an unchecked
        /// cast that turns it negative.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(435)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_DecimalsNum([System.Runtime.InteropServices.InAttribute()] CfxDecimal index, [System.Runtime.InteropServices.InAttribute()] short val);
        
        /// <summary>
        /// The picture is marshaled as a COM interface pointer typed as stdole.IPictureDisp, so the
        /// getter hands back a live COM reference rather than a copied image.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(436)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp get_BarBitmap([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The IPictureDisp passed in goes to the COM object as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(436)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_BarBitmap([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")] stdole.IPictureDisp val);
        
        /// <summary>
        /// Value, Xvalue and IniValue take one int index, whereas ValueEx, XValueEx and IniValueEx
        /// take a series and a point. They are separate properties with DispIds 437 to 439, not
        /// overloads of 201 to 203.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(437)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_Value([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 437, taking a double at one int index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(437)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Value([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// One-index counterpart under DispId 438, with the same int key as Value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(438)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_Xvalue([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 438.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(438)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Xvalue([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// One-index property under DispId 439, with the same int key as Value and Xvalue.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(439)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_IniValue([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter for DispId 439.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(439)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_IniValue([System.Runtime.InteropServices.InAttribute()] int index, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// Takes a short index, a pair of double bounds and an OLE_COLOR in the low-byte-red
        /// layout, and returns an int. For example, pure green is 0x0000FF00.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(440)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetStripe([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] double dMin, [System.Runtime.InteropServices.InAttribute()] double dMax, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint rgb);
        
        /// <summary>
        /// Converts a double pair into two int pixel coordinates returned through out parameters.
        /// nYAxis picks the axis using the same CfxAxisIndex type as MultiYAxis. Dispatch finds
        /// members by their DispIds, 333 to 336 here, not by their position after 440, so those
        /// numbers must not change if members are reordered.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(333)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValueToPixel([System.Runtime.InteropServices.InAttribute()] double Xvalue, [System.Runtime.InteropServices.InAttribute()] double Yvalue, out int x, out int y, CfxAxisIndex nYAxis);
        
        /// <summary>
        /// Works in the opposite direction to ValueToPixel, but a round trip cannot restore the
        /// original double, because the pixel side holds only ints. For example, if ValueToPixel
        /// maps 3.7 to pixel 102, PixelToValue(102, …) gives back the value for pixel 102, not 3.7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(334)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PixelToValue([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, out double Xvalue, out double Yvalue, CfxAxisIndex nYAxis);
        
        /// <summary>
        /// The bool argument is passed by value. The method returns nothing, so failures surface
        /// only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(335)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CompactSeriesAttributes(bool bGallery);
        
        /// <summary>
        /// Has no arguments and no result, like RecalcScale.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(336)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateSizeNow();
    }
}
