/*
 * Delegate signature for handlers that take a sender and a _ChartFXEvents_ChangeColorEvent.
 */
namespace AxChartfxLib
{
    public delegate void _ChartFXEvents_ChangeColorEventHandler(object sender, _ChartFXEvents_ChangeColorEvent e);
}
