/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_GetAxisLabelEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_GetAxisLabelEventHandler(Object sender, _ChartFXEvents_GetAxisLabelEvent e);

}
