/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_InternalCommandEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_InternalCommandEventHandler(Object sender, _ChartFXEvents_InternalCommandEvent e);

}
