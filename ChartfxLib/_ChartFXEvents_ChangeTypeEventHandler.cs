/*
 * Handler shape matching _ChartFXEvents.ChangeType (DispId 14); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangeTypeEventHandler(short nType, ref short nRes);
}
