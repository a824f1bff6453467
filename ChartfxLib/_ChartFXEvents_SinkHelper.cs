/*
 * Receives chart events through the _ChartFXEvents interface and relays each one to a .NET
 * delegate. Every interface method checks its own delegate field and, when it is set, invokes it
 * with the arguments unchanged and in the same order; when the field is null the call returns
 * without effect. The delegate fields are public, so the code that owns this sink assigns,
 * combines or clears them. The constructor starts every field at null, so all events are ignored
 * until a handler is attached. Events that carry a ref short cancel pass it through by reference,
 * letting a handler's write reach the caller.
 */
namespace ChartfxLib {
    using System.Runtime.InteropServices;

    using System.Runtime.InteropServices;
    /// <summary>
    /// ClassInterfaceType.None keeps COM interop from exposing a class interface, so callers reach
    /// the sink only through _ChartFXEvents; FHidden marks the type as hidden from type-library
    /// browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ChartFXEvents_SinkHelper : _ChartFXEvents {
    
        /// <summary>
        /// Set to 0 in the constructor; nothing in this class reads or changes it afterwards, so
        /// its value is whatever the owning code stores there.
        /// </summary>
        public int m_dwCookie;
    
        /// <summary>
        /// One field per event. A field holding several combined handlers invokes them in the order
        /// they were combined, and for events with a cancel argument each handler sees the value
        /// written by the one before it.
        /// </summary>
        public _ChartFXEvents_LButtonDblClkEventHandler m_LButtonDblClkDelegate;
        public _ChartFXEvents_RButtonDownEventHandler m_RButtonDownDelegate;
        public _ChartFXEvents_ChangeValueEventHandler m_ChangeValueDelegate;
        public _ChartFXEvents_ChangeStringEventHandler m_ChangeStringDelegate;
        public _ChartFXEvents_ChangeColorEventHandler m_ChangeColorDelegate;
        public _ChartFXEvents_DestroyEventHandler m_DestroyDelegate;
        public _ChartFXEvents_ReadFileEventHandler m_ReadFileDelegate;
        public _ChartFXEvents_ChangePaletteEventHandler m_ChangePaletteDelegate;
        public _ChartFXEvents_ChangeFontEventHandler m_ChangeFontDelegate;
        public _ChartFXEvents_ReadTemplateEventHandler m_ReadTemplateDelegate;
        public _ChartFXEvents_ChangePatternEventHandler m_ChangePatternDelegate;
        public _ChartFXEvents_MenuEventHandler m_MenuDelegate;
        public _ChartFXEvents_ChangeTypeEventHandler m_ChangeTypeDelegate;
        public _ChartFXEvents_UserScrollEventHandler m_UserScrollDelegate;
        public _ChartFXEvents_InternalCommandEventHandler m_InternalCommandDelegate;
        public _ChartFXEvents_ShowToolBarEventHandler m_ShowToolBarDelegate;
        public _ChartFXEvents_PrePaintEventHandler m_PrePaintDelegate;
        public _ChartFXEvents_PostPaintEventHandler m_PostPaintDelegate;
        public _ChartFXEvents_PaintMarkerEventHandler m_PaintMarkerDelegate;
        public _ChartFXEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        public _ChartFXEvents_LButtonUpEventHandler m_LButtonUpDelegate;
        public _ChartFXEvents_RButtonUpEventHandler m_RButtonUpDelegate;
        public _ChartFXEvents_MouseMovingEventHandler m_MouseMovingDelegate;
        public _ChartFXEvents_RButtonDblClkEventHandler m_RButtonDblClkDelegate;
        public _ChartFXEvents_UserCommandEventHandler m_UserCommandDelegate;
        public _ChartFXEvents_GetPointLabelEventHandler m_GetPointLabelDelegate;
        public _ChartFXEvents_GetAxisLabelEventHandler m_GetAxisLabelDelegate;
        public _ChartFXEvents_PrePaintMarkerEventHandler m_PrePaintMarkerDelegate;
        public _ChartFXEvents_GetTipEventHandler m_GetTipDelegate;
        public _ChartFXEvents_ChangePattPalEventHandler m_ChangePattPalDelegate;
        public _ChartFXEvents_GetLegendEventHandler m_GetLegendDelegate;
    
