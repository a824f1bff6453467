/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_LButtonUpEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_LButtonUpEventHandler(Object sender, _ChartFXEvents_LButtonUpEvent e);

}
