/*
 * Handler shape matching _ChartFXEvents.GetTip (DispId 31); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_GetTipEventHandler(short nHit, short nSerie, int nPoint, ref short nRes);
}
