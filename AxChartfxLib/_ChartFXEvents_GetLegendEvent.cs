/*
 * Holds nIndex and nRes as public, writable shorts, copied unchanged from the constructor.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_GetLegendEvent
    {
        public short nIndex;
        public short nRes;

        public _ChartFXEvents_GetLegendEvent(short nIndex, short nRes)
        {
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
