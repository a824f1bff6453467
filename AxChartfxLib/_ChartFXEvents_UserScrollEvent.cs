/*
 * Holds wScrollMsg and wScrollParam as 32-bit ints and nRes as a short. All three are public,
 * writable fields, each copied unchanged from the constructor with no validation.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_UserScrollEvent
    {
        public System.Int32 wScrollMsg;
        public System.Int32 wScrollParam;
        public short nRes;

        public _ChartFXEvents_UserScrollEvent(int wScrollMsg, int wScrollParam, short nRes)
        {
            this.wScrollMsg = wScrollMsg;
            this.wScrollParam = wScrollParam;
            this.nRes = nRes;
        }
    }
}