        /// <summary>
        /// Internal, so only code in this assembly creates sinks. It clears the cookie and each of
        /// the delegate fields, so every event is a no-op until a handler is assigned.
        /// </summary>
        internal _ChartFXEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_LButtonDblClkDelegate = null;
            this.m_RButtonDownDelegate = null;
            this.m_ChangeValueDelegate = null;
            this.m_ChangeStringDelegate = null;
            this.m_ChangeColorDelegate = null;
            this.m_DestroyDelegate = null;
            this.m_ReadFileDelegate = null;
            this.m_ChangePaletteDelegate = null;
            this.m_ChangeFontDelegate = null;
            this.m_ReadTemplateDelegate = null;
            this.m_ChangePatternDelegate = null;
            this.m_MenuDelegate = null;
            this.m_ChangeTypeDelegate = null;
            this.m_UserScrollDelegate = null;
            this.m_InternalCommandDelegate = null;
            this.m_ShowToolBarDelegate = null;
            this.m_PrePaintDelegate = null;
            this.m_PostPaintDelegate = null;
            this.m_PaintMarkerDelegate = null;
            this.m_LButtonDownDelegate = null;
            this.m_LButtonUpDelegate = null;
            this.m_RButtonUpDelegate = null;
            this.m_MouseMovingDelegate = null;
            this.m_RButtonDblClkDelegate = null;
            this.m_UserCommandDelegate = null;
            this.m_GetPointLabelDelegate = null;
            this.m_GetAxisLabelDelegate = null;
            this.m_PrePaintMarkerDelegate = null;
            this.m_GetTipDelegate = null;
            this.m_ChangePattPalDelegate = null;
            this.m_GetLegendDelegate = null;
        }
    
        /// <summary>
        /// Forwards y before x, matching the interface order, and passes cancel by reference so a
        /// handler can veto. Example: the caller passes cancel 0 and the handler sets it to 1, so
        /// the caller reads 1 on return; with no handler attached, it reads 0.
        /// </summary>
        public void LButtonDblClk(short y, short x, short n, int l, ref short cancel) {
            if ((this.m_LButtonDblClkDelegate != null)) {
                this.m_LButtonDblClkDelegate(y, x, n, l, ref cancel);
            }
        }
    
        public void RButtonDown(short y, short x, short n, int l, ref short cancel) {
            if ((this.m_RButtonDownDelegate != null)) {
                this.m_RButtonDownDelegate(y, x, n, l, ref cancel);
            }
        }
    
        /// <summary>
        /// value is a double, col a short and row an int; all three go through unchanged, so the
        /// delegate's parameter types must match these exactly.
        /// </summary>
        public void ChangeValue(double value, short col, int row, ref short cancel) {
            if ((this.m_ChangeValueDelegate != null)) {
                this.m_ChangeValueDelegate(value, col, row, ref cancel);
            }
        }
    
        public void ChangeString(short col, int row, ref short cancel) {
            if ((this.m_ChangeStringDelegate != null)) {
                this.m_ChangeStringDelegate(col, row, ref cancel);
            }
        }
    
        public void ChangeColor(short r, short g, ref short cancel) {
            if ((this.m_ChangeColorDelegate != null)) {
                this.m_ChangeColorDelegate(r, g, ref cancel);
            }
        }
    
        /// <summary>
        /// Destroy, ReadFile and ReadTemplate take no arguments and return nothing, so a handler
        /// can observe these events but cannot cancel or answer them.
        /// </summary>
        public void Destroy() {
            if ((this.m_DestroyDelegate != null)) {
                this.m_DestroyDelegate();
            }
        }
    
        public void ReadFile() {
            if ((this.m_ReadFileDelegate != null)) {
                this.m_ReadFileDelegate();
            }
        }
    
        public void ChangePalette(short n, ref short cancel) {
            if ((this.m_ChangePaletteDelegate != null)) {
                this.m_ChangePaletteDelegate(n, ref cancel);
            }
        }
    
        public void ChangeFont(short n, ref short cancel) {
            if ((this.m_ChangeFontDelegate != null)) {
                this.m_ChangeFontDelegate(n, ref cancel);
            }
        }
    
        public void ReadTemplate() {
            if ((this.m_ReadTemplateDelegate != null)) {
                this.m_ReadTemplateDelegate();
            }
        }
    
        public void ChangePattern(short n, short n1, ref short cancel) {
            if ((this.m_ChangePatternDelegate != null)) {
                this.m_ChangePatternDelegate(n, n1, ref cancel);
            }
        }
    
        /// <summary>
        /// Menu is the only event here whose arguments run int, short, int (n, n1, l); they are
        /// forwarded in that order, followed by cancel.
        /// </summary>
        public void Menu(int n, short n1, int l, ref short cancel) {
            if ((this.m_MenuDelegate != null)) {
                this.m_MenuDelegate(n, n1, l, ref cancel);
            }
        }
    
        public void ChangeType(short n, ref short cancel) {
            if ((this.m_ChangeTypeDelegate != null)) {
                this.m_ChangeTypeDelegate(n, ref cancel);
            }
        }
    
        public void UserScroll(int n, int l, ref short cancel) {
            if ((this.m_UserScrollDelegate != null)) {
                this.m_UserScrollDelegate(n, l, ref cancel);
            }
        }
    
        public void InternalCommand(int n, int l, ref short cancel) {
            if ((this.m_InternalCommandDelegate != null)) {
                this.m_InternalCommandDelegate(n, l, ref cancel);
            }
        }
    
        public void ShowToolBar(short n, ref short cancel) {
            if ((this.m_ShowToolBarDelegate != null)) {
                this.m_ShowToolBarDelegate(n, ref cancel);
            }
        }
    
        /// <summary>
        /// PrePaint and PostPaint share one signature; hdc arrives as an int and is passed on as it
        /// is, with no conversion to a handle type here.
        /// </summary>
        public void PrePaint(short panel, short flags, int hdc, ref short cancel) {
            if ((this.m_PrePaintDelegate != null)) {
                this.m_PrePaintDelegate(panel, flags, hdc, ref cancel);
            }
        }
    
        public void PostPaint(short panel, short flags, int hdc, ref short cancel) {
            if ((this.m_PostPaintDelegate != null)) {
                this.m_PostPaintDelegate(panel, flags, hdc, ref cancel);
            }
        }
    
        /// <summary>
        /// Six arguments, the most of any event here, all forwarded in order; row is an int while
        /// serie is a short, so a row such as 40000 reaches the handler intact.
        /// </summary>
        public void PaintMarker(short panel, short serie, int row, short flags, int hdc, ref short cancel) {
            if ((this.m_PaintMarkerDelegate != null)) {
                this.m_PaintMarkerDelegate(panel, serie, row, flags, hdc, ref cancel);
            }
        }
    
        /// <summary>
        /// Unlike LButtonDblClk and RButtonDown, this event and the button-up, mouse-move and right
        /// double-click events below carry only y and x plus cancel.
        /// </summary>
        public void LButtonDown(short y, short x, ref short cancel) {
            if ((this.m_LButtonDownDelegate != null)) {
                this.m_LButtonDownDelegate(y, x, ref cancel);
            }
        }
    
        public void LButtonUp(short y, short x, ref short cancel) {
            if ((this.m_LButtonUpDelegate != null)) {
                this.m_LButtonUpDelegate(y, x, ref cancel);
            }
        }
    
        public void RButtonUp(short y, short x, ref short cancel) {
            if ((this.m_RButtonUpDelegate != null)) {
                this.m_RButtonUpDelegate(y, x, ref cancel);
            }
        }
    
        public void MouseMoving(short y, short x, ref short cancel) {
            if ((this.m_MouseMovingDelegate != null)) {
                this.m_MouseMovingDelegate(y, x, ref cancel);
            }
        }
    
        public void RButtonDblClk(short y, short x, ref short cancel) {
            if ((this.m_RButtonDblClkDelegate != null)) {
                this.m_RButtonDblClkDelegate(y, x, ref cancel);
            }
        }
    
        /// <summary>
        /// Has the same int, int, ref short shape as InternalCommand and UserScroll but its own
        /// delegate field, so a handler attached here fires only for this event.
        /// </summary>
        public void UserCommand(int n, int l, ref short cancel) {
            if ((this.m_UserCommandDelegate != null)) {
                this.m_UserCommandDelegate(n, l, ref cancel);
            }
        }
    
        /// <summary>
        /// GetPointLabel, GetAxisLabel and GetLegend return void; the only value any of them can
        /// hand back to the caller through this method is cancel.
        /// </summary>
        public void GetPointLabel(short n, int l, ref short cancel) {
            if ((this.m_GetPointLabelDelegate != null)) {
                this.m_GetPointLabelDelegate(n, l, ref cancel);
            }
        }
    
        public void GetAxisLabel(short n, ref short cancel) {
            if ((this.m_GetAxisLabelDelegate != null)) {
                this.m_GetAxisLabelDelegate(n, ref cancel);
            }
        }
    
        public void PrePaintMarker(short n, int l, ref short cancel) {
            if ((this.m_PrePaintMarkerDelegate != null)) {
                this.m_PrePaintMarkerDelegate(n, l, ref cancel);
            }
        }
    
        /// <summary>
        /// Passes serie, ip and row in that order; a null m_GetTipDelegate leaves cancel exactly as
        /// the caller set it.
        /// </summary>
        public void GetTip(short serie, short ip, int row, ref short cancel) {
            if ((this.m_GetTipDelegate != null)) {
                this.m_GetTipDelegate(serie, ip, row, ref cancel);
            }
        }
    
        public void ChangePattPal(short n, ref short cancel) {
            if ((this.m_ChangePattPalDelegate != null)) {
                this.m_ChangePattPalDelegate(n, ref cancel);
            }
        }
    
        /// <summary>
        /// Like every method here, this reads its delegate field at call time, so assigning or
        /// clearing the field takes effect from the next event on.
        /// </summary>
        public void GetLegend(short n, ref short cancel) {
            if ((this.m_GetLegendDelegate != null)) {
                this.m_GetLegendDelegate(n, ref cancel);
            }
        }
    }
}
