/*
 * Draws its own background. Each paint fills with BackColor, stretches Image into the left
 * 164-pixel column, draws a divider line, then draws the title into a fixed box. Each property
 * setter invalidates the control, so a change shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mjj.Wizard
{
    /// <summary>
    /// The background of a welcome / information page: white, with the image down the left side and,
    /// when PageTitleVisible, the page title in large bold type to the right of it. The page's own
    /// controls are placed over it.
    /// </summary>
    [ToolboxItem(true)]
    public class MjjInfoPage : UserControl
    {
        /// <summary>Width of the image column at the left.</summary>
        private const int ImageWidth = 164;

        private string _pageTitle = "Welcome to the title message";
        private bool _pageTitleVisible = true;
        private Image _image;

        public MjjInfoPage()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing, background included, to
            // OnPaint. ResizeRedraw repaints the whole control on resize, so the image and the
            // title width follow the new size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.Size = new Size(507, 294);
        }

        [Category("Appearance"), Localizable(true)]
        public string PageTitle
        {
            get { return _pageTitle; }
            set { _pageTitle = value; Invalidate(); }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool PageTitleVisible
        {
            get { return _pageTitleVisible; }
            set { _pageTitleVisible = value; Invalidate(); }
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
            int h = this.ClientSize.Height;
            using (Brush back = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(back, this.ClientRectangle);
            }
            if (_image != null)
            {
                // The image is stretched to 164 by the full client height; its aspect ratio is not
                // kept.
                g.DrawImage(_image, new Rectangle(0, 0, ImageWidth, h));
            }
            g.DrawLine(SystemPens.ControlLight, ImageWidth, 0, ImageWidth, h);

            if (_pageTitleVisible && !string.IsNullOrEmpty(_pageTitle))
            {
                // The title font uses the control's font family at 12 pt bold and is disposed
                // after each paint.
                using (Font titleFont = new Font(this.Font.FontFamily, 12F, FontStyle.Bold))
                using (Brush text = new SolidBrush(this.ForeColor))
                {
                    // With the default width 507, the box starts at x=188 and is 307 wide, ending
                    // 12 px from the right edge. Math.Max keeps the width at zero on narrow
                    // controls. Text that does not fit in the 48-pixel height is cut off.
                    RectangleF rect = new RectangleF(ImageWidth + 24, 20, Math.Max(0, this.ClientSize.Width - ImageWidth - 36), 48);
                    g.DrawString(_pageTitle, titleFont, text, rect);
                }
            }
        }
    }
}
