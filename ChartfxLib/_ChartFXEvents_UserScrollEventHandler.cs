/*
 * Handler shape matching _ChartFXEvents.UserScroll (DispId 15), with two int parameters.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_UserScrollEventHandler(int wScrollMsg, int wScrollParam, ref short nRes);
}
