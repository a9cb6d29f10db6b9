/*
 * A Panel subclass that turns on custom, double-buffered painting and requests a repaint whenever
 * its size or tab rectangle changes. Setting BorderColor only stores the color and does not
 * request a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class NDTabPanel : Panel
    {
        /// <summary>
        /// Repainting reads this rectangle, which is in the panel's own coordinates, so the setter
        /// invalidates the panel after each change.
        /// </summary>
        private System.Drawing.Rectangle mTabLocation;  //选项卡坐标和大小
        private Color mBorderColor;   //边框颜色
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NDTabPanel
            // 
            this.Name = "NDTabPanel";
            this.Size = new System.Drawing.Size(504, 150);
            this.ResumeLayout(false);

        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 选项卡坐标和大小
        /// </summary>
        public System.Drawing.Rectangle TabLocation
        {
            get { return this.mTabLocation; }
            set
            {
                this.mTabLocation = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Browsable(true)]
        public System.Drawing.Color BorderColor
        {
            get { return this.mBorderColor; }
            // No Invalidate here, so a new color appears only on the next repaint from some other
            // cause, such as a resize or a TabLocation change.
            set { this.mBorderColor = value; }
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public NDTabPanel()
        {
            // UserPaint with AllPaintingInWmPaint makes all drawing happen in WM_PAINT without a
            // separate background erase. Buffering that drawing keeps resizes from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Invalidates the whole surface before base raises SizeChanged, so any stretched area
            // is redrawn and not left stale.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {

        }
    }
}
