/*
 * Handler shape matching _ChartFXEvents.ShowToolBar (DispId 18); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ShowToolBarEventHandler(short nType, ref short nRes);
}
