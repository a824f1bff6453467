/*
 * Holds nSerie and nRes as shorts and nPoint as a 32-bit int, all public and writable, each copied
 * unchanged by the constructor.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_GetPointLabelEvent
    {
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_GetPointLabelEvent(short nSerie, int nPoint, short nRes)
        {
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
