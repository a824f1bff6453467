/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_RButtonUpEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_RButtonUpEventHandler(Object sender, _ChartFXEvents_RButtonUpEvent e);

}
