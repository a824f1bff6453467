/*
 * Handler shape matching _ChartFXEvents.InternalCommand (DispId 17), with two int parameters.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_InternalCommandEventHandler(int wParam, int lParam, ref short nRes);
}
