/*
 * Holds wParam and nPoint as 32-bit ints and nSerie and nRes as shorts. All are public, writable
 * fields that the constructor fills unchanged.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_MenuEvent
    {
        public System.Int32 wParam;
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_MenuEvent(int wParam, short nSerie, int nPoint, short nRes)
        {
            this.wParam = wParam;
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
