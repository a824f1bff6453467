/*
 * Holds w, h and nRes as shorts and lPaint as a 32-bit int. The constructor copies each one
 * unchanged into a public, writable field.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_PrePaintEvent
    {
        public short w;
        public short h;
        public System.Int32 lPaint;
        public short nRes;

        public _ChartFXEvents_PrePaintEvent(short w, short h, int lPaint, short nRes)
        {
            this.w = w;
            this.h = h;
            this.lPaint = lPaint;
            this.nRes = nRes;
        }
    }
}
