/*
 * Declares a COM dual interface for a collection of series: Count reports how many there are, and
 * a read-only indexer with a 16-bit index returns each one as an ICfxSeries. The indexer uses
 * DispId 0, the default member, so late-bound callers can index the collection object directly.
 */
namespace ChartfxLib
{
	using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("1D3266D1-745C-11D0-9223-00A0244D2920")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ICfxSeriesEnum
	{
		[DispId(1)]
		int Count
		{
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(0)]
		ICfxSeries this[[In] short index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
	}
}
