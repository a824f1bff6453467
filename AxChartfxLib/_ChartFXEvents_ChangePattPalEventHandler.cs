/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangePattPalEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangePattPalEventHandler(Object sender, _ChartFXEvents_ChangePattPalEvent e);

}
