/*
 * Declares a managed view of a COM dual interface that holds print settings: printer-resolution
 * use, four margins, legend separation, orientation, color forcing, compression and print style.
 * It also has two write-only inputs, a driver name and a device-context value. Every accessor is
 * an InternalCall with no managed body, so each read or write goes straight to the COM object.
 * DispIds 1 to 12 are what late-bound callers use to reach each member, and the declaration order
 * sets the early-bound vtable slots. Unlike the palette interface, this one has no base interface.
 */
namespace ChartfxLib
{
	using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

	/// <summary>
	///    Contains the properties and methods of a printer.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("D5688691-E6B0-11D1-89B0-00AA00BD091C")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ICfxPrinter
	{
		/// <summary>
		/// UsePrinterResolution is a plain boolean switch read and written through DispId 1.
		/// </summary>
		[DispId(1)]
		bool UsePrinterResolution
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
		/// The four margins are doubles and are not range-checked in managed code, so any double,
		/// including a negative one, is handed to the COM object as is.
		/// </summary>
		[DispId(2)]
		double LeftMargin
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
		double RightMargin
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
		double TopMargin
		{
			[DispId(4)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(4)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(5)]
		double BottomMargin
		{
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(5)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(6)]
		bool SeparateLegend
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
		/// Orientation is typed by the CfxOrientation enum. Unlike the palette's enum properties,
		/// it carries no ComAliasName.
		/// </summary>
		[DispId(7)]
		CfxOrientation Orientation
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
		bool ForceColors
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
		bool Compress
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
		/// PrinterDriver has only a setter, so C# code can assign it but reading it does not
		/// compile. The string is marshaled as a BSTR for the call.
		/// </summary>
		[DispId(10)]
		string PrinterDriver
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[DispId(10)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// hDC is also write-only and takes a 32-bit int, so a device-context handle has to be
		/// converted to int before it can be assigned here.
		/// </summary>
		[DispId(11)]
		int hDC
		{
			[param: In]
			[DispId(11)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Style takes a CfxPrintStyle value. At DispId 12 it is the last member, so a new member
		/// would be appended after it to keep existing vtable slots in place.
		/// </summary>
		[DispId(12)]
		CfxPrintStyle Style
		{
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(12)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	}
}
