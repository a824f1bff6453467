/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangePaletteEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangePaletteEventHandler(Object sender, _ChartFXEvents_ChangePaletteEvent e);

}
