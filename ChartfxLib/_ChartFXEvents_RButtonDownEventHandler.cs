/*
 * Handler shape matching _ChartFXEvents.RButtonDown (DispId 2), including nSerie and nPoint.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_RButtonDownEventHandler(short x, short y, short nSerie, int nPoint, ref short nRes);
}
