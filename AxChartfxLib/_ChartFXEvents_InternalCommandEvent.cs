/*
 * Holds wParam and lParam as 32-bit ints and nRes as a short, all public and writable, each copied
 * unchanged by the constructor.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_InternalCommandEvent
    {
        public System.Int32 wParam;
        public System.Int32 lParam;
        public short nRes;

        public _ChartFXEvents_InternalCommandEvent(int wParam, int lParam, short nRes)
        {
            this.wParam = wParam;
            this.lParam = lParam;
            this.nRes = nRes;
        }
    }
}
