/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_PostPaintEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_PostPaintEventHandler(Object sender, _ChartFXEvents_PostPaintEvent e);

}
