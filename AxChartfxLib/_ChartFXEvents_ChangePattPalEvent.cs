/*
 * Stores nIndex and nRes as public, writable short fields, copied unchanged from the constructor
 * arguments.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangePattPalEvent
    {
        public short nIndex;
        public short nRes;

        public _ChartFXEvents_ChangePattPalEvent(short nIndex, short nRes)
        {
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
