/*
 * Handler shape matching _ChartFXEvents.PrePaintMarker (DispId 30); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_PrePaintMarkerEventHandler(short nSerie, int nPoint, ref short nRes);
}
