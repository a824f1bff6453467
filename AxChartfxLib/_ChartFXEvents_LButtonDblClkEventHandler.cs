/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_LButtonDblClkEvent.
 */
using System;

namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_LButtonDblClkEventHandler(Object sender, _ChartFXEvents_LButtonDblClkEvent e);

}
