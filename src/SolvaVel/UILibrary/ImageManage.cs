/*
 * Static GDI+ helpers that load images, scale them by percent, by width or to fit a box, copy them
 * with a width-by-height outline frame drawn on top, crop a region, and re-save a file as JPEG.
 * Most methods create a new Bitmap, draw the source into it through a Graphics object with
 * DrawImage, dispose the Graphics and return the new bitmap, which the caller then owns. The
 * source-resolution, 24-bit RGB methods drop any alpha channel, while PictrureResize uses the
 * default Bitmap format. Error handling differs per method: some return null or the original image
 * on failure, others let exceptions propagate.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// 图片处理类
    /// </summary>
    public class ImageManage
    {   
      	
        public static bool picIsSave;
       
        /// <summary>
        /// Any failure, such as a missing file or an unreadable format, yields null instead of an
        /// exception; an image from Image.FromFile keeps its file locked until it is disposed.
        /// </summary>
        public static Image LoadImgFromFile(string localFile)
        {
            try
            {
                Image img = Image.FromFile(localFile);
                return img;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 按百分比缩放图片
        /// </summary>
        /// <param name="imgPhoto">原图</param>
        /// <param name="Percent">百分比</param>
        /// <returns>缩放后的图片</returns>
        public static Image ScaleByPercent(Image imgPhoto, Int32 Percent)
        {
            // Percent 50 on an 800x600 image gives 0.5 and a 400x300 result; the int casts
            // truncate, and a percent small enough to truncate either side to 0 makes the Bitmap
            // constructor throw.
            float nPercent = ((float)Percent / 100);
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);
            Bitmap bmPhoto = new Bitmap(destWidth, destHeight,
                                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Copying the source DPI keeps the physical print size proportional to the new pixel
            // size instead of using the default resolution.
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
                    imgPhoto.VerticalResolution);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);
            // Only the Graphics is disposed; the input image stays owned by the caller.
            grPhoto.Dispose();
            return bmPhoto;

        }
        /// <summary>
        /// 在图片上绘出背景矩形
        /// </summary>
        public static Image DrawRec(Int32 intX, Int32 intY, System.Drawing.Image imgPhoto)
        {
            // Copies the image at full size, then draws a fixed 320x480 frame whose top-left
            // corner is (intX, intY), with horizontal rules 20, 120 and 385 pixels below its top
            // edge; with intX=10 and intY=5 the frame spans to (330, 485) and the rules sit at
            // y=25, 125 and 390.
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            System.Drawing.Bitmap bmPhoto = new System.Drawing.Bitmap(sourceWidth, sourceHeight,	System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
            System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto,	new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), 	new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(intX, intY, 320, 480);
            grPhoto.DrawRectangle(System.Drawing.Pens.White, rectangle);
            grPhoto.DrawLine(Pens.White, intX, intY + 20, intX + 320, intY + 20);
            grPhoto.DrawLine(Pens.White, intX, intY + 120, intX + 320, intY + 120);
            grPhoto.DrawLine(Pens.White, intX, intY + 385, intX + 320, intY + 385);
            // The size caption goes 3 pixels right of and below the frame corner.
            grPhoto.DrawString("320*480", new System.Drawing.Font("宋体", 9), System.Drawing.Brushes.DarkViolet, new System.Drawing.PointF(intX + 3, intY + 3));
            // The frame and rules are drawn a second time with a black dashed pen over the solid
            // white pass, so the lines alternate black and white and stay visible on light and
            // dark backgrounds.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Black);
            pen.DashCap = DashCap.Round;
            pen.DashStyle = DashStyle.Dash;
            grPhoto.DrawRectangle(pen, rectangle);
            grPhoto.DrawLine(pen, intX, intY + 20, intX + 320, intY + 20);
            grPhoto.DrawLine(pen, intX, intY + 120, intX + 320, intY + 120);
            grPhoto.DrawLine(pen, intX, intY + 385, intX + 320, intY + 385);
            pen.Dispose();
            grPhoto.Dispose();
            return bmPhoto;
        }
        /// <summary>
        /// Same as the fixed-size overload but with a caller-given frame size, no inner rules, and
        /// a caption built from the size, for example "200*100".
        /// </summary>
        public static Image DrawRec(Int32 intX, Int32 intY, Int32 width, Int32 height, System.Drawing.Image imgPhoto)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            System.Drawing.Bitmap bmPhoto = new System.Drawing.Bitmap(sourceWidth, sourceHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
            System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto, new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(intX, intY, width, height);
            grPhoto.DrawRectangle(System.Drawing.Pens.White, rectangle);
            grPhoto.DrawString(width + "*" + height, new System.Drawing.Font("宋体", 9), System.Drawing.Brushes.DarkViolet, new System.Drawing.PointF(intX + 3, intY + 3));
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Black);
            pen.DashCap = DashCap.Round;
            pen.DashStyle = DashStyle.Dash;
            grPhoto.DrawRectangle(pen, rectangle);
            pen.Dispose();
            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// Crops the region at (intX, intY) of size width x height, clipped to the image; when the
        /// region would run past the right or bottom edge the size shrinks to what remains.
        /// </summary>
        public static Image CutImage(Int32 intX, Int32 intY, Int32 width, Int32 height, Image imgPhoto)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;

            // For an 800-pixel-wide image, intX=700 and width=200 give 900, not below 800, so the
            // width becomes 800-700=100; when intX+width equals the image width exactly, the else
            // branch gives the same value as width.
            if (intX + width < sourceWidth)
                sourceWidth = width;
            else
                sourceWidth -= intX;
            if (intY + height < sourceHeight)
                sourceHeight = height;
            else
                sourceHeight -= intY;
            // A negative offset cuts off the part left of the image: intX=-50 with width=200 first
            // keeps 200, then becomes 150 starting at column 0. A region lying fully outside the
            // image leaves a width or height of 0 or less, and the Bitmap constructor throws.
            if (intX < 0)
            {
                sourceWidth += intX;
                intX = 0;
            }
            if (intY < 0)
            {
                sourceHeight += intY;
                intY = 0;
            }
            Bitmap bmPhoto = new Bitmap(sourceWidth, sourceHeight, PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
                    imgPhoto.VerticalResolution);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Copies 1:1 from (intX, intY) in the source to the origin of the new bitmap, so no
            // scaling takes place.
            grPhoto.DrawImage(imgPhoto,
                new Rectangle(0, 0, sourceWidth, sourceHeight),
                new Rectangle(intX, intY, sourceWidth, sourceHeight),
                 GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }

        /// <summary>
        /// Fits the file's image inside an intMinWidth x intMinHeight box while keeping its aspect
        /// ratio, and never enlarges it; any exception returns null, and the loaded source is
        /// disposed on success so the file lock is released.
        /// </summary>
        public static Image PictrureResize(string file, int intMinWidth, int intMinHeight)
        {
            try
            {
                Image imgTemp = Image.FromFile(file);
                if (imgTemp.Width > intMinWidth || imgTemp.Height > intMinHeight)
                {
                    // The side with the larger ratio to the box limits the scale. A 1000x500 image
                    // in a 400x400 box has ratios 2.5 and 1.25, so the height becomes
                    // 500*400/1000=200, giving 400x200; a 300x800 image gives 0.75 against 2, so
                    // the width becomes 300*400/800=150, giving 150x400.
                    if (((double)imgTemp.Width / (double)intMinWidth) < (double)imgTemp.Height / (double)intMinHeight)
                        intMinWidth = (int)((double)imgTemp.Width * (double)intMinHeight / imgTemp.Height);
                    else
                        intMinHeight = (int)((double)imgTemp.Height * (double)intMinWidth / imgTemp.Width);
                }
                else
                {
                    // An image already within the box on both sides keeps its own size.
                    intMinWidth = imgTemp.Width;
                    intMinHeight = imgTemp.Height;
                }
                // Uses the default Bitmap pixel format, which keeps an alpha channel, and the
                // default interpolation mode, unlike the other scaling methods here.
                Image bmTemp = new Bitmap(intMinWidth, intMinHeight);
                Graphics grPhoto = Graphics.FromImage(bmTemp);
                grPhoto.DrawImage(imgTemp, new Rectangle(0, 0, intMinWidth, intMinHeight), new Rectangle(0, 0, imgTemp.Width, imgTemp.Height), GraphicsUnit.Pixel);
                grPhoto.Dispose();
                imgTemp.Dispose();
                return bmTemp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same fitting rule as the file overload, but the input image is not disposed; the caller
        /// keeps ownership of both the input and the result.
        /// </summary>
        public static Image PictrureResize(Image imgTemp, int intMinWidth, int intMinHeight)
        {
            try
            {
                if (imgTemp.Width > intMinWidth || imgTemp.Height > intMinHeight)
                {
                    if (((double)imgTemp.Width / (double)intMinWidth) < (double)imgTemp.Height / (double)intMinHeight)
                        intMinWidth = (int)((double)imgTemp.Width * (double)intMinHeight / imgTemp.Height);
                    else
                        intMinHeight = (int)((double)imgTemp.Height * (double)intMinWidth / imgTemp.Width);
                }
                else
                {
                    intMinWidth = imgTemp.Width;
                    intMinHeight = imgTemp.Height;
                }
                Image bmTemp = new Bitmap(intMinWidth, intMinHeight);
                Graphics grPhoto = Graphics.FromImage(bmTemp);
                grPhoto.DrawImage(imgTemp, new Rectangle(0, 0, intMinWidth, intMinHeight), new Rectangle(0, 0, imgTemp.Width, imgTemp.Height), GraphicsUnit.Pixel);
                grPhoto.Dispose();
                return bmTemp;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// 保存png为jpg
        /// </summary>
        public static bool ConvertPngToJPG(string pngPath, string jpgPath)
        {
            // Loads the source with color management enabled and saves it as JPEG at the highest
            // quality; load or save failures propagate as exceptions, so true is only returned
            // after a completed save.
            Bitmap bitmap = new Bitmap(pngPath, true);
            ImageCodecInfo imageCodec = GetEncoderInfo("image/jpeg");
            System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters encoderParameters = new EncoderParameters(1);
            // The JPEG quality scale runs from 0 to 100, and 100 requests the least compression.
            EncoderParameter encoderParameter = new EncoderParameter(encoder, 100L);
            encoderParameters.Param[0] = encoderParameter;
  
            bitmap.Save(jpgPath, imageCodec, encoderParameters);
 
            bitmap.Dispose();
            return true;
        }
        /// <summary>  
        /// 获取指定MIME类型的编码解码器  
        /// </summary>  
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Linear scan of the installed encoders with an exact, case-sensitive MIME comparison;
            // returns null when no encoder matches.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].MimeType == mimeType)
                {
                    return encoders[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Shrinks the file's image to exactly Size pixels wide with proportional height, and only
        /// when it is wider than Size; narrower images are returned as loaded, still locking their
        /// file until the caller disposes them.
        /// </summary>
        public static Image ZoonInByWeidth(string filePath, int Size)
        {
            System.Drawing.Image imgPhoto=null;
            try
            {
                imgPhoto = Image.FromFile(filePath);

                if (imgPhoto.Width>Size)
                {
                    int sourceWidth = imgPhoto.Width;
                    int sourceHeight = imgPhoto.Height;
                    
                    int sourceX = 0;
                    int sourceY = 0;
                    int destX = 0;
                    int destY = 0;

                    float nPercent = 0;
                    // For a 1000x600 image and Size 400 the factor is 0.4, giving 400x240; the int
                    // casts truncate, so the height is rounded down.
                    nPercent = ((float)Size / (float)sourceWidth);

                    int destWidth = (int)(sourceWidth * nPercent);
                    int destHeight = (int)(sourceHeight * nPercent);

                    Bitmap bmPhoto = new Bitmap(destWidth, destHeight,System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    bmPhoto.SetResolution(imgPhoto.HorizontalResolution,imgPhoto.VerticalResolution);

                    Graphics grPhoto = Graphics.FromImage(bmPhoto);
                    grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    grPhoto.DrawImage( imgPhoto,
                        new Rectangle(destX, destY, destWidth, destHeight),
                        new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                        GraphicsUnit.Pixel);
                    grPhoto.Dispose();
                    // Disposing the loaded original releases its file lock; the returned bitmap
                    // does not depend on the file.
                    imgPhoto.Dispose();
					return bmPhoto;
                    }
                    else
                    {
                        return imgPhoto;
                    }
            }
            catch
            {
                // Returns null when Image.FromFile itself failed, or the undisposed original when
                // a later step failed.
                return imgPhoto;
            }
        }
    }
}
