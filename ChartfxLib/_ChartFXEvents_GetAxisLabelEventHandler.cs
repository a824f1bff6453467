/*
 * Handler shape matching _ChartFXEvents.GetAxisLabel (DispId 29); nRes carries the result back.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_GetAxisLabelEventHandler(short nAxis, ref short nRes);
}
