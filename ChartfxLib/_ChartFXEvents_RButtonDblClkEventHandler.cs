/*
 * Handler shape matching _ChartFXEvents.RButtonDblClk (DispId 26), taking only x and y.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_RButtonDblClkEventHandler(short x, short y, ref short nRes);
}
