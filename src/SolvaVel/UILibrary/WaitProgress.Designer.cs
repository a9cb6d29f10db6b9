using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary
{
    partial class WaitProgress
    {
        private void InitializeComponent()
        {
            this.ClientSize = new Size(300, 90);
            this.Name = "WaitProgress";
            this.ShowInTaskbar = false;
        }

        /// <summary>Loads the two wait pictures and animates those that have frames.</summary>
        private void TestAnimations()
        {
            this.Gifs[0] = MyResourceDLL.GetImage("wait");
            this.Gifs[1] = MyResourceDLL.GetImage("wait1");
            foreach (Image gif in this.Gifs)
                if (ImageAnimator.CanAnimate(gif))
                    ImageAnimator.Animate(gif, this.OnFrameChanged);
        }

        /// <summary>Draws the current frames, the title and the information.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ImageAnimator.UpdateFrames();
            e.Graphics.DrawImage(this.Gifs[0], new Rectangle(10, 10, 40, 40));
            TextRenderer.DrawText(e.Graphics, this.title, this.TheFont, new Point(60, 10), this.ForeColor);
            TextRenderer.DrawText(e.Graphics, this.information, this.Font, new Point(60, 50), this.ForeColor);
        }
    }
}
