/*
 * Holds a double dValue, a short nSerie, a 32-bit nPoint and a short nRes as public, writable
 * fields; the constructor copies each argument unchanged without range checks.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangeValueEvent
    {
        public double dValue;
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_ChangeValueEvent(double dValue, short nSerie, int nPoint, short nRes)
        {
            this.dValue = dValue;
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
