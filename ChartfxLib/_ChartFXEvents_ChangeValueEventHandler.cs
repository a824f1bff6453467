/*
 * Handler shape matching _ChartFXEvents.ChangeValue (DispId 3), starting with a double value.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ChangeValueEventHandler(double dValue, short nSerie, int nPoint, ref short nRes);
}
