/*
 * Holds six public, writable fields: x, y, nSerie and nRes as shorts, and lPaint and nPoint as
 * 32-bit ints. The constructor copies each argument unchanged, so a short argument outside -32768
 * to 32767 must be cast by the caller.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_PaintMarkerEvent
    {
        public short x;
        public short y;
        public System.Int32 lPaint;
        public short nSerie;
        public System.Int32 nPoint;
        public short nRes;

        public _ChartFXEvents_PaintMarkerEvent(short x, short y, int lPaint, short nSerie, int nPoint, short nRes)
        {
            this.x = x;
            this.y = y;
            this.lPaint = lPaint;
            this.nSerie = nSerie;
            this.nPoint = nPoint;
            this.nRes = nRes;
        }
    }
}
