/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangeValueEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangeValueEventHandler(Object sender, _ChartFXEvents_ChangeValueEvent e);

}
