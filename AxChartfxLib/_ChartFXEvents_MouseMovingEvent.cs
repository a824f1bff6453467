/*
 * Holds x, y and nRes as public, writable shorts, copied unchanged from the constructor with no
 * checks.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_MouseMovingEvent
    {
        public short x;
        public short y;
        public short nRes;

        public _ChartFXEvents_MouseMovingEvent(short x, short y, short nRes)
        {
            this.x = x;
            this.y = y;
            this.nRes = nRes;
        }
    }
}
