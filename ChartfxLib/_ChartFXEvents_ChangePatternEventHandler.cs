/*
 * Handler shape matching _ChartFXEvents.ChangePattern (DispId 11); assigning nRes returns a
 * result.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangePatternEventHandler(short nType, short nIndex, ref short nRes);
}
