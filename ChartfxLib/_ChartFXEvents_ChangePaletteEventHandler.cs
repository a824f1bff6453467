/*
 * Handler shape matching _ChartFXEvents.ChangePalette (DispId 8); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangePaletteEventHandler(short nIndex, ref short nRes);
}
