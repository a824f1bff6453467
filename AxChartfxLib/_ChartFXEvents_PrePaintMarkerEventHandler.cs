/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_PrePaintMarkerEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_PrePaintMarkerEventHandler(Object sender, _ChartFXEvents_PrePaintMarkerEvent e);

}
