/*
 * Handler shape matching _ChartFXEvents.GetPointLabel (DispId 28), taking nSerie and nPoint.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_GetPointLabelEventHandler(short nSerie, int nPoint, ref short nRes);
}
