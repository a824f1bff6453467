/*
 * Handler shape matching _ChartFXEvents.GetLegend, the hidden DispId 16; nRes returns results.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_GetLegendEventHandler(short nIndex, ref short nRes);
}
