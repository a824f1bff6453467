/*
 * Declares a managed view of a COM dual interface for a palette window that extends
 * SfxBar.IBarWndDisp. .NET code can use it to read and set the window's position, size, docking,
 * style, colors, border, sizing and visibility flags, and to call SizeToFit. No member has a
 * managed body: each accessor is marked InternalCall with a runtime code type, so every read,
 * write or call goes to the COM object behind the interface. Late-bound IDispatch callers reach a
 * member through the DispId shared by the property and its accessors. Early-bound callers go
 * through the vtable, whose slot order follows the order of declaration here.
 */
namespace ChartfxLib
{
	using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

	/// <summary>
	///    Contains the properties and methods of a palette.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("A24604BA-C27F-11D1-9C4E-00A0244D2920")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ICfxPalette : SfxBar.IBarWndDisp
	{
		/// <summary>
		/// Left, Top, Width and Height are 16-bit signed values, so a position or size outside
		/// -32768 to 32767 cannot be passed through this interface. The units are decided by the
		/// COM object, not here.
		/// </summary>
		[DispId(1)]
		short Left
		{
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// [param: In] targets the setter's implicit value parameter. It marks that parameter
			// as passed into the COM call only, with nothing marshaled back.
			[param: In]
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(2)]
		short Top
		{
			[DispId(2)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(2)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(3)]
		short Width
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
		short Height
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
		/// Docked uses the SfxBar docking enum. ComAliasName keeps the type-library name of that
		/// enum, and it is repeated on the getter's return value and the setter's parameter so both
		/// directions carry it.
		/// </summary>
		[DispId(5)]
		[ComAliasName("SfxBar.BarWndDockedPos")]
		SfxBar.BarWndDockedPos Docked
		{
			[return: ComAliasName("SfxBar.BarWndDockedPos")]
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("SfxBar.BarWndDockedPos")]
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Style is a plain 32-bit int rather than an enum, so the compiler accepts any bit
		/// combination and its meaning is left entirely to the COM object.
		/// </summary>
		[DispId(6)]
		int Style
		{
			[DispId(6)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(6)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// BkColor is an OLE_COLOR carried as an unsigned 32-bit value. The alias on the property,
		/// the getter's return and the setter's parameter records that type-library name.
		/// </summary>
		[DispId(7)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint BkColor
		{
			[return: ComAliasName("stdole.OLE_COLOR")]
			[DispId(7)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("stdole.OLE_COLOR")]
			[DispId(7)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(8)]
		[ComAliasName("SfxBar.BarWndBorderStyle")]
		SfxBar.BarWndBorderStyle BorderStyle
		{
			[return: ComAliasName("SfxBar.BarWndBorderStyle")]
			[DispId(8)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("SfxBar.BarWndBorderStyle")]
			[DispId(8)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Moveable, ShowWhenInactive, Visible and AutoSize are booleans; on a dual interface each
		/// is marshaled to the COM object's boolean form and back.
		/// </summary>
		[DispId(9)]
		bool Moveable
		{
			[DispId(9)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(9)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(10)]
		bool ShowWhenInactive
		{
			[DispId(10)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(10)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Sizeable takes a SfxBar enum value rather than a bool, so it can express more than an
		/// on/off choice. It carries the same alias on both accessors as Docked and BorderStyle.
		/// </summary>
		[DispId(11)]
		[ComAliasName("SfxBar.BarWndSizeable")]
		SfxBar.BarWndSizeable Sizeable
		{
			[return: ComAliasName("SfxBar.BarWndSizeable")]
			[DispId(11)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In, ComAliasName("SfxBar.BarWndSizeable")]
			[DispId(11)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(12)]
		bool Visible
		{
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(13)]
		bool AutoSize
		{
			[DispId(13)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(13)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// SizeToFit is the only method and takes no arguments. Any change to a DispId here must
		/// match the number the COM object assigns, or late-bound calls reach the wrong member.
		/// </summary>
		[DispId(14)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SizeToFit();
	}
}
