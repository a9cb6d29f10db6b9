/*
 * Fills a rectangle with a two-colour gradient through the native GradientFill, using one vertex
 * at the top-left corner and one at the bottom-right.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;


namespace UILibrary.Form
{
	// GradientFill implements gradient fill.
	public sealed class GradientFill
	{
		// Fill options.
		public enum FillDirection
		{
			/// <summary>
			/// These numbers are passed unchanged as the native fill mode.
			/// </summary>
			LeftToRight = 0,
			TopToBottom = 1
		};

		// Fills a rectangle with gradient color.
		public static bool Fill(Graphics gr, System.Drawing.Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
		{
			// Convert colors.
			Win32Helper.TRIVERTEX[] tva = new Win32Helper.TRIVERTEX[2];
			tva[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
			tva[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);
            
			// Fill.
			Win32Helper.GRADIENT_RECT[] gra = new Win32Helper.GRADIENT_RECT[]{new Win32Helper.GRADIENT_RECT(0, 1)};
			IntPtr hdc = gr.GetHdc();
			bool rc2 = Win32Helper.GradientFill(hdc, tva, (uint)tva.Length, gra, (uint)gra.Length, (uint)fillDir);
			Debug.Assert(rc2, string.Format("GradientFill failed:{0}", Marshal.GetLastWin32Error()));
			// The device context must be released before the Graphics is used again.
			gr.ReleaseHdc(hdc);
			return rc2;
		}
	}
}
