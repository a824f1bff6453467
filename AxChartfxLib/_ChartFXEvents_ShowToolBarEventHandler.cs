/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ShowToolBarEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ShowToolBarEventHandler(Object sender, _ChartFXEvents_ShowToolBarEvent e);

}
