/*
 * Declares a managed view of a COM dual interface for one chart series. It covers type mask,
 * gallery, axes, colors, line and marker settings, point-label layout, stacking, volume, picture
 * and visibility, plus per-point Y, X and YFrom values addressed by an int index. Every accessor
 * is an InternalCall with no managed body, so each read or write is forwarded to the COM object
 * and no value is cached on the managed side. Y values use a C# indexer. X and YFrom values are
 * declared as explicit get_ and set_ method pairs, because C# has no syntax for a named property
 * that takes an index. ICfxSeriesEnum's indexer returns objects of this interface.
 */
namespace ChartfxLib
{
	using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

	/// <summary>
	///    Contains the properties and methods of a series.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("1D3266C1-745C-11D0-9223-00A0244D2920")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ICfxSeries
	{
		/// <summary>
		/// TypeMask takes a CfxType value. Gallery at DispId 16 is a separate property with its own
		/// enum, so setting one does not go through the other in this declaration.
		/// </summary>
		[DispId(1)]
		CfxType TypeMask
		{
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// CylSides, LineWidth, MarkerSize, Volume, Pattern, MarkerStep and PointLabelAngle are all
		/// 16-bit signed values, limited to -32768 to 32767 at the interface. Any narrower valid
		/// range is enforced, if at all, by the COM object.
		/// </summary>
		[DispId(2)]
		short CylSides
		{
			[DispId(2)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(2)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// YAxis and XAxis both take a CfxAxisIndex, so the same enum selects the axis a series is
		/// plotted against in each direction.
		/// </summary>
		[DispId(3)]
		CfxAxisIndex YAxis
		{
			[DispId(3)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(3)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(4)]
		bool Border
		{
			[DispId(4)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(4)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// BorderColor, Color and BkColor are the three OLE_COLOR properties of a series. Each is
		/// an unsigned 32-bit value with the alias repeated on both accessors.
		/// </summary>
		[DispId(5)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint BorderColor
		{
			[return: ComAliasName("stdole.OLE_COLOR")]
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(6)]
		short LineWidth
		{
			[DispId(6)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(6)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(7)]
		CfxLineStyle LineStyle
		{
			[DispId(7)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(7)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(8)]
		CfxPointType MarkerShape
		{
			[DispId(8)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(8)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(9)]
		bool Stacked
		{
			[DispId(9)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(9)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// IndexerName("Yvalue") names the compiled indexer property Yvalue, with accessors
		/// get_Yvalue and set_Yvalue, under DispId 10. In C# it is written series[i]; for example,
		/// series[3] = 12.5 passes index 3 and value 12.5 to the COM setter. No index check happens
		/// in managed code, so the valid range is up to the COM object.
		/// </summary>
		[DispId(10), IndexerName("Yvalue")]
		double this[[In] int index]
		{
			[DispId(10)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// Here [param: In] applies to the implicit value parameter, while the index parameter
			// is already marked In on the indexer declaration.
			[param: In]
			[DispId(10)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// get_Xvalue and set_Xvalue share DispId 11 and carry SpecialName, which flags them in
		/// metadata as accessor-style methods of an indexed Xvalue property. C# callers must invoke
		/// them as methods; for example, series.set_Xvalue(2, 4.0) sends index 2 and value 4.0, and
		/// series.get_Xvalue(2) reads index 2 back.
		/// </summary>
		[DispId(11), MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		double get_Xvalue([In] int index);
		[DispId(11), MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		void set_Xvalue([In] int index, [In] double val);
	
		/// <summary>
		/// Legend is marshaled as a BSTR in both directions: the getter's return is converted to a
		/// managed string and the setter's string is converted for the call.
		/// </summary>
		[DispId(12)]
		string Legend
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(13)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint Color
		{
			[return: ComAliasName("stdole.OLE_COLOR")]
			[DispId(13)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			[DispId(13)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(14)]
		short MarkerSize
		{
			[DispId(14)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(14)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(15)]
		CfxAxisIndex XAxis
		{
			[DispId(15)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(15)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(16)]
		CfxGallery Gallery
		{
			[DispId(16)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(16)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(17)]
		short Volume
		{
			[DispId(17)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(17)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// Picture is marshaled as a COM interface pointer of type stdole.IPictureDisp in both
		/// directions, with the alias kept on the property and both accessors.
		/// </summary>
		[DispId(18)]
		[ComAliasName("stdole.IPictureDisp")]
		stdole.IPictureDisp Picture
		{
			[return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
			[DispId(18)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
			[DispId(18)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(19)]
		bool PointLabels
		{
			[DispId(19)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(19)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// get_YFrom and set_YFrom follow the same pattern as the X values under DispId 20. They
		/// give each indexed point a second Y value alongside the one set through the indexer.
		/// </summary>
		[DispId(20), MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		double get_YFrom([In] int index);
		[DispId(20), MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		void set_YFrom([In] int index, [In] double val);
	
		[DispId(21)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint BkColor
		{
			[return: ComAliasName("stdole.OLE_COLOR")]
			[DispId(21)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			[DispId(21)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(22)]
		short Pattern
		{
			[DispId(22)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(22)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(23)]
		short MarkerStep
		{
			[DispId(23)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(23)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// PointLabelAlign takes a CfxAlign value and works together with PointLabels and
		/// PointLabelAngle, which are also plain get/set pairs forwarded to the COM object.
		/// </summary>
		[DispId(24)]
		CfxAlign PointLabelAlign
		{
			[DispId(24)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(24)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		[DispId(25)]
		short PointLabelAngle
		{
			[DispId(25)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(25)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	
		/// <summary>
		/// Visible is the last member at DispId 26. New members belong after it with the next
		/// DispId so the vtable slots and dispatch numbers of existing members stay unchanged.
		/// </summary>
		[DispId(26)]
		bool Visible
		{
			[DispId(26)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(26)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	}
}
