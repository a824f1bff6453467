// Stands in for the ChartFX ActiveX control, which cannot run here (no ActiveX host under Mono).
// This file: the RaiseOnX methods through which AxChartfxLib's AxChartFXEventMulticaster
// relays the ChartFX events. Nothing in the program subscribes to a ChartFX event and the
// stand-in creates no multicaster, so there is nothing to raise: they only let AxChartfxLib compile.
using System;

namespace AxChartfxLib
{
    public partial class AxChartFX
    {
        /// <summary>
        /// Every RaiseOnX method has an empty body and raises nothing. In the AxHost wrapper that
        /// aximp generates, each of these methods passes the sender and the event arguments on to
        /// the handlers subscribed to the matching event.
        /// </summary>
        internal void RaiseOnChangeColor(object sender, _ChartFXEvents_ChangeColorEvent e) { }
        internal void RaiseOnChangeFont(object sender, _ChartFXEvents_ChangeFontEvent e) { }
        internal void RaiseOnChangePalette(object sender, _ChartFXEvents_ChangePaletteEvent e) { }
        internal void RaiseOnChangePattPal(object sender, _ChartFXEvents_ChangePattPalEvent e) { }
        internal void RaiseOnChangePattern(object sender, _ChartFXEvents_ChangePatternEvent e) { }
        internal void RaiseOnChangeString(object sender, _ChartFXEvents_ChangeStringEvent e) { }
        internal void RaiseOnChangeType(object sender, _ChartFXEvents_ChangeTypeEvent e) { }
        internal void RaiseOnChangeValue(object sender, _ChartFXEvents_ChangeValueEvent e) { }
        internal void RaiseOnGetAxisLabel(object sender, _ChartFXEvents_GetAxisLabelEvent e) { }
        internal void RaiseOnGetLegend(object sender, _ChartFXEvents_GetLegendEvent e) { }
        internal void RaiseOnGetPointLabel(object sender, _ChartFXEvents_GetPointLabelEvent e) { }
        internal void RaiseOnGetTip(object sender, _ChartFXEvents_GetTipEvent e) { }
        internal void RaiseOnInternalCommand(object sender, _ChartFXEvents_InternalCommandEvent e) { }
        internal void RaiseOnLButtonDblClk(object sender, _ChartFXEvents_LButtonDblClkEvent e) { }
        internal void RaiseOnLButtonDown(object sender, _ChartFXEvents_LButtonDownEvent e) { }
        internal void RaiseOnLButtonUp(object sender, _ChartFXEvents_LButtonUpEvent e) { }
        internal void RaiseOnMenu(object sender, _ChartFXEvents_MenuEvent e) { }
        internal void RaiseOnMouseMoving(object sender, _ChartFXEvents_MouseMovingEvent e) { }
        internal void RaiseOnPaintMarker(object sender, _ChartFXEvents_PaintMarkerEvent e) { }
        internal void RaiseOnPostPaint(object sender, _ChartFXEvents_PostPaintEvent e) { }
        internal void RaiseOnPrePaint(object sender, _ChartFXEvents_PrePaintEvent e) { }
        internal void RaiseOnPrePaintMarker(object sender, _ChartFXEvents_PrePaintMarkerEvent e) { }
        internal void RaiseOnRButtonDblClk(object sender, _ChartFXEvents_RButtonDblClkEvent e) { }
        internal void RaiseOnRButtonDown(object sender, _ChartFXEvents_RButtonDownEvent e) { }
        internal void RaiseOnRButtonUp(object sender, _ChartFXEvents_RButtonUpEvent e) { }
        internal void RaiseOnShowToolBar(object sender, _ChartFXEvents_ShowToolBarEvent e) { }
        internal void RaiseOnUserCommand(object sender, _ChartFXEvents_UserCommandEvent e) { }
        internal void RaiseOnUserScroll(object sender, _ChartFXEvents_UserScrollEvent e) { }
        internal void RaiseOnDestroy(object sender, EventArgs e) { }
        internal void RaiseOnReadFile(object sender, EventArgs e) { }
        internal void RaiseOnReadTemplate(object sender, EventArgs e) { }
    }
}
