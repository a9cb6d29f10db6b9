/*
 * A panel that paints its own title-bar style background: either a vertical three-stop gradient
 * derived from BackColor or a flat BackColor fill, then optionally a one-pixel border in
 * BorderColor. Background erasing is suppressed and all drawing happens in OnPaint on a double
 * buffer. The custom properties only store values, so a change shows on the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class TitlePanel : Panel
    {
        private System.ComponentModel.IContainer components;

        private Color borderColor = Color.FromArgb(173, 209, 255);
        private bool isShowBorder = true;
        private bool is3DStyle = true;

        public TitlePanel()
        {
            InitializeComponent();
            //设置样式为，只通过WM_PAINT消息绘制控件，这样默认的时候不绘制背景，而通过OnPaint方法进行绘制。
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.BorderStyle = BorderStyle.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Custom Properties
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set { isShowBorder = value; }
        }

        public bool Is3DStyle
        {
            get { return is3DStyle; }
            set { is3DStyle = value; }
        }
        #endregion

        /// <summary>
        /// Left empty so the base class paints no background. OnPaint fills the clip area itself,
        /// and together with AllPaintingInWmPaint this avoids a separate erase pass.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The stops lighten BackColor toward white by 90%, 30% and 80%, giving a pale top, a
            // darker band at 40% of the height and a pale bottom. For a red channel of 100, the
            // 90% stop gives 100 + 155 * 90 / 100 = 239.
            Color[] colors = new Color[]{
            Blend(this.BackColor, Color.White, 90),
            Blend(this.BackColor, Color.White, 30),
            Blend(this.BackColor, Color.White, 80),
            };

            if (is3DStyle)
            {
                float[] position = new float[] { 0, 0.4f, 1 };
                ColorBlend blend = new ColorBlend();
                blend.Colors = colors;
                blend.Positions = position;
                // The brush spans the whole client area while only the clip rectangle is filled,
                // so a partial repaint keeps the same gradient position instead of restarting the
                // gradient at the clip's top. The two BackColor arguments are replaced by
                // InterpolationColors.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.BackColor, this.BackColor, LinearGradientMode.Vertical))
                {
                    brush.InterpolationColors = blend;
                    e.Graphics.FillRectangle(brush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
                }
            }

            //绘制边框
            if (isShowBorder)
            {
                Pen pen = new Pen(borderColor); 
                // The edges run from column 1 to Width - 1 and from row 0 to Height - 1, so the
                // right and bottom lines fall on the last pixel inside the client area.
                e.Graphics.DrawRectangle(pen, ClientRectangle.X + 1, ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 1);
                pen.Dispose();
            }
        }

        /// <summary>
        /// Moves each channel of SColor toward DColor by Percentage percent, using integer
        /// division. Alpha is dropped, so the result is always opaque. Percentage 0 returns
        /// SColor's RGB and 100 returns DColor's.
        /// </summary>
        private Color Blend(Color SColor, Color DColor, int Percentage)
        {
            int r = SColor.R + (DColor.R - SColor.R) * Percentage / 100;
            int g = SColor.G + (DColor.G - SColor.G) * Percentage / 100;
            int b = SColor.B + (DColor.B - SColor.B) * Percentage / 100;
            return Color.FromArgb(r, g, b);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // TitlePanel
            //
            this.Name = "TitlePanel";
            this.Size = new System.Drawing.Size(744, 28);
            this.ResumeLayout(false);

        }
    }
}
