// Stands in for the ChartFX ActiveX control, which cannot run here (no ActiveX host under Mono).
// This file: the events of the stand-in AxChartFX. As in the AxHost wrapper, 001's
// AxChartFXEventMulticaster turns each ChartFX event into RaiseOnX(this, e), which raises the
// event X of this control. The stand-in fires the events it can produce itself: the mouse
// events (with the series and point under the mouse), PrePaint / PostPaint around each painting,
// and Destroy when the control is disposed.
using System;
using System.Windows.Forms;

namespace AxChartfxLib
{
    public partial class AxChartFX
    {
        private readonly AxChartFXEventMulticaster _eventMulticaster;

        public event _ChartFXEvents_ChangeColorEventHandler ChangeColor;

        internal void RaiseOnChangeColor(object sender, _ChartFXEvents_ChangeColorEvent e)
        {
            if (this.ChangeColor != null)
            {
                this.ChangeColor(sender, e);
            }
        }

        public event _ChartFXEvents_ChangeFontEventHandler ChangeFont;

        internal void RaiseOnChangeFont(object sender, _ChartFXEvents_ChangeFontEvent e)
        {
            if (this.ChangeFont != null)
            {
                this.ChangeFont(sender, e);
            }
        }

        public event _ChartFXEvents_ChangePaletteEventHandler ChangePalette;

        internal void RaiseOnChangePalette(object sender, _ChartFXEvents_ChangePaletteEvent e)
        {
            if (this.ChangePalette != null)
            {
                this.ChangePalette(sender, e);
            }
        }

        public event _ChartFXEvents_ChangePattPalEventHandler ChangePattPal;

        internal void RaiseOnChangePattPal(object sender, _ChartFXEvents_ChangePattPalEvent e)
        {
            if (this.ChangePattPal != null)
            {
                this.ChangePattPal(sender, e);
            }
        }

        public event _ChartFXEvents_ChangePatternEventHandler ChangePattern;

        internal void RaiseOnChangePattern(object sender, _ChartFXEvents_ChangePatternEvent e)
        {
            if (this.ChangePattern != null)
            {
                this.ChangePattern(sender, e);
            }
        }

        public event _ChartFXEvents_ChangeStringEventHandler ChangeString;

        internal void RaiseOnChangeString(object sender, _ChartFXEvents_ChangeStringEvent e)
        {
            if (this.ChangeString != null)
            {
                this.ChangeString(sender, e);
            }
        }

        public event _ChartFXEvents_ChangeTypeEventHandler ChangeType;

        internal void RaiseOnChangeType(object sender, _ChartFXEvents_ChangeTypeEvent e)
        {
            if (this.ChangeType != null)
            {
                this.ChangeType(sender, e);
            }
        }

        public event _ChartFXEvents_ChangeValueEventHandler ChangeValue;

        internal void RaiseOnChangeValue(object sender, _ChartFXEvents_ChangeValueEvent e)
        {
            if (this.ChangeValue != null)
            {
                this.ChangeValue(sender, e);
            }
        }

        public event _ChartFXEvents_GetAxisLabelEventHandler GetAxisLabel;

        internal void RaiseOnGetAxisLabel(object sender, _ChartFXEvents_GetAxisLabelEvent e)
        {
            if (this.GetAxisLabel != null)
            {
                this.GetAxisLabel(sender, e);
            }
        }

        public event _ChartFXEvents_GetLegendEventHandler GetLegend;

        internal void RaiseOnGetLegend(object sender, _ChartFXEvents_GetLegendEvent e)
        {
            if (this.GetLegend != null)
            {
                this.GetLegend(sender, e);
            }
        }

        public event _ChartFXEvents_GetPointLabelEventHandler GetPointLabel;

        internal void RaiseOnGetPointLabel(object sender, _ChartFXEvents_GetPointLabelEvent e)
        {
            if (this.GetPointLabel != null)
            {
                this.GetPointLabel(sender, e);
            }
        }

        public event _ChartFXEvents_GetTipEventHandler GetTip;

        internal void RaiseOnGetTip(object sender, _ChartFXEvents_GetTipEvent e)
        {
            if (this.GetTip != null)
            {
                this.GetTip(sender, e);
            }
        }

        public event _ChartFXEvents_InternalCommandEventHandler InternalCommand;

        internal void RaiseOnInternalCommand(object sender, _ChartFXEvents_InternalCommandEvent e)
        {
            if (this.InternalCommand != null)
            {
                this.InternalCommand(sender, e);
            }
        }

        public event _ChartFXEvents_LButtonDblClkEventHandler LButtonDblClk;

        internal void RaiseOnLButtonDblClk(object sender, _ChartFXEvents_LButtonDblClkEvent e)
        {
            if (this.LButtonDblClk != null)
            {
                this.LButtonDblClk(sender, e);
            }
        }

        public event _ChartFXEvents_LButtonDownEventHandler LButtonDown;

        internal void RaiseOnLButtonDown(object sender, _ChartFXEvents_LButtonDownEvent e)
        {
            if (this.LButtonDown != null)
            {
                this.LButtonDown(sender, e);
            }
        }

        public event _ChartFXEvents_LButtonUpEventHandler LButtonUp;

        internal void RaiseOnLButtonUp(object sender, _ChartFXEvents_LButtonUpEvent e)
        {
            if (this.LButtonUp != null)
            {
                this.LButtonUp(sender, e);
            }
        }

        public event _ChartFXEvents_MenuEventHandler Menu;

        internal void RaiseOnMenu(object sender, _ChartFXEvents_MenuEvent e)
        {
            if (this.Menu != null)
            {
                this.Menu(sender, e);
            }
        }

