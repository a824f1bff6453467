/*
 * Holds nType, nIndex and nRes as public, writable 16-bit fields, each copied unchanged from the
 * matching constructor argument.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangeColorEvent
    {
        public short nType;
        public short nIndex;
        public short nRes;

        public _ChartFXEvents_ChangeColorEvent(short nType, short nIndex, short nRes)
        {
            this.nType = nType;
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
