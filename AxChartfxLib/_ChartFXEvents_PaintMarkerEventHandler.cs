/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_PaintMarkerEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_PaintMarkerEventHandler(Object sender, _ChartFXEvents_PaintMarkerEvent e);

}