        public event _ChartFXEvents_MouseMovingEventHandler MouseMoving;

        internal void RaiseOnMouseMoving(object sender, _ChartFXEvents_MouseMovingEvent e)
        {
            if (this.MouseMoving != null)
            {
                this.MouseMoving(sender, e);
            }
        }

        public event _ChartFXEvents_PaintMarkerEventHandler PaintMarker;

        internal void RaiseOnPaintMarker(object sender, _ChartFXEvents_PaintMarkerEvent e)
        {
            if (this.PaintMarker != null)
            {
                this.PaintMarker(sender, e);
            }
        }

        public event _ChartFXEvents_PostPaintEventHandler PostPaint;

        internal void RaiseOnPostPaint(object sender, _ChartFXEvents_PostPaintEvent e)
        {
            if (this.PostPaint != null)
            {
                this.PostPaint(sender, e);
            }
        }

        public event _ChartFXEvents_PrePaintEventHandler PrePaint;

        internal void RaiseOnPrePaint(object sender, _ChartFXEvents_PrePaintEvent e)
        {
            if (this.PrePaint != null)
            {
                this.PrePaint(sender, e);
            }
        }

        public event _ChartFXEvents_PrePaintMarkerEventHandler PrePaintMarker;

        internal void RaiseOnPrePaintMarker(object sender, _ChartFXEvents_PrePaintMarkerEvent e)
        {
            if (this.PrePaintMarker != null)
            {
                this.PrePaintMarker(sender, e);
            }
        }

        public event _ChartFXEvents_RButtonDblClkEventHandler RButtonDblClk;

        internal void RaiseOnRButtonDblClk(object sender, _ChartFXEvents_RButtonDblClkEvent e)
        {
            if (this.RButtonDblClk != null)
            {
                this.RButtonDblClk(sender, e);
            }
        }

        public event _ChartFXEvents_RButtonDownEventHandler RButtonDown;

        internal void RaiseOnRButtonDown(object sender, _ChartFXEvents_RButtonDownEvent e)
        {
            if (this.RButtonDown != null)
            {
                this.RButtonDown(sender, e);
            }
        }

        public event _ChartFXEvents_RButtonUpEventHandler RButtonUp;

        internal void RaiseOnRButtonUp(object sender, _ChartFXEvents_RButtonUpEvent e)
        {
            if (this.RButtonUp != null)
            {
                this.RButtonUp(sender, e);
            }
        }

        public event _ChartFXEvents_ShowToolBarEventHandler ShowToolBar;

        internal void RaiseOnShowToolBar(object sender, _ChartFXEvents_ShowToolBarEvent e)
        {
            if (this.ShowToolBar != null)
            {
                this.ShowToolBar(sender, e);
            }
        }

        public event _ChartFXEvents_UserCommandEventHandler UserCommand;

        internal void RaiseOnUserCommand(object sender, _ChartFXEvents_UserCommandEvent e)
        {
            if (this.UserCommand != null)
            {
                this.UserCommand(sender, e);
            }
        }

        public event _ChartFXEvents_UserScrollEventHandler UserScroll;

        internal void RaiseOnUserScroll(object sender, _ChartFXEvents_UserScrollEvent e)
        {
            if (this.UserScroll != null)
            {
                this.UserScroll(sender, e);
            }
        }

        public event EventHandler Destroy;

        internal void RaiseOnDestroy(object sender, EventArgs e)
        {
            if (this.Destroy != null)
            {
                this.Destroy(sender, e);
            }
        }

        public event EventHandler ReadFile;

        internal void RaiseOnReadFile(object sender, EventArgs e)
        {
            if (this.ReadFile != null)
            {
                this.ReadFile(sender, e);
            }
        }

        public event EventHandler ReadTemplate;

        internal void RaiseOnReadTemplate(object sender, EventArgs e)
        {
            if (this.ReadTemplate != null)
            {
                this.ReadTemplate(sender, e);
            }
        }

        private static short ToShort(int value)
        {
            return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, value));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            short nRes = 0;
            if (e.Button == MouseButtons.Left)
            {
                _eventMulticaster.LButtonDown(ToShort(e.X), ToShort(e.Y), ref nRes);
            }
            else if (e.Button == MouseButtons.Right)
            {
                short nSerie;
                int nPoint;
                HitTest(e.X, e.Y, out nSerie, out nPoint);
                _eventMulticaster.RButtonDown(ToShort(e.X), ToShort(e.Y), nSerie, nPoint, ref nRes);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            short nRes = 0;
            if (e.Button == MouseButtons.Left)
            {
                _eventMulticaster.LButtonUp(ToShort(e.X), ToShort(e.Y), ref nRes);
            }
            else if (e.Button == MouseButtons.Right)
            {
                _eventMulticaster.RButtonUp(ToShort(e.X), ToShort(e.Y), ref nRes);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            short nRes = 0;
            if (e.Button == MouseButtons.Left)
            {
                short nSerie;
                int nPoint;
                HitTest(e.X, e.Y, out nSerie, out nPoint);
                _eventMulticaster.LButtonDblClk(ToShort(e.X), ToShort(e.Y), nSerie, nPoint, ref nRes);
            }
            else if (e.Button == MouseButtons.Right)
            {
                _eventMulticaster.RButtonDblClk(ToShort(e.X), ToShort(e.Y), ref nRes);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            short nRes = 0;
            _eventMulticaster.MouseMoving(ToShort(e.X), ToShort(e.Y), ref nRes);
            base.OnMouseMove(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                _eventMulticaster.Destroy();
            }
            base.Dispose(disposing);
        }
    }
}
