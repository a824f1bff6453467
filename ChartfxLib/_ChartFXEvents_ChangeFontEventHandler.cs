/*
 * Handler shape matching _ChartFXEvents.ChangeFont (DispId 9); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangeFontEventHandler(short nIndex, ref short nRes);
}
