/*
 * Holds x, y, nSerie and nRes as shorts and nPoint as a 32-bit int. The constructor copies all
 * five arguments unchanged into public, writable fields, with no range checks.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_LButtonDblClkEvent
    {
        public short x;
        public short y;
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_LButtonDblClkEvent(short x, short y, short nSerie, int nPoint, short nRes)
        {
            this.x = x;
            this.y = y;
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
