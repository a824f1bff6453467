/*
 * Holds nType and nRes as shorts but nIndex as a 32-bit int, so nIndex can exceed 32767; the
 * constructor copies all three unchanged.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangeStringEvent
    {
        public short nType;
        public System.Int32 nIndex;
        public short nRes;

        public _ChartFXEvents_ChangeStringEvent(short nType, int nIndex, short nRes)
        {
            this.nType = nType;
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
