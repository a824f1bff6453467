// Interop declarations of the ChartFX type library that the other ChartfxLib files name but do not
// declare: the coclass interface ChartFX and the event interface
// _ChartFXEvents_Event. The ChartFX ActiveX control itself cannot run here; the program draws
// through the stand-in AxChartfxLib.AxChartFX (stubs/ChartFX), which goes through none of these.
namespace ChartfxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: IChartFX with the events of the chart. "new ChartFX()" would create
    /// ChartFXClass through COM (nothing in the program does).
    /// </summary>
    [ComImport]
    [Guid("608E8B10-3690-11D1-8FD4-00AA00BD091C")]
    [CoClass(typeof(ChartFXClass))]
    public interface ChartFX : IChartFX, _ChartFXEvents_Event
    {
    }

    /// <summary>
    /// The managed face of the _ChartFXEvents source interface; _ChartFXEvents_EventProvider
    /// (Interop.ChartfxLib.cs) connects handlers to the control's connection point. Its add_/remove_
    /// methods stand in the provider as plain methods, so this interface declares no events.
    /// </summary>
    [ComEventInterface(typeof(_ChartFXEvents), typeof(_ChartFXEvents_EventProvider))]
    [ComVisible(false)]
    public interface _ChartFXEvents_Event
    {
    }
}
