/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangeFontEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangeFontEventHandler(Object sender, _ChartFXEvents_ChangeFontEvent e);

}
