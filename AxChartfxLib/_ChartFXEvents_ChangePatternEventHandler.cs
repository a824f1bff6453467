/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangePatternEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangePatternEventHandler(Object sender, _ChartFXEvents_ChangePatternEvent e);

}
