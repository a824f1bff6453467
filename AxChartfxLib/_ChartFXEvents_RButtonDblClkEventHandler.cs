/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_RButtonDblClkEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_RButtonDblClkEventHandler(Object sender, _ChartFXEvents_RButtonDblClkEvent e);

}
