/*
 * Handler shape matching _ChartFXEvents.PostPaint (DispId 20); identical to the PrePaint handler.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_PostPaintEventHandler(short w, short h, int lPaint, ref short nRes);
}
