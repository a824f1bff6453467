/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_MenuEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_MenuEventHandler(Object sender, _ChartFXEvents_MenuEvent e);

}
