// Stands in for the ChartFX ActiveX control, which cannot run here (no COM / ActiveX host under
// Mono). This file: the OLE automation types of stdole that the ChartFX interop declarations
// (ChartfxLib, PelvaFen/ChartfxLib) name. An axis font of the stand-in AxChartFX is such an IFontDisp.
namespace stdole
{
    using System.Runtime.InteropServices;

    /// <summary>An OLE font as the chart hands it out: size in points, bold.</summary>
    [Guid("BEF6E003-A874-101A-8BBA-00AA00300CAB")]
    public interface IFontDisp
    {
        decimal Size { get; set; }
        bool Bold { get; set; }
    }

    /// <summary>An OLE picture (GetPicture / BarBitmap of the interop declarations; unused).</summary>
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    public interface IPictureDisp
    {
    }
}
