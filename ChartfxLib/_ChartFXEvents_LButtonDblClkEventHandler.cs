/*
 * Handler shape matching _ChartFXEvents.LButtonDblClk (DispId 1), including nSerie and nPoint.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_LButtonDblClkEventHandler(short x, short y, short nSerie, int nPoint, ref short nRes);
}
