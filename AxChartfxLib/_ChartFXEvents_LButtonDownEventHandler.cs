/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_LButtonDownEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_LButtonDownEventHandler(Object sender, _ChartFXEvents_LButtonDownEvent e);

}
