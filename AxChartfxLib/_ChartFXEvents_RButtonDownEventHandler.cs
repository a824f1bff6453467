/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_RButtonDownEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_RButtonDownEventHandler(Object sender, _ChartFXEvents_RButtonDownEvent e);

}
