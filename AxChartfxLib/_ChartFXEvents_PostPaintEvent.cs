/*
 * Holds w, h and nRes as shorts and lPaint as a 32-bit int, all public and writable, each copied
 * unchanged from the constructor.
 */
using System;

namespace AxChartfxLib
{
    public class _ChartFXEvents_PostPaintEvent
    {
        public short w;
        public short h;
        public System.Int32 lPaint;
        public short nRes;

        public _ChartFXEvents_PostPaintEvent(short w, short h, int lPaint, short nRes)
        {
            this.w = w;
            this.h = h;
            this.lPaint = lPaint;
            this.nRes = nRes;
        }
    }
}
