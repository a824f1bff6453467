/*
 * Holds nIndex and nRes as public, writable shorts, copied unchanged from the constructor with no
 * range checks.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangeFontEvent
    {
        public short nIndex;
        public short nRes;

        public _ChartFXEvents_ChangeFontEvent(short nIndex, short nRes)
        {
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
