/*
 * Declares COM interop interfaces for a chart series and for an indexed series collection, matched
 * to their COM types by GUID and reached through IDispatch by dispatch ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ChartfxLib
{
	/// <summary>
	/// An IDispatch interface to dynamically access the object property and methods.
	/// </summary>
	[Guid("1D3266C1-745C-11D0-9223-00A0244D2920"), ComImport, TypeIdentifier()]
	public interface ICfxSeries
	{
		/// <summary>
		/// The getter and setter share dispatch ID 3, so both map to one COM property; the setter's
		/// value is marshaled inward only.
		/// </summary>
		[DispId(3)]
		CfxAxisIndex YAxis
		{
			[DispId(3)]
			get;
			[DispId(3)]
			[param: In]
			set;
		}

		[DispId(4)]
		bool Border
		{
			[DispId(4)]
			get;
			[DispId(4)]
			[param: In]
			set;
		}

		[DispId(8)]
		CfxPointType MarkerShape
		{
			[DispId(8)]
			get;
			[DispId(8)]
			[param: In]
			set;
		}

		[DispId(9)]
		bool Stacked
		{
			[DispId(9)]
			get;
			[DispId(9)]
			[param: In]
			set;
		}

		[DispId(16)]
		CfxGallery Gallery
		{
			[DispId(16)]
			get;
			[DispId(16)]
			[param: In]
			set;
		}
	}
	[Guid("1D3266D1-745C-11D0-9223-00A0244D2920"), ComImport, TypeIdentifier()]
	public interface ICfxSeriesEnum
	{
		/// <summary>
		/// Dispatch ID 0 is the default member, so this indexer maps to the collection's default
		/// item.
		/// </summary>
		[DispId(0)]
		ICfxSeries this[[In] short index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
