/*
 * Holds wParam and lParam as 32-bit ints and nRes as a short. All three are public, writable
 * fields that the constructor fills unchanged.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_UserCommandEvent
    {
        public System.Int32 wParam;
        public System.Int32 lParam;
        public short nRes;

        public _ChartFXEvents_UserCommandEvent(int wParam, int lParam, short nRes)
        {
            this.wParam = wParam;
            this.lParam = lParam;
            this.nRes = nRes;
        }
    }
}
