/*
 * Declares the COM dispatch interface through which a COM object raises its 31 events into managed
 * code, each fixed to a DispId from 1 to 31. Because the interface is IDispatch-only, calls arrive
 * through IDispatch::Invoke, and the DispId, not the method name or order, routes each event to
 * the sink's implementation. Every event except Destroy, ReadFile and ReadTemplate ends with a ref
 * short nRes that the sink may overwrite to hand a result back. The delegate types in the other
 * files repeat these parameter lists one for one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	/// <summary>
	/// The GUID is the interface identifier a COM source uses to find sinks for this interface, so
	/// it must stay unchanged; FHidden keeps the interface out of type-library browsing, and
	/// FDispatchable marks it callable through IDispatch.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("F3743560-454E-11D1-8FD4-00AA00BD091C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ChartFXEvents
	{
		/// <summary>
		/// The same PreserveSig and InternalCall pair is on every member, making each one a
		/// runtime-provided COM stub rather than a managed method body.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void LButtonDblClk([In] short x, [In] short y, [In] short nSerie, [In] int nPoint, ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void RButtonDown([In] short x, [In] short y, [In] short nSerie, [In] int nPoint, ref short nRes);

		/// <summary>
		/// Writing nRes as [In][Out] ref or as plain ref makes no marshaling difference, since a
		/// ref parameter travels both ways; whatever the sink stores in it is what the caller sees
		/// after the event returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ChangeValue([In] double dValue, [In] short nSerie, [In] int nPoint, ref short nRes);

		/// <summary>
		/// ChangeString takes its index as int while ChangeColor and ChangePattern take short; keep
		/// these widths as declared, since the caller packs the arguments by these types.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void ChangeString([In] short nType, [In] int nIndex, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void ChangeColor([In] short nType, [In] short nIndex, [In][Out] ref short nRes);

		/// <summary>
		/// Destroy, ReadFile and ReadTemplate take no arguments and return nothing, so a sink has
		/// no way to pass a result back from them.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Destroy();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void ReadFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void ChangePalette([In] short nIndex, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void ChangeFont([In] short nIndex, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void ReadTemplate();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void ChangePattern([In] short nType, [In] short nIndex, [In][Out] ref short nRes);

		/// <summary>
		/// FHidden only hides ChangePattPal from type-library browsing; it is still invoked by its
		/// DispId, as is GetLegend below.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void ChangePattPal([In] short nIndex, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Menu([In] int wParam, [In] short nSerie, [In] int nPoint, ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		void ChangeType([In] short nType, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		void UserScroll([In] int wScrollMsg, [In] int wScrollParam, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(16)]
		void GetLegend([In] short nIndex, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		void InternalCommand([In] int wParam, [In] int lParam, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void ShowToolBar([In] short nType, [In][Out] ref short nRes);

		/// <summary>
		/// PrePaint and PostPaint have identical parameter lists and differ only in DispId, 19
		/// against 20.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		void PrePaint([In] short w, [In] short h, [In] int lPaint, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		void PostPaint([In] short w, [In] short h, [In] int lPaint, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		void PaintMarker([In] short x, [In] short y, [In] int lPaint, [In] short nSerie, [In] int nPoint, ref short nRes);

		/// <summary>
		/// LButtonDown, LButtonUp, RButtonUp, MouseMoving and RButtonDblClk carry only x and y,
		/// unlike LButtonDblClk and RButtonDown, which also pass nSerie and nPoint.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		void LButtonDown([In] short x, [In] short y, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		void LButtonUp([In] short x, [In] short y, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		void RButtonUp([In] short x, [In] short y, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		void MouseMoving([In] short x, [In] short y, ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		void RButtonDblClk([In] short x, [In] short y, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		void UserCommand([In] int wParam, [In] int lParam, ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(28)]
		void GetPointLabel([In] short nSerie, [In] int nPoint, ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		void GetAxisLabel([In] short nAxis, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		void PrePaintMarker([In] short nSerie, [In] int nPoint, [In][Out] ref short nRes);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		void GetTip([In] short nHit, [In] short nSerie, [In] int nPoint, ref short nRes);
	}
}
