/*
 * Stores x, y and nRes as public, writable 16-bit fields, set directly from the constructor
 * arguments.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_RButtonUpEvent
    {
        public short x;
        public short y;
        public short nRes;

        public _ChartFXEvents_RButtonUpEvent(short x, short y, short nRes)
        {
            this.x = x;
            this.y = y;
            this.nRes = nRes;
        }
    }
}
