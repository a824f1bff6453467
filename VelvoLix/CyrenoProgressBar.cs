/*
 * A progress bar that paints its own frame and fill and then draws a centered caption over them.
 * Each appearance setter invalidates the control so the change shows on the next paint. OnPaint
 * draws a visual-style bar when the renderer is supported, and otherwise a sunken 3D border with a
 * highlight-colored fill. It then calls DrawText, which WndProc also calls after each WM_PAINT the
 * base handles. TextMode picks the caption, and TextVisible decides whether any caption is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace VelvoLix
{
    [DefaultProperty("Value"), DefaultBindingProperty("Value"), ToolboxBitmap(typeof(ProgressBar))]
    public class CyrenoProgressBar : ProgressBar
    {
        #region Constants

        /// <summary>
        /// Win32 WM_PAINT message id, matched in WndProc.
        /// </summary>
        private const Int32 WmPaint = 0x000F;

        #endregion

        #region Fields

        /// <summary>
        /// Invariant culture keeps the digits the same on every user locale.
        /// </summary>
        private static CultureInfo _ci = CultureInfo.InvariantCulture;
        private ProgressTextMode _textMode;
        private bool _textVisible;
        private Font _textFont;
        private Color _textForeColor = Color.Black;
        private Brush _textBrush;

        #endregion

        [Category("Appearance")]
        public ProgressTextMode TextMode
        {
            get
            {
                return _textMode;
            }
            set
            {
                _textMode = value;

                this.Invalidate();
            }
        }

        [Category("Appearance")]
        public bool TextVisible
        {
            get
            {
                return _textVisible;
            }
            set
            {
                _textVisible = value;

                this.Invalidate();
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

                // Text only reaches the screen in TEXT mode, so the other modes skip the repaint.
                if (_textMode == ProgressTextMode.TEXT)
                {
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public Font TextFont
        {
            get
            {
                // The font is created on first read and cached. It is a clone of the parent's font
                // when there is a parent, otherwise Tahoma 8.25 bold. Later changes to the
                // parent's font are not picked up.
                if (this._textFont == null)
                {
                    if (this.Parent != null && this.Parent.Font != null)
                    {
                        this._textFont = (Font)this.Parent.Font.Clone();
                    }
                    else
                    {
                        this._textFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
                    }
                }

                return this._textFont;
            }
            set
            {
                this._textFont = value;

                this.Invalidate();
            }
        }

        [Category("Appearance")]
        public Color TextForeColor
        {
            get
            {
                return _textForeColor;
            }
            set
            {
                _textForeColor = value;

                // The brush is replaced through the TextBrush setter, which also invalidates.
                this.TextBrush = new SolidBrush(value);
            }
        }

        #region Protected Properties

        protected Brush TextBrush
        {
            get
            {
                // Built lazily from TextForeColor, which defaults to black.
                if (_textBrush == null)
                {
                    _textBrush = new SolidBrush(this.TextForeColor);
                }

                return _textBrush;
            }
            set
            {
                _textBrush = value;

                this.Invalidate();
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rectangle = ClientRectangle;
            Graphics graphics = e.Graphics;

            // borda (ProgressBarRenderer is unsupported on Mono: a plain frame and fill instead)
            if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalBar(graphics, rectangle);
            else ControlPaint.DrawBorder3D(graphics, rectangle, Border3DStyle.SunkenOuter);

            // Leaves a 3 pixel margin inside the frame, and the fill width is scaled from this
            // inner width.
            rectangle.Inflate(-3, -3);

            // The fill width is Value over Maximum times the inner width, so Value 50, Maximum 200
            // and an inner width of 100 give 25 pixels.
            if (Value > 0)
            {
                // progresso
                Rectangle clip = new Rectangle(rectangle.X, rectangle.Y, (int)Math.Round(((float)Value / Maximum) * rectangle.Width), rectangle.Height);
                if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalChunks(graphics, clip);
                else graphics.FillRectangle(SystemBrushes.Highlight, clip);
            }

            // texto
            DrawText(e.Graphics);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // Once the base has painted, the caption is drawn again straight onto the window so it
            // sits on top of the native painting. The Graphics is disposed right after.
            if (m.Msg == WmPaint)
            {
                using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                {
                    this.DrawText(graphics);
                }
            }
        }

        private void DrawText(Graphics graphics)
        {
            if (_textVisible)
            {
                string text = String.Empty;

                switch (_textMode)
                {
                    case ProgressTextMode.VALUE:
                        // VALUE shows the raw Value with no scaling.
                        int value = this.Value;
                        text = value.ToString(_ci);
                        break;
                    // The number is Value scaled to the range from Minimum to Maximum. With Minimum 0,
                    // Maximum 200 and Value 50 it shows "25 %".
                    case ProgressTextMode.PERCENT:
                        int range = this.Maximum - this.Minimum;
                        // Widening to long before multiplying by 100 keeps large ranges from
                        // overflowing int. A zero or negative range shows 0.
                        int percent = range > 0 ? (int)((long)(this.Value - this.Minimum) * 100 / range) : 0;
                        text = percent.ToString(_ci) + " %";
                        break;
                    case ProgressTextMode.TEXT:
                        text = this.Text;
                        break;
                }

                // An empty caption, such as TEXT mode with no Text set, draws nothing.
                if (!String.IsNullOrEmpty(text))
                {
                    SizeF size = graphics.MeasureString(text, TextFont);
                    // Centered from the measured size, so a 200 pixel wide control and a 40 pixel
                    // wide string give x = 80.
                    graphics.DrawString(text, this.TextFont, this.TextBrush, new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                }
            }
        }

    }

    /// <summary>
    /// Caption modes chosen in DrawText: the raw value, a percentage of the range, or the control's
    /// Text.
    /// </summary>
    public enum ProgressTextMode
    {
        VALUE = 0,
        PERCENT = 1,
        TEXT = 2
    }
}
