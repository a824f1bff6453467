/*
 * Handler shape matching _ChartFXEvents.ChangePattPal, the hidden DispId 12; nRes returns results.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangePattPalEventHandler(short nIndex, ref short nRes);
}
