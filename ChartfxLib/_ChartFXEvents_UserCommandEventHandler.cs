/*
 * Handler shape matching _ChartFXEvents.UserCommand (DispId 27), with two int parameters.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_UserCommandEventHandler(int wParam, int lParam, ref short nRes);
}
