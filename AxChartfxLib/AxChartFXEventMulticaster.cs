/*
 * Adapts the chart control's COM event callbacks into .NET events on the owning AxChartFX. Each
 * callback copies its arguments into an event-argument object and calls the matching Raise method
 * on the parent, passing the parent as sender. Callbacks that take a ref nRes write the handler's
 * e.nRes back into it after raising, so handlers can change the value the control receives.
 * Destroy, ReadFile and ReadTemplate have no result and pass a plain EventArgs. The only shared
 * state is the parent reference fixed at construction.
 */
namespace AxChartfxLib {
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach
    /// this object only through the interfaces it implements, here _ChartFXEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxChartFXEventMulticaster 
      : ChartfxLib._ChartFXEvents {
  
        /// <summary>
        /// The control that owns this sink. Every callback dereferences it without a null check, so
        /// a null parent turns any incoming event into a NullReferenceException.
        /// </summary>
        private AxChartFX parent;
 
        /// <summary>
        /// The parent must be supplied here because no other member sets it, and every callback
        /// depends on it.
        /// </summary>
        public AxChartFXEventMulticaster(AxChartFX parent) {
            this.parent = parent;
        }
  
        
        /// <summary>
        /// The incoming nRes seeds e.nRes, and handlers may overwrite it. For example, if the
        /// control passes 0 and a handler sets e.nRes to 1, the control receives 1 through the ref
        /// parameter.
        /// </summary>
        public virtual void LButtonDblClk(short x, short y, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_LButtonDblClkEvent e = new _ChartFXEvents_LButtonDblClkEvent(x, y, nSerie, nPoint, nRes);
            parent.RaiseOnLButtonDblClk(parent, e);
            // nRes is a short, so the event object holds a copy. Without this write-back, a
            // handler's change would never reach the control.
            nRes = e.nRes;
        }
        
        /// <summary>
        /// This follows the same seed, raise and copy-back sequence as LButtonDblClk. Only nRes
        /// flows back; x, y, nSerie and nPoint are inputs only.
        /// </summary>
        public virtual void RButtonDown(short x, short y, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_RButtonDownEvent e = new _ChartFXEvents_RButtonDownEvent(x, y, nSerie, nPoint, nRes);
            parent.RaiseOnRButtonDown(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// This is the only callback that carries a double. dValue goes to handlers unchanged, and
        /// only nRes is returned to the caller.
        /// </summary>
        public virtual void ChangeValue(double dValue, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_ChangeValueEvent e = new _ChartFXEvents_ChangeValueEvent(dValue, nSerie, nPoint, nRes);
            parent.RaiseOnChangeValue(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// nType and nIndex are forwarded as they arrive. Any handler decision reaches the control
        /// solely through e.nRes.
        /// </summary>
        public virtual void ChangeString(short nType, int nIndex, ref short nRes) {
            _ChartFXEvents_ChangeStringEvent e = new _ChartFXEvents_ChangeStringEvent(nType, nIndex, nRes);
            parent.RaiseOnChangeString(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void ChangeColor(short nType, short nIndex, ref short nRes) {
            _ChartFXEvents_ChangeColorEvent e = new _ChartFXEvents_ChangeColorEvent(nType, nIndex, nRes);
            parent.RaiseOnChangeColor(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// Destroy has no ref result, so nothing a handler does is reported back to the control. A
        /// fresh EventArgs is created instead of a typed argument object.
        /// </summary>
        public virtual void Destroy() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDestroy(parent, e);
        }
        
        /// <summary>
        /// Like Destroy, this callback passes an empty EventArgs and returns nothing to the
        /// control.
        /// </summary>
        public virtual void ReadFile() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReadFile(parent, e);
        }
        
        public virtual void ChangePalette(short nIndex, ref short nRes) {
            _ChartFXEvents_ChangePaletteEvent e = new _ChartFXEvents_ChangePaletteEvent(nIndex, nRes);
            parent.RaiseOnChangePalette(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void ChangeFont(short nIndex, ref short nRes) {
            _ChartFXEvents_ChangeFontEvent e = new _ChartFXEvents_ChangeFontEvent(nIndex, nRes);
            parent.RaiseOnChangeFont(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// This is the third result-less callback, and it works exactly like Destroy and ReadFile.
        /// </summary>
        public virtual void ReadTemplate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReadTemplate(parent, e);
        }
        
        public virtual void ChangePattern(short nType, short nIndex, ref short nRes) {
            _ChartFXEvents_ChangePatternEvent e = new _ChartFXEvents_ChangePatternEvent(nType, nIndex, nRes);
            parent.RaiseOnChangePattern(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// wParam is an int here, unlike the short positional values elsewhere. It is forwarded
        /// as-is alongside the series and point indexes.
        /// </summary>
        public virtual void Menu(int wParam, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_MenuEvent e = new _ChartFXEvents_MenuEvent(wParam, nSerie, nPoint, nRes);
            parent.RaiseOnMenu(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void ChangeType(short nType, ref short nRes) {
            _ChartFXEvents_ChangeTypeEvent e = new _ChartFXEvents_ChangeTypeEvent(nType, nRes);
            parent.RaiseOnChangeType(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// Both scroll values pass through untouched, and the control sees only the possibly
        /// modified nRes.
        /// </summary>
        public virtual void UserScroll(int wScrollMsg, int wScrollParam, ref short nRes) {
            _ChartFXEvents_UserScrollEvent e = new _ChartFXEvents_UserScrollEvent(wScrollMsg, wScrollParam, nRes);
            parent.RaiseOnUserScroll(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// This mirrors UserCommand's parameter shape but raises a separate event, so handlers for
        /// one do not see the other.
        /// </summary>
        public virtual void InternalCommand(int wParam, int lParam, ref short nRes) {
            _ChartFXEvents_InternalCommandEvent e = new _ChartFXEvents_InternalCommandEvent(wParam, lParam, nRes);
            parent.RaiseOnInternalCommand(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void ShowToolBar(short nType, ref short nRes) {
            _ChartFXEvents_ShowToolBarEvent e = new _ChartFXEvents_ShowToolBarEvent(nType, nRes);
            parent.RaiseOnShowToolBar(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// w, h and lPaint reach handlers unchanged. As with PostPaint, the control gets back only
        /// e.nRes after every handler has run.
        /// </summary>
        public virtual void PrePaint(short w, short h, int lPaint, ref short nRes) {
            _ChartFXEvents_PrePaintEvent e = new _ChartFXEvents_PrePaintEvent(w, h, lPaint, nRes);
            parent.RaiseOnPrePaint(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void PostPaint(short w, short h, int lPaint, ref short nRes) {
            _ChartFXEvents_PostPaintEvent e = new _ChartFXEvents_PostPaintEvent(w, h, lPaint, nRes);
            parent.RaiseOnPostPaint(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// This callback has the widest argument list, combining a position, lPaint and series and
        /// point indexes. All of these are inputs, and only nRes returns.
        /// </summary>
        public virtual void PaintMarker(short x, short y, int lPaint, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_PaintMarkerEvent e = new _ChartFXEvents_PaintMarkerEvent(x, y, lPaint, nSerie, nPoint, nRes);
            parent.RaiseOnPaintMarker(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// The single-button mouse callbacks that follow carry just x, y and nRes. Each uses the
        /// same copy-back so handlers can set the result.
        /// </summary>
        public virtual void LButtonDown(short x, short y, ref short nRes) {
            _ChartFXEvents_LButtonDownEvent e = new _ChartFXEvents_LButtonDownEvent(x, y, nRes);
            parent.RaiseOnLButtonDown(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void LButtonUp(short x, short y, ref short nRes) {
            _ChartFXEvents_LButtonUpEvent e = new _ChartFXEvents_LButtonUpEvent(x, y, nRes);
            parent.RaiseOnLButtonUp(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void RButtonUp(short x, short y, ref short nRes) {
            _ChartFXEvents_RButtonUpEvent e = new _ChartFXEvents_RButtonUpEvent(x, y, nRes);
            parent.RaiseOnRButtonUp(parent, e);
            nRes = e.nRes;
        }
        
        /// <summary>
        /// Any handler work here runs synchronously inside the COM callback, so the control waits
        /// until every handler returns.
        /// </summary>
        public virtual void MouseMoving(short x, short y, ref short nRes) {
            _ChartFXEvents_MouseMovingEvent e = new _ChartFXEvents_MouseMovingEvent(x, y, nRes);
            parent.RaiseOnMouseMoving(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void RButtonDblClk(short x, short y, ref short nRes) {
            _ChartFXEvents_RButtonDblClkEvent e = new _ChartFXEvents_RButtonDblClkEvent(x, y, nRes);
            parent.RaiseOnRButtonDblClk(parent, e);
            nRes = e.nRes;
        }
        
        public virtual void UserCommand(int wParam, int lParam, ref short nRes) {
            _ChartFXEvents_UserCommandEvent e = new _ChartFXEvents_UserCommandEvent(wParam, lParam, nRes);
            parent.RaiseOnUserCommand(parent, e);
            nRes = e.nRes;
        }
  
        /// <summary>
        /// The series and point indexes go to handlers, and the control reads back only the
        /// resulting nRes.
        /// </summary>
        public virtual void GetPointLabel(short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_GetPointLabelEvent e = new _ChartFXEvents_GetPointLabelEvent(nSerie, nPoint, nRes);
            parent.RaiseOnGetPointLabel(parent, e);
            nRes = e.nRes;
        }
  
        public virtual void GetAxisLabel(short nAxis, ref short nRes) {
            _ChartFXEvents_GetAxisLabelEvent e = new _ChartFXEvents_GetAxisLabelEvent(nAxis, nRes);
            parent.RaiseOnGetAxisLabel(parent, e);
            nRes = e.nRes;
        }
  
        public virtual void PrePaintMarker(short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_PrePaintMarkerEvent e = new _ChartFXEvents_PrePaintMarkerEvent(nSerie, nPoint, nRes);
            parent.RaiseOnPrePaintMarker(parent, e);
            nRes = e.nRes;
        }
  
        /// <summary>
        /// nHit is forwarded next to the series and point indexes. As in the other callbacks,
        /// handlers influence the control only by setting e.nRes.
        /// </summary>
        public virtual void GetTip(short nHit, short nSerie, int nPoint, ref short nRes) {
            _ChartFXEvents_GetTipEvent e = new _ChartFXEvents_GetTipEvent(nHit, nSerie, nPoint, nRes);
            parent.RaiseOnGetTip(parent, e);
            nRes = e.nRes;
        }
  
        public virtual void ChangePattPal(short nIndex, ref short nRes) {
            _ChartFXEvents_ChangePattPalEvent e = new _ChartFXEvents_ChangePattPalEvent(nIndex, nRes);
            parent.RaiseOnChangePattPal(parent, e);
            nRes = e.nRes;
        }
  
        /// <summary>
        /// This is the last callback and follows the same pattern: it wraps nIndex and nRes, raises
        /// through the parent, then writes e.nRes back to the caller.
        /// </summary>
        public virtual void GetLegend(short nIndex, ref short nRes) {
            _ChartFXEvents_GetLegendEvent e = new _ChartFXEvents_GetLegendEvent(nIndex, nRes);
            parent.RaiseOnGetLegend(parent, e);
            nRes = e.nRes;
        }
    }
}
