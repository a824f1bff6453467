/*
 * Draws the wizard header band entirely in OnPaint. Setting Title, Description or Image stores the
 * value and invalidates the control, and the paint pass places the image first so the text
 * rectangles can leave room for it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mjj.Wizard
{
    /// <summary>
    /// The header band of a wizard page: a white band with a bold title, a description below it
    /// and an image at the right, over an etched bottom line.
    /// </summary>
    [ToolboxItem(true)]
    public class Header : UserControl
    {
        private string _title = "Title";
        private string _description = "Description";
        private Image _image;

        public Header()
        {
            // User painting with double buffering and ResizeRedraw repaints the whole band on
            // every resize without flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Size = new Size(507, 65);
        }

        [Category("Appearance"), Localizable(true)]
        public string Title
        {
            get { return _title; }
            set { _title = value; Invalidate(); }
        }

        [Category("Appearance"), Localizable(true)]
        public string Description
        {
            get { return _description; }
            set { _description = value; Invalidate(); }
        }

        [Category("Appearance"), Localizable(true)]
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            g.FillRectangle(Brushes.White, 0, 0, w, h - 2);

            int imageSpace = 0;
            if (_image != null)
            {
                // The image side is at most 48 and shrinks to leave 6 px above and below: at
                // height 65 it is 48, drawn at top 7 and 8 px from the right edge.
                int side = Math.Min(48, h - 12);
                g.DrawImage(_image, new Rectangle(w - side - 8, (h - 2 - side) / 2, side, side));
                // The image width plus 8 px on each side, taken off both text widths so the text
                // wraps before reaching the image.
                imageSpace = side + 16;
            }

            using (Font bold = new Font(this.Font, FontStyle.Bold))
            {
                // Math.Max keeps the widths and height at zero rather than negative when the band
                // is too small.
                RectangleF titleRect = new RectangleF(12, 8, Math.Max(0, w - 24 - imageSpace), bold.Height + 2);
                g.DrawString(_title ?? string.Empty, bold, Brushes.Black, titleRect);
                RectangleF descRect = new RectangleF(24, 10 + bold.Height + 4, Math.Max(0, w - 36 - imageSpace), Math.Max(0, h - bold.Height - 20));
                using (Brush text = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(_description ?? string.Empty, this.Font, text, descRect);
                }
            }

            // The fill stopped 2 px short, so these dark and light lines form the etched bottom
            // edge.
            g.DrawLine(SystemPens.ControlDark, 0, h - 2, w, h - 2);
            g.DrawLine(SystemPens.ControlLightLight, 0, h - 1, w, h - 1);
        }
    }
}
