/*
 * Handler shape matching _ChartFXEvents.Menu (DispId 13); wParam is int, nSerie short.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_MenuEventHandler(int wParam, short nSerie, int nPoint, ref short nRes);
}
