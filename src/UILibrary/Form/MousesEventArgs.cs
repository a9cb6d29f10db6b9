/*
 * Carries a mouse swipe direction together with the horizontal and vertical drag distances
 * measured from mouse-down to mouse-up.
 */
using System;
using System.Windows.Forms;

namespace UILibrary.Form
{
	public class MousesEventArgs : EventArgs
	{
		private MouseDirect m;
        private int xLine;
        private int yLine;

        public MousesEventArgs(MouseDirect keyData, int xLine,int yLine)
		{
			this.m = keyData;
            this.XLine = xLine;
            this.YLine = yLine;
		}

		/// <summary>
		/// 键值
		/// </summary>
		public MouseDirect mouseCode
		{
			get
			{
				return m;
			}
		}

        /// <summary>
        /// Positive when the pointer moved right; YLine is positive when it moved down.
        /// </summary>
        public int XLine
        {
            get { return xLine; }
            set { xLine = value; }
        }

        public int YLine
        {
            get { return yLine; }
            set { yLine = value; }
        }
	}
}
