/*
 * Panel that draws its own background: a vertical three-stop gradient lightened from BackColor, or
 * a flat BackColor fill, then an optional one-pixel BorderColor frame. OnPaint does all the
 * drawing and Blend supplies the gradient colors.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolvaVel.UILibrary.CustomControl
{
    class BorderPanel : Panel
    {
        private Color borderColor = Color.FromArgb(173, 209, 255);
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        private bool isShowBorder = true;
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set { isShowBorder = value; }
        }
        private bool is3DStyle = true;

        public bool Is3DStyle
        {
            get { return is3DStyle; }
            set { is3DStyle = value; }
        }


        /// <summary>
        /// Left empty because both branches of OnPaint fill the whole clip rectangle, so a base
        /// background fill would only be painted over.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //渐变区域的颜色包括三个，起点使用 Blend 方法生成90% 白色的背景色，
            //中间部分生成30%白色，最后颜色生成 80% 白色。
            Color[] myColors = new Color[] { Blend(this.BackColor, Color.White, 90), Blend(this.BackColor, Color.White, 30), Blend(this.BackColor, Color.White, 80) };
            if (is3DStyle)
            {
                //40% 处为转折点，前半段按 90% 向 30% 渐变，后半段按 30% 向 80% 渐变，这样中间就不容易渐变死板。
                float[] myN = new float[] { 0.0F, 0.4F, 1.0F };
                //体颜色渐变显示
                ColorBlend myC = new ColorBlend();
                myC.Colors = myColors;
                myC.Positions = myN;
                // The brush spans ClientRectangle while only the clip area is filled, so a partial
                // repaint gets the same gradient band as a full one; InterpolationColors replaces
                // the two BackColor end colors.
                using (LinearGradientBrush myB = new LinearGradientBrush(this.ClientRectangle, this.BackColor, this.BackColor, LinearGradientMode.Vertical))
                {
                    myB.InterpolationColors = myC;
                    e.Graphics.FillRectangle(myB, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
                }
            }
            else
            {
                //单一颜色显示
                using (SolidBrush b =new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(b, e.ClipRectangle);
                }
            }
            //背景框
            if (isShowBorder)
            {
                Pen p = new Pen(borderColor);
                // DrawRectangle covers width+1 by height+1 pixels, so a 100x50 client area gives a
                // frame from x=1 to 99 and y=0 to 49, inside the control.
                e.Graphics.DrawRectangle(p, this.ClientRectangle.X + 1, this.ClientRectangle.Y, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 1);
                p.Dispose();
            }
        }
        /// <summary>
        /// 把原色 Red Green Blue 红绿蓝 加白色美化的公式
        /// </summary>
        /// <param name="SColor">原颜色（Source）</param>
        /// <param name="DColor">目标颜色 (Destination）</param>
        /// <param name="Percentage">混合像素百分比</param>
        /// <returns>返回混合后的像素</returns>
        private Color Blend(Color SColor, Color DColor, int Percentage)
        {
            // Each channel moves Percentage percent from SColor toward DColor with integer
            // division; 0 keeps SColor's RGB, 100 gives DColor's, and alpha is dropped. Example:
            // (0,100,200) at 90 toward white gives 229, 239, 249.
            int R = SColor.R + (DColor.R - SColor.R) * Percentage / 100;
            int G = SColor.G + (DColor.G - SColor.G) * Percentage / 100;
            int B = SColor.B + (DColor.B - SColor.B) * Percentage / 100;
            return Color.FromArgb(R, G, B);
        }
    }
}
