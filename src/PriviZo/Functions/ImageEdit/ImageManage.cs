/*
 * Resizes and crops System.Drawing images into new 24-bit RGB bitmaps using high-quality bicubic
 * interpolation. getFitPercent picks a scaling percentage that keeps each side at or under 4000
 * pixels, and ScaleByPercent can then apply it. ScaleByPercent, ScaleByFixSize and CutImage each
 * follow the same steps: allocate a bitmap, copy the source DPI through CopyResolution, draw the
 * source region into it, and dispose the Graphics. The returned image is a new object that the
 * caller must dispose.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace PriviZo.Functions.ImageEdit
{
    public class ImageManage
    {
        public static bool picIsSave = false;
        public ImageManage()
        {
        }
        /// <summary>
        /// 计算不超过最大尺寸的缩放比例
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        public static int getFitPercent(Image imgPhoto, int percent)
        {
            // The integer percent becomes a fraction, so 150 means 1.5 times the source size.
            float fPercent = percent / 100f;
            int sW = imgPhoto.Width;
            int sH = imgPhoto.Height;
            //新尺寸
            int width = (int)(sW * fPercent);
            int height = (int)(sH * fPercent);
            // Caps each side at 4000 pixels. For a 5000x3000 source at 100, the width becomes
            // 5000, so the fraction drops to 4000/5000 = 0.8 and the method returns 80.
            int ciler = 4000;
            if (width > ciler)
                fPercent = (float)ciler / (float)sW;
            // The height cap only applies when it is tighter than any width cap already set. For a
            // 3000x6000 source at 100, the fraction becomes 4000/6000, about 0.667, which rounds
            // to 67. The test uses the height from the requested percent, not from the
            // width-adjusted one.
            if (height > ciler && (float)ciler / (float)sH < fPercent)
                fPercent = (float)ciler / (float)sH;

            // Convert.ToInt32 rounds to the nearest integer instead of truncating.
            return Convert.ToInt32(fPercent * 100);
        }

        /// <summary>
        /// 按比例缩小压缩图片
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Percent"></param>
        /// <returns></returns>
        public static Image ScaleByPercent(Image imgPhoto ,int Percent)
        {
            float fPercent = Percent/100f;
            int sW = imgPhoto.Width;
            int sH = imgPhoto.Height;
            //图片在容器中的坐标
            int sX = 0;
            int sY = 0;
            int dX = 0;
            int dY = 0;
            //新尺寸
            int width = (int)(sW * fPercent);
            // Both sides are truncated toward zero. An 800x600 source at 25 gives 200x150.
            int height = (int)(sH * fPercent);
            //新建一个缩减后的图片
            Bitmap bmPhoto = null;
            try
            {
                //处理新图片尺寸为0
                if (width == 0) width = 1;
                if (height == 0) height = 1;                
                bmPhoto = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
            catch
            {
            }
            CopyResolution(bmPhoto, imgPhoto);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The whole source rectangle is drawn into the scaled destination, so the aspect ratio
            // follows the percent on both axes.
            grPhoto.DrawImage(imgPhoto, new Rectangle(dX, dY, width, height), new Rectangle(sX, sY, sW, sH), GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// Copying the DPI keeps the same physical print size metadata as the source; a source
        /// that records none (0 dpi) keeps the new bitmap's own.
        /// </summary>
        private static void CopyResolution(Bitmap bmPhoto, Image imgPhoto)
        {
            // Both axes must be positive. Otherwise the new bitmap keeps its default resolution.
            if (imgPhoto.HorizontalResolution > 0 && imgPhoto.VerticalResolution > 0)
                bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
        }

        /// <summary>
        /// 按固定尺寸压缩图片
        /// </summary>
        /// <param name="imgPhoto">源图片</param>
        /// <param name="size">所固定尺寸</param>
        /// <returns></returns>
        public static Image ScaleByFixSize(Image imgPhoto, Size size)
        {
            int sW = imgPhoto.Width;
            int sH = imgPhoto.Height;
            //图片在容器中的坐标
            int sX = 0;
            int sY = 0;
            int dX = 0;
            int dY = 0;
            //建一个缩减后的图片
            Bitmap bmPhoto = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            CopyResolution(bmPhoto, imgPhoto);
            //建图片图案
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto, new Rectangle(dX, dY, size.Width, size.Height), new Rectangle(sX, sY, sW, sH), GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// 剪切图片
        /// </summary>
        /// <param name="width">剪下的新图片宽度</param>
        /// <param name="height">剪下的新图片高度</param>
        /// <returns></returns>
        public static Image CutImage(int intX, int intY, int width, int height, Image imgPhoto)
        {
            int sW = imgPhoto.Width;
            int sH = imgPhoto.Height;
            //确定裁剪的大小
            //如果裁剪区域超过原图片范围，截取到原图片边界为止
            if (intX + width < sW)
            {
                sW = width;
            }
            else
            {
                sW = sW - intX;
            }

            if (intY + height < sH)
            {
                sH = height;
            }
            else
            {
                sH = sH - intY;
            }
            //如果按RECT坐标裁剪有问题
            if (intX < 0)
            {
                // A negative origin shrinks the crop by the overhang and moves the origin to 0.
                // With intX -10 and width 50 on a 100-wide image, the width first stays 50, then
                // becomes 40.
                sW += intX;
                intX = 0;

            }
            if (intY < 0)
            {
                sH += intY;
                intY = 0;
            }
            //按画布截取图片复制到新建的画布
            Bitmap bmPhoto = new Bitmap(sW, sH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            CopyResolution(bmPhoto, imgPhoto);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The source and destination rectangles are the same size, so the pixels are copied
            // unscaled from the offset to the top-left corner.
            grPhoto.DrawImage(imgPhoto, new Rectangle(0, 0, sW, sH), new Rectangle(intX, intY, sW, sH), GraphicsUnit.Pixel);
            grPhoto.Dispose();         
            return bmPhoto;
        }
    }
}
