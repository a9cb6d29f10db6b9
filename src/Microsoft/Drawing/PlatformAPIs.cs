/*
 * Declares native AlphaBlend and BitBlt. DrawAlpha uses AlphaBlend to draw a whole bitmap onto
 * another Graphics at one constant opacity, taking device contexts from both the target and a
 * Graphics opened over the bitmap.
 */
using System;

namespace Microsoft.Drawing
{
    public class PlatformAPIs
    {
       
        [System.Runtime.InteropServices.DllImport("coredll.dll")]
        public static extern int AlphaBlend( IntPtr hdcDest, 
            int xDest, 
            int yDest, 
            int cxDest, 
            int cyDest, 
            IntPtr hdcSrc, 
            int xSrc, 
            int ySrc, 
            int cxSrc, 
            int cySrc, 
            BlendFunction blendFunction);

        [System.Runtime.InteropServices.DllImport("coredll.dll")]
        public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);

        public static void DrawAlpha(System.Drawing.Graphics gx, System.Drawing.Bitmap image, byte transp, int x, int y)
        {

            using (System.Drawing.Graphics gxAlpha = System.Drawing.Graphics.FromImage(image))
            {
                IntPtr hdcDest = gx.GetHdc();

                // draw to image
                IntPtr hdcImage = gxAlpha.GetHdc();
                BlendFunction blend = new BlendFunction();
                blend.BlendOp = 0;
                blend.BlendFlags = 0;
                // Constant alpha for every source pixel: 255 draws the bitmap opaque, 0 leaves the
                // destination unchanged, and 128 mixes about half of each.
                blend.SourceConstantAlpha = transp;//value from 255-0
                // Zero means the bitmap's own per-pixel alpha is ignored and only the constant
                // above applies.
                blend.AlphaFormat = 0;
                Microsoft.Drawing.PlatformAPIs.AlphaBlend(hdcDest, x, y, image.Width, image.Height,//parameter for x,y and width,height for destination
                                                          hdcImage, 0, 0, image.Width, image.Height, blend);//parameter for x,y,width,height for source
                // Both contexts must be released before either Graphics is drawn on again or
                // disposed at the end of the using block.
                gx.ReleaseHdc(hdcDest);
                // release
                gxAlpha.ReleaseHdc(hdcImage);


            }
        }
    }
}

namespace Microsoft.Drawing
{
    /// <summary>
    /// Raster operation of BitBlt.
    /// </summary>
    public enum TernaryRasterOperations : uint
    {
        SRCCOPY = 0x00CC0020
    }
}
