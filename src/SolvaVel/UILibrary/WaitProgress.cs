/*
 * A splash-style wait form drawn on a PNGControlForm. It sets up double-buffered custom painting,
 * centers itself on screen, stays on top, and then calls TestAnimations. Title and information
 * text can only be set from outside. It holds a two-slot image array and a 14-point Arial font,
 * and its frame-change handler invalidates the form so each new frame gets painted.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;


using selmevio.ndWin32;

namespace SolvaVel.UILibrary
{
	/// <summary>
	/// WaitProgress class
	/// </summary>
	partial class WaitProgress:PNGControlForm
	{
        private string title;
        private string information;
        private AutoResetEvent ev = null; 

        public WaitProgress()
		{
			InitializeComponent();
            // UserPaint together with AllPaintingInWmPaint and DoubleBuffer makes the form draw
            // itself during WM_PAINT into an off-screen buffer, which avoids flicker on frequent
            // repaints.
            base.SetStyle(ControlStyles.UserPaint, true); 
            base.SetStyle(ControlStyles.AllPaintingInWmPaint,true); 
            base.SetStyle(ControlStyles.DoubleBuffer,true);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;

            // Called last, after the paint styles, position and TopMost are already set.
            TestAnimations();
        }

        /// <summary>
        /// Holds exactly two images. Each slot starts null until assigned.
        /// </summary>
        private System.Drawing.Image[] Gifs = new Image[2];

        private Font TheFont = new Font("Arial", 14);

        public string Title
        {
            set
            {
                title = value;
            }
        }

        public string Information
        {
            set
            {
                information = value;
            }
        }



        /// <summary>
        /// Fits the EventHandler signature, so it can serve as a per-frame callback.
        /// </summary>
        private void OnFrameChanged(object o, EventArgs e)
        {
            // Force a call to the Paint event handler.
            this.Invalidate();
        }

        private void WaitThreadFunc(object test,bool b)
        {   
           
        }



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
