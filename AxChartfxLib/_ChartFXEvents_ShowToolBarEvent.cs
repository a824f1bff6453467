/*
 * Holds nType and nRes as public, writable shorts, copied unchanged from the constructor.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_ShowToolBarEvent
    {
        public short nType;
        public short nRes;

        public _ChartFXEvents_ShowToolBarEvent(short nType, short nRes)
        {
            this.nType = nType;
            this.nRes = nRes;
        }
    }
}
