/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_GetPointLabelEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_GetPointLabelEventHandler(Object sender, _ChartFXEvents_GetPointLabelEvent e);

}
