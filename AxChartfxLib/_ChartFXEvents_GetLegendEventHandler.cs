/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_GetLegendEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_GetLegendEventHandler(Object sender, _ChartFXEvents_GetLegendEvent e);

}
