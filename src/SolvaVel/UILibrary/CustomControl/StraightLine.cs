/*
 * Draws one straight line centered in the control's bounds. The line is horizontal across the full
 * width or vertical down the full height, drawn in ForeColor with LineWidth as the pen thickness.
 * Setting LineStyle or LineWidth invalidates the control so it repaints. ResizeRedraw repaints on
 * every size change, so the line stays centered. The control is not selectable, so it never takes
 * focus.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// 直线控件
    /// </summary>
    public class StraightLine : Control
    {
        public enum StraightLineStyle
        {
            Horizontal,
            Vertical
        }
        /// <summary>
        /// 画笔
        /// </summary>
        protected Pen pen;
        /// <summary>
        /// 线条样式
        /// </summary>
        private StraightLine.StraightLineStyle lineStyle;
        /// <summary>
        /// 线条粗细
        /// </summary>
        private int lineWidth = 1;
        /// <summary>
        /// 线条样式
        /// </summary>
        public StraightLine.StraightLineStyle LineStyle
        {
            get
            {
                return this.lineStyle;
            }
            set
            {
                this.lineStyle = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// 线条粗细
        /// </summary>
        public int LineWidth
        {
            get
            {
                return this.lineWidth;
            }
            set
            {
                this.lineWidth = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// 控件构造函数
        /// </summary>
        public StraightLine()
        {
            // ResizeRedraw repaints the whole control on resize rather than only the newly exposed
            // area. SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
        }
        /// <summary>
        /// 绘制控件
        /// </summary>
        /// <param name="e">图形对象</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A new pen is built on every paint and stored in the field. The drawing helpers read
            // that field, so they depend on OnPaint setting it first.
            this.pen = new Pen(this.ForeColor, (float)this.LineWidth);
            switch (this.LineStyle)
            {
                case StraightLineStyle.Horizontal:
                    this.DrawCenteredHorizontalLine(e.Graphics);
                    return;
                case StraightLineStyle.Vertical:
                    this.DrawCentereVerticalLine(e.Graphics);
                    return;
                // A cast value outside the two defined styles draws nothing.
                default:
                    return;
            }
        }
        /// <summary>
        /// 画横线
        /// </summary>
        /// <param name="g">图形对象</param>
        protected void DrawCenteredHorizontalLine(Graphics g)
        {
            // Integer division places the line at the middle row, so a Height of 5 draws at y = 2.
            g.DrawLine(this.pen, 0, base.Height / 2, base.Width, base.Height / 2);
        }
        /// <summary>
        /// 画竖线
        /// </summary>
        /// <param name="g">图形对象</param>
        protected void DrawCentereVerticalLine(Graphics g)
        {
            g.DrawLine(this.pen, base.Width / 2, 0, base.Width / 2, base.Height);
        }

    }
}
