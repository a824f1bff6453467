/*
 * Handler shape matching _ChartFXEvents.MouseMoving (DispId 25), taking only x and y.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_MouseMovingEventHandler(short x, short y, ref short nRes);
}
