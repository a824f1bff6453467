/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_PrePaintEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_PrePaintEventHandler(Object sender, _ChartFXEvents_PrePaintEvent e);

}
