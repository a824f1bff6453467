/*
 * Holds nIndex and nRes as public, writable shorts, each set directly from the same-named
 * constructor argument.
 */
namespace AxChartfxLib
{
    public class _ChartFXEvents_ChangePaletteEvent
    {
        public short nIndex;
        public short nRes;

        public _ChartFXEvents_ChangePaletteEvent(short nIndex, short nRes)
        {
            this.nIndex = nIndex;
            this.nRes = nRes;
        }
    }
}
