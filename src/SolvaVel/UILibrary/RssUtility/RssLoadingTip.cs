/*
 * A small skinned popup that shows a status message and can slide up from the bottom right of the
 * first screen. SetSkinInterface loads the background and button images and then reshapes the
 * window to the background bitmap, which the Resize handler repeats on every resize. SetText and
 * Reload both block the calling thread with Sleep, pumping messages with Application.DoEvents so
 * the window still repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32.MyPCSuite;

namespace SolvaVel.UILibrary.RssUtility
{
    public partial class RssLoadingTip : selmevio.ndWin32.GuiBaseForm
    {
        public RssLoadingTip()
        {
            InitializeComponent();
        }
        protected override void SetInterface()
        {
            base.SetInterface();
        }
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            // The background must be set before RssLoadingTip_Resize runs at the end of this
            // method, as the window region is built from it.
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_Info");

            this.btn_minimize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_d");
            this.btn_minimize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_h");
            this.btn_minimize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize");

            this.btn_maximize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_d");
            this.btn_maximize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_h");
            this.btn_maximize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize");

            this.btn_close.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_d");
            this.btn_close.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_h");
            this.btn_close.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close");
            this.RssLoadingTip_Resize(this, new EventArgs());
        }

        private void btn_minimize_Click(object sender, EventArgs e)
        {
            // The minimize button only hides the popup; it stays open and can be shown again.
            this.Visible = false;
        }

        public void SetText(string text, int miliSecond)
        {
            this.lblText.Text = text;
            this.lblText.Refresh();
            // Pumps pending messages so the new text appears even when the caller keeps the UI
            // thread busy.
            Application.DoEvents();
            // 0 leaves the popup open; any other value blocks for that many milliseconds and then
            // closes it.
            if (miliSecond != 0)
            {
                System.Threading.Thread.Sleep(miliSecond);
                Application.DoEvents();
                this.Close();
            }
        }

    

        public void Reload()
        {
            this.ShowInTaskbar = false;
            this.TopMost = true;
            // Starts with its top at the bottom of the first screen's working area, 5 pixels in
            // from the right edge.
            this.Location = new Point(Screen.AllScreens[0].WorkingArea.Width-this.Width-5, Screen.AllScreens[0].WorkingArea.Height);
            // Moves up 5 pixels every 10 ms until fully inside the working area: for height 134
            // and working height 1040 it stops at top 905 after 27 steps, about 0.3 s of blocking.
            while (this.Top > Screen.AllScreens[0].WorkingArea.Height - this.Height)
            {
                this.Top -= 5;
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        private void RssLoadingTip_Resize(object sender, EventArgs e)
        {
            // Clips the window to the shape of the background bitmap, so it is rebuilt whenever
            // the size or the background changes.
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }
    }
}
