/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_MouseMovingEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_MouseMovingEventHandler(Object sender, _ChartFXEvents_MouseMovingEvent e);

}
