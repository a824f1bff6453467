/*
 * Handler shape matching _ChartFXEvents.ChangeString (DispId 4); nIndex is int, not short.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangeStringEventHandler(short nType, int nIndex, ref short nRes);
}
