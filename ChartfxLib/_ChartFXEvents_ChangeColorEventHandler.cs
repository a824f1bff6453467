/*
 * Handler shape matching _ChartFXEvents.ChangeColor (DispId 5); assigning nRes returns a result.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangeColorEventHandler(short nType, short nIndex, ref short nRes);
}
