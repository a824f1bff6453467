/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangeTypeEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangeTypeEventHandler(Object sender, _ChartFXEvents_ChangeTypeEvent e);

}
