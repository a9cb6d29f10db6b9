/*
 * A Button that keeps a 16-pixel strip on its right for a drop-down arrow once SplitMenuStrip is
 * set. A left press in that strip opens the menu under the button, and Click is raised only for
 * clicks outside the strip. Painting picks a state image, falls back to DefaultImage and then to
 * the normal button look, and draws the arrow last.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// A button with a drop-down part on its right: a click there opens SplitMenuStrip, a click
    /// elsewhere is the button's Click. Its look comes from one image per state.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 16;
        private bool hot, pressed;

        public Color ArrowColor { get; set; } = Color.Black;
        public Image DefaultImage { get; set; }
        public Image NormalImage { get; set; }
        public Image HotImage { get; set; }
        public Image PressedImage { get; set; }
        public Image DisabledImage { get; set; }
        public ContextMenuStrip SplitMenuStrip { get; set; }
        /// <summary>Whether the state image is stretched over the whole button.</summary>
        public bool StretchImage { get; set; }

        private bool OnSplit(Point p)
        {
            // With no menu set, no point counts as the split, so the whole button behaves
            // normally. For example, with a width of 100, x from 84 upward is the split.
            return SplitMenuStrip != null && p.X >= Width - SplitWidth;
        }

        protected override void OnMouseEnter(System.EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { hot = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && OnSplit(e.Location))
            {
                // The menu opens at the button's lower-left corner. Returning before base skips
                // the pressed look and the base mouse-down handling.
                SplitMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            // Click carries no location, so the cursor's current position decides whether the
            // click landed in the split.
            if (!OnSplit(PointToClient(MousePosition)))
                base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Disabled wins over pressed, and pressed over hot. A null state image then falls back
            // to DefaultImage.
            Image image = !Enabled ? DisabledImage : pressed ? PressedImage : hot ? HotImage : NormalImage;
            image = image ?? DefaultImage;
            if (image == null)
                base.OnPaint(pevent);
            else
            {
                // Clearing first lets BackColor show through transparent parts of the image.
                pevent.Graphics.Clear(BackColor);
                if (StretchImage)
                    pevent.Graphics.DrawImage(image, ClientRectangle);
                else
                    pevent.Graphics.DrawImage(image, 0, 0);
                // The text is centred in the area left of the strip, and greyed when the button is
                // disabled.
                TextRenderer.DrawText(pevent.Graphics, Text, Font, new Rectangle(0, 0, Width - SplitWidth, Height),
                    Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (SplitMenuStrip == null)
                return;
            // The arrow is centred in the strip. For example, at 100 by 24, x=92 and y=12, so the
            // triangle is (88,10), (96,10), (92,14).
            int x = Width - SplitWidth / 2, y = Height / 2;
            using (var brush = new SolidBrush(ArrowColor))
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }
}
