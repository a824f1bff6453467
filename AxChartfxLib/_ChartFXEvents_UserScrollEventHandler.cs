/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_UserScrollEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_UserScrollEventHandler(Object sender, _ChartFXEvents_UserScrollEvent e);

}
