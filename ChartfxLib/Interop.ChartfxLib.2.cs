/*
 * Declares managed views of three COM interfaces from a charting library: a single axis, an
 * indexed collection of axes, and a line item that carries a label, a value and an axis. No member
 * has a managed body. Each one is InternalCall, so the runtime forwards the call to the wrapped
 * COM object, and every read or write crosses into the component instead of touching a managed
 * field. No InterfaceType attribute is given, so the interfaces are dual by default, and the order
 * of declaration also fixes the order of vtable slots.
 */
namespace ChartfxLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ICfxAxis mirrors one axis object. A cast from a COM object succeeds only if that object
    /// answers QueryInterface for the Guid given here. Members must keep their declared order,
    /// because the dual layout maps each member to the vtable slot at its position. Moving one
    /// would make early-bound calls reach the wrong native function, while late-bound calls by
    /// DispId would still look correct.
    /// </summary>
    [ComImport, Guid("1D3266C2-745C-11D0-9223-00A0244D2920"), TypeLibType((short) 0x1040)]
    public interface ICfxAxis
    {
        /// <summary>
        /// Each property repeats its DispId on both accessors, which keeps the id tied to the get
        /// and set halves. A setter's [param: In] sends the new value one way into the component.
        /// </summary>
        [DispId(1)]
        double Min { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        double Max { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        double ScaleUnit { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        double STEP { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        double MinorStep { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        [DispId(6)]
        double LogBase { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        [DispId(7)]
        short Decimals { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        [DispId(8)]
        CfxFontAttr FontMask { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        /// <summary>
        /// OLE_COLOR values travel as a raw uint. ComAliasName only records the type-library alias
        /// and adds no conversion, so a System.Drawing.Color has to be converted by the caller
        /// first, for example with ColorTranslator.ToOle.
        /// </summary>
        [DispId(9), ComAliasName("stdole.OLE_COLOR")]
        uint TextColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        /// <summary>
        /// The font is exchanged as an stdole IFontDisp interface pointer marshaled with
        /// UnmanagedType.Interface. Callers pass or receive a COM font object, not a managed
        /// System.Drawing.Font.
        /// </summary>
        [DispId(10), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; }
        /// <summary>
        /// Format is typed as object and marshaled with UnmanagedType.Struct, which sends it as a
        /// VARIANT. The boxed type the caller picks, such as a string or a number, decides which
        /// VARIANT type the component receives.
        /// </summary>
        [DispId(11)]
        object Format { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        CfxAxisStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In] set; }
        [DispId(13)]
        CfxTickStyle TickMark { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In] set; }
        [DispId(14)]
        short GridWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In] set; }
        [DispId(15)]
        CfxLineStyle GridStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [param: In] set; }
        [DispId(0x10), ComAliasName("stdole.OLE_COLOR")]
        uint GridColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(0x11)]
        double PixPerUnit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [param: In] set; }
        [DispId(0x13)]
        double LabelValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [param: In] set; }
        /// <summary>
        /// Title crosses the boundary as a BSTR in both directions.
        /// </summary>
        [DispId(20)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x15)]
        CfxFontAttr TitleFontMask { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] [param: In] set; }
        [DispId(0x16), ComAliasName("stdole.OLE_COLOR")]
        uint TitleColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(0x17), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp TitleFont { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; }
        /// <summary>
        /// IndexerName("Label") names the accessors get_Label and set_Label, so the C# indexer
        /// lines up with the component's parameterized Label property under DispId 0x18. Callers
        /// write axis[i], and the int index goes straight to the component with no range check on
        /// the managed side.
        /// </summary>
        [IndexerName("Label"), DispId(0x18)]
        string this[[In] int nIndex] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x19)]
        bool AutoScale { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] [param: In] set; }
        [DispId(0x1a)]
        CfxTickStyle MinorTickMark { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] [param: In] set; }
        [DispId(0x1b)]
        short MinorGridWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] [param: In] set; }
        [DispId(0x1c)]
        CfxLineStyle MinorGridStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] [param: In] set; }
        [DispId(0x1d), ComAliasName("stdole.OLE_COLOR")]
        uint MinorGridColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(30)]
        short LabelAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] [param: In] set; }
        [DispId(0x1f)]
        bool Grid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] [param: In] set; }
        [DispId(0x20)]
        bool MinorGrid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] [param: In] set; }
        [DispId(0x21)]
        bool Notify { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] [param: In] set; }
        /// <summary>
        /// C# allows only one indexer per parameter list, and Label already uses the int-keyed one.
        /// The parameterized KeyLabel property therefore appears as bare accessor methods.
        /// SpecialName and the shared DispId 0x22 mark them as the get and set halves of one
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_KeyLabel([In] int nIndex);
        /// <summary>
        /// The index comes before the value, as in a parameterized property setter. Swapping the
        /// two would change the signature the vtable slot expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x22)]
        void set_KeyLabel([In] int nIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x23)]
        short FirstLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)] [param: In] set; }
        [DispId(0x24)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] [param: In] set; }
        [DispId(0x25)]
        bool ForceZero { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)] [param: In] set; }
        /// <summary>
        /// ClearLabels, ResetScale and AdjustScale take no arguments and return nothing. Without
        /// PreserveSig, a failing HRESULT from any of them reaches the caller as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void ClearLabels();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void ResetScale();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        void AdjustScale();
        /// <summary>
        /// SetScrollView passes both bounds in a single call, Min before Max.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        void SetScrollView([In] double Min, [In] double Max);
        /// <summary>
        /// Both bounds come back through out parameters in one call, in the same Min-then-Max order
        /// used by SetScrollView.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        void GetScrollView(out double Min, out double Max);
        [DispId(0x37)]
        int Locale { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)] [param: In] set; }
        [DispId(0x38)]
        string CurrencySymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// VisibleMin and VisibleMax sit after CurrencySymbol even though their DispIds 0x26 and
        /// 0x27 are lower. Position follows vtable order, not DispId, so they must not be moved to
        /// sort by id. Their accessors carry a TypeLibFunc flag that the other members lack.
        /// </summary>
        [DispId(0x26)]
        double VisibleMin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26), TypeLibFunc((short) 0x40)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26), TypeLibFunc((short) 0x40)] [param: In] set; }
        [DispId(0x27)]
        double VisibleMax { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27), TypeLibFunc((short) 0x40)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27), TypeLibFunc((short) 0x40)] [param: In] set; }
    }

    /// <summary>
    /// ICfxAxisEnum exposes axes by enum index, alongside a read-only Count. Neither member has a
    /// setter, so callers can reach existing axes through it but cannot replace them.
    /// </summary>
    [ComImport, Guid("1D3266D2-745C-11D0-9223-00A0244D2920"), TypeLibType((short) 0x1040)]
    public interface ICfxAxisEnum
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// DispId 0 is the COM default-member id, so late-bound clients can index the collection
        /// directly. The CfxAxisIndex value is passed through without a check, and the returned
        /// ICfxAxis is an interface pointer that the runtime wraps.
        /// </summary>
        [DispId(0)]
        ICfxAxis this[[In] CfxAxisIndex index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// ICfxConst groups line appearance (width, style and OLE_COLOR color), the axis the item is
    /// tied to through CfxAxisIndex, a BSTR label, a double value and a CfxConstType style. The
    /// dual-layout ordering rule described for ICfxAxis applies here too.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("1D3266C3-745C-11D0-9223-00A0244D2920")]
    public interface ICfxConst
    {
        [DispId(1)]
        short LineWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        CfxLineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3), ComAliasName("stdole.OLE_COLOR")]
        uint LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        /// <summary>
        /// Axis takes the same CfxAxisIndex type that ICfxAxisEnum uses as its key, so one enum
        /// value names the same axis in both places.
        /// </summary>
        [DispId(4)]
        CfxAxisIndex Axis { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Value is a plain double, and the setter passes it in one way like the other properties.
        /// </summary>
        [DispId(6)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        [DispId(7)]
        CfxConstType Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
    }
}
