/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_GetTipEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_GetTipEventHandler(Object sender, _ChartFXEvents_GetTipEvent e);

}
