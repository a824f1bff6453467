/*
 * Holds nAxis and nRes as public, writable shorts, each set directly from its constructor
 * argument.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_GetAxisLabelEvent
    {
        public short nAxis;
        public short nRes;

        public _ChartFXEvents_GetAxisLabelEvent(short nAxis, short nRes)
        {
            this.nAxis = nAxis;
            this.nRes = nRes;
        }
    }
}
