/*
 * Handler shape matching _ChartFXEvents.PaintMarker (DispId 21), the longest parameter list here.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_PaintMarkerEventHandler(short x, short y, int lPaint, short nSerie, int nPoint, ref short nRes);
}
