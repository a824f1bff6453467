/*
 * Holds nHit, nSerie and nRes as shorts and nPoint as a 32-bit int. All four are public, writable
 * fields that the constructor fills unchanged.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_GetTipEvent
    {
        public short nHit;
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_GetTipEvent(short nHit, short nSerie, int nPoint, short nRes)
        {
            this.nHit = nHit;
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
