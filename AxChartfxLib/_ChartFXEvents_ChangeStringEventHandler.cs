/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangeStringEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangeStringEventHandler(Object sender, _ChartFXEvents_ChangeStringEvent e);

}
