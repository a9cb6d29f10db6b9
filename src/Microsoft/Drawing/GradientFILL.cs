/*
 * Creates the imaging factory COM object on first request and caches it in a static field. Fills a
 * rectangle with a two-colour gradient by placing one vertex at each corner and passing them to
 * the native GradientFill through the Graphics' device context.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

using Microsoft.Drawing;

namespace Microsoft.Drawing
{
    public static class ImagingFactory
    {
        private static IImagingFactory factory;
        public static IImagingFactory GetImaging()
        {
            if (factory==null)
            {
                factory = (IImagingFactory) Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("327ABDA8-072B-11D3-9D7B-0000F81EF32E")));
            }
            return factory;
         }
    }


	// GradientFill implements gradient fill.
	public sealed class GradientFill
	{
		// Fills a rectangle with gradient color.
		public static bool Fill(Graphics gr, System.Drawing.Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
		{
			// Convert colors.
			TRIVERTEX[] tva = new TRIVERTEX[2];
			tva[0] = new TRIVERTEX(rc.X, rc.Y, startColor);
			tva[1] = new TRIVERTEX(rc.Right, rc.Bottom, endColor);
            
			// Fill.
			GRADIENT_RECT[] gra = new GRADIENT_RECT[]{new GRADIENT_RECT(0, 1)};
			IntPtr hdc = gr.GetHdc();
			// The single rectangle mesh joins vertex 0 to vertex 1, and fillDir is passed through
			// as the native mode number.
			bool rc2 = Win32Helper.GradientFill(hdc, tva, (uint)tva.Length, gra, (uint)gra.Length, (uint)fillDir);
			Debug.Assert(rc2, string.Format("GradientFill failed: {0}", Marshal.GetLastWin32Error()));
			gr.ReleaseHdc(hdc);
			return rc2;
		}
	}
}
