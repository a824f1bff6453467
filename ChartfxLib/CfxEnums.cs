// Enumerations of the ChartFX type library that the other ChartfxLib files lack while the signatures
// of IChartFX, ChartFXClass, ICfxPrinter name them (the axis, gallery, line-style and marker
// enumerations are in PelvaFen/ChartfxLib). Only the members the program uses are declared, with
// the meaning the stand-in AxChartfxLib.AxChartFX (stubs/ChartFX) gives them; the ChartFX ActiveX
// control itself cannot run here.
namespace ChartfxLib
{
    /// <summary>What OpenDataEx / CloseData open or close.</summary>
    public enum CfxCod : int
    {
        /// <summary>The values: OpenDataEx(COD_VALUES, nSeries, nPoints) clears and sizes them.</summary>
        COD_VALUES = 1,
        /// <summary>The constant lines: OpenDataEx(COD_CONSTANTS, nLines, 0).</summary>
        COD_CONSTANTS = 2,
        /// <summary>The colours: OpenDataEx(COD_COLORS, nColors, 0).</summary>
        COD_COLORS = 3,
    }

    /// <summary>Which title get_Title / set_Title address.</summary>
    public enum CfxTitle : int
    {
        CHART_TOPTIT = 0,
        CHART_BOTTOMTIT = 1,
        CHART_LEFTTIT = 2,
        CHART_RIGHTTIT = 3,
    }

    /// <summary>What Export writes; the data argument is the file name.</summary>
    public enum CfxExport : int
    {
        CHART_BITMAP = 1,
    }

    public enum CfxFont : int { }
    public enum CfxFontAttr : int { }
    public enum CfxItem : int { }
    public enum CfxDataType : int { }
    public enum CfxClick : int { }
    public enum CfxDialog : int { }
    public enum CfxLegend : int { }
    public enum CfxScroll : int { }
    public enum CfxChartPaint : int { }
    public enum CfxPaintInfo : int { }
    public enum CfxDataMask : int { }
    public enum CfxHitTest : int { }
    public enum CfxType : int { }
    public enum CfxTool : int { }
    public enum CfxToolStyle : int { }
    public enum CfxToolPos : int { }
    public enum CfxToolID : int { }
    public enum CfxAdm : int { }
    public enum CfxDecimal : int { }
    public enum CfxOrientation : int { }
    public enum CfxPrintStyle : int { }
}
