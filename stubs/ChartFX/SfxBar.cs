// Stands in for the ChartFX ActiveX control, which cannot run here (no COM / ActiveX host under
// Mono). This file: the SfxBar tool-bar types that ChartfxLib's ICfxPalette names (the program uses
// none of their members).
namespace SfxBar
{
    /// <summary>The dispatch interface ICfxPalette extends.</summary>
    public interface IBarWndDisp
    {
    }

    public enum BarWndDockedPos : int
    {
    }

    public enum BarWndBorderStyle : int
    {
    }

    public enum BarWndSizeable : int
    {
    }
}
