/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_UserCommandEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_UserCommandEventHandler(Object sender, _ChartFXEvents_UserCommandEvent e);

}
