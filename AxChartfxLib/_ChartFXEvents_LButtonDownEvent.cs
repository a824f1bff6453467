/*
 * Holds x, y and nRes as public, writable shorts, each copied unchanged from its constructor
 * argument.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_LButtonDownEvent
    {
        public short x;
        public short y;
        public short nRes;

        public _ChartFXEvents_LButtonDownEvent(short x, short y, short nRes)
        {
            this.x = x;
            this.y = y;
            this.nRes = nRes;
        }
    }
}
