/*
 * Draws a thin progress bar by hand. The Value, Minimum and Maximum setters store the number and
 * repaint the control. OnPaint strokes a rounded border, then fills a rounded bar whose width is
 * Value/Maximum of the control width. The fill uses a vertical gradient built by Blend, and
 * RoundRect builds the outline shapes for both the border and the bar.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    internal class CustomThinProcessBar : UserControl
    {
        #region "Properties"
        private Color borderColor = Color.Black;
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }
        private Color barColor = Color.DarkBlue;
        public Color BarColor
        {
            get { return this.barColor; }
            set { this.barColor = value; }
        }
        /// <summary>
        /// Stored as given, with no range check; OnPaint scales it against Maximum only.
        /// </summary>
        private int value = 0;

        public int Value
        {
            get { return this.value; }
            // Invalidate queues a repaint, so a new value shows on the next paint pass.
            set { this.value = value; this.Invalidate(); }
        }

        private int minimum = 0;
        public int Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.Invalidate(); }
        }

        private int maxiMum = 0;
        public int Maximum
        {
            get { return this.maxiMum; }
            set { this.maxiMum = value; this.Invalidate(); }
        }

        /// <summary>
        /// There is no setter and it starts true, so the border is drawn at alpha 128 of
        /// BorderColor.
        /// </summary>
        private bool isOpaque = true;
        public bool IsOpaque
        {
            get { return this.isOpaque; }
        }
        #endregion

        #region "Methods"
        public CustomThinProcessBar()
        {
            // User painting with double buffering, and no separate background erase, keeps the bar
            // from flickering when Value changes often.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The path is inset by 2 pixels so the border stroke at the right and bottom edges
            // stays inside the client area.
            GraphicsPath gpB = RoundRect(0, 0, this.Width - 2, this.Height - 2, 6);

            Pen BorderPen;

            if (isOpaque)
            {
                BorderPen = new Pen(Color.FromArgb(128, this.borderColor.R, borderColor.G, borderColor.B));
            }
            else
            {
                BorderPen = new Pen(borderColor);
            }
            e.Graphics.DrawPath(BorderPen, gpB);
            // For example, Value 30, Maximum 120 and Width 200 give 0.25 × 200 = 50 px. A zero
            // Maximum gives infinity or NaN, and the maxiMum > 0 test below skips drawing the fill
            // in that case.
            float w = ((float)this.value / (float)this.maxiMum) * this.Width;
            if ((this.maxiMum > 0) && (w > 0))
            {
                GraphicsPath gp = RoundRect(1, 1, Convert.ToInt32(w), this.Height - 3, 4);
                // The top of the gradient is BarColor moved 80% toward white, 40% of the way down
                // it is 50%, and the bottom is BarColor itself.
                Color[] colors = new Color[] { Blend(this.BarColor, Color.White, 80), Blend(this.BarColor, Color.White, 50), this.BarColor };
                float[] Positions = new float[] { 0f, 0.4f, 1f };
                ColorBlend cb = new ColorBlend();
                cb.Colors = colors;
                cb.Positions = Positions;
                // The two BarColor arguments are replaced by InterpolationColors on the next line.
                LinearGradientBrush br = new LinearGradientBrush(new Rectangle(1, 1, Convert.ToInt32(w), this.Height - 3), this.BarColor, this.BarColor, LinearGradientMode.Vertical);
                br.InterpolationColors = cb;
                e.Graphics.FillPath(br, gp);
                br.Dispose();
            }
        }
        private static Color Blend(Color SColor, Color DColor, int Percentage)
        {
            // Each channel moves Percentage percent of the way toward DColor, with integer
            // truncation. For example, R 0 toward 255 at 80 gives 0 + 20400/100 = 204. Alpha is
            // not carried over, so the result is opaque.
            int R = SColor.R + (((DColor.R - SColor.R) * Percentage) / 100);
            int G = SColor.G + (((DColor.G - SColor.G) * Percentage) / 100);
            int B = SColor.B + (((DColor.B - SColor.B) * Percentage) / 100);
            return Color.FromArgb(R, G, B);
        }
        /// <summary>
        /// Width and height are used as the right and bottom edge coordinates, not as sizes. So for
        /// the fill, x 1 and width w give a right edge at w.
        /// </summary>
        private GraphicsPath RoundRect(int x, int y, int width, int height, int arcWidth)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, arcWidth, arcWidth, 180, 90);
            gp.AddArc(width - arcWidth, y, arcWidth, arcWidth, 270, 90);
            gp.AddArc(width - arcWidth, height - arcWidth, arcWidth, arcWidth, 0, 90);
            gp.AddArc(x, height - arcWidth, arcWidth, arcWidth, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
        #endregion
    }
}
