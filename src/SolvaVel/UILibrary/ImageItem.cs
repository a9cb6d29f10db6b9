/*
 * Wraps one picture as a fixed-size thumbnail. LoadImage(Image) draws a source image scaled and
 * centred onto a new width×height bitmap. The parameterless LoadImage opens the file at
 * ImageFilePath and passes it to that same routine. An item is built either from an Image or from
 * a file path. Refresh reloads the file and raises PropertyChanged with the name "Refresh", and a
 * change to IsSelected raises it with "IsSelected". The item disposes whatever image imageData
 * holds when a new thumbnail replaces it or when the item is disposed. A file-loaded source image
 * is disposed right after the thumbnail is drawn.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.IO;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// 图片项
    /// </summary>
    public class ImageItem : IDisposable,INotifyPropertyChanged
    {
        #region 字段定义

        /// <summary>
        /// Set by Dispose(bool) so that repeated Dispose calls release the image only once.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// 加载的图片数据
        /// </summary>
        System.Drawing.Image imageData = null;

        /// <summary>
        /// 私有的对象扩展
        /// </summary>
        object tag;

        /// <summary>
        /// 图片文件名 
        /// </summary>
        string imageFilePath = string.Empty;

        /// <summary>
        /// 图片高度
        /// </summary>
        int height = 100;

        /// <summary>
        /// 图片宽度
        /// </summary>
        int width = 100;
       
        /// <summary>
        /// 锁机制，保证线程安全
        /// </summary>
        volatile object lockObject = new object();

        #endregion

        #region  属性定义

        /// <summary>
        /// 私有扩展
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// 读取和设置图片文件名
        /// </summary>
        public string ImageFilePath
        {
            get { return imageFilePath; }
            set
            {
                // Only the ImageFilePath and ImageData setters take this lock; the getters and
                // LoadImage don't.
                lock (lockObject)
                {
                    imageFilePath = value;
                }
            }
        }

        #endregion

        #region 委托定义

        /// <summary>
        /// 当属性发生变化时通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region 离散放法定义

        /// <summary>
        /// 当属性发生变化时发送通知
        /// </summary>
        /// <param name="info">发生变化身份的属性名</param>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        /// <summary>
        /// 根据原始的图片，画出来的符合一定大小的图片
        /// </summary>
        /// <param name="imageOrigin"></param>
        public void LoadImage(Image imageOrigin)
        {
            // A null source leaves the current thumbnail untouched.
            if (imageOrigin != null)
            {
                if (imageData != null)
                {
                    // The old thumbnail is released before it is replaced, so its GDI+ resources
                    // aren't held until finalization.
                    imageData.Dispose();
                }

                // A new 32-bit ARGB bitmap starts fully transparent, so the margins around the
                // scaled picture stay transparent.
                imageData = new Bitmap(width, height);
                try
                {//如果初始值指定不正确，图片网格大小也会异常，当这里将会抛出异常
                    using (Graphics g = Graphics.FromImage(imageData))
                    {//使用GDI+高质量的对图片这类

                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                        float fimageContrainerW = width;
                        float fimageContrainerH = height;
                        float fimageIdealW = width;
                        // With width = height = 100, a 400×200 source gives fimageIdealH = 50 and
                        // hRatio = 2, so the width branch is taken. That yields 100×50 at yOffset
                        // 25. A 200×400 source gives hRatio = 0.5, so the else branch gives 50×100
                        // at xOffset 25. A square source also takes the else branch and fills
                        // 100×100.
                        float fimageIdealH = height * ((float)imageOrigin.Height / (float)imageOrigin.Width);
                        float wRatio = fimageContrainerW / fimageIdealW;
                        float hRatio = fimageContrainerH / fimageIdealH;
                        int imageRealWidth;

                        if (wRatio < hRatio)
                            imageRealWidth = (int)fimageContrainerW;
                        else
                            imageRealWidth = (int)(fimageIdealW * hRatio);

                        imageRealWidth = (int)(imageRealWidth * fimageIdealW / fimageContrainerW);

                        // Integer arithmetic, so the height is truncated. For example, 100 * 333 /
                        // 500 gives 66.
                        int imageRealHeight = imageRealWidth * imageOrigin.Height / imageOrigin.Width;
                        int xOffset = (width - imageRealWidth) / 2;
                        int yOffset = (height - imageRealHeight) / 2;

                        // The white fill goes only under the picture's own area, so transparent
                        // pixels in the source show as white while the letterbox margins stay
                        // transparent.
                        g.FillRectangle(new SolidBrush(Color.White), xOffset, yOffset, imageRealWidth, imageRealHeight);
                      
                        Rectangle rectDest = new Rectangle(xOffset, yOffset, imageRealWidth, imageRealHeight);//在bitmap上指定一个小区域来画新图片
                        g.DrawImage(imageOrigin, rectDest);
                    }
                }
                catch (ArgumentNullException)
                {
                    // Any failure while drawing leaves ImageData null rather than a partly drawn
                    // thumbnail.
                    imageData = null;
                }
                catch (Exception)
                {
                    imageData = null;
                }
            }
        }


        /// <summary>
        /// 加载该路径下的图片
        /// </summary>
        private void LoadImage()
        {
            // An empty path loads nothing and keeps the existing thumbnail.
            if (imageFilePath.Length > 0)
            {
                try
                {
                    // A missing file is a silent no-op.
                    if (File.Exists(imageFilePath))
                    {
                        // Disposing the source after the thumbnail is drawn releases the file,
                        // which Image.FromFile keeps open for as long as the image is alive.
                        using (Image orgImg = Image.FromFile(imageFilePath))//为释放资源而设置
                        {
                            LoadImage(orgImg);
                        }
                    }
                }
                catch (OutOfMemoryException)
                {
                    // Clears the thumbnail through the locked ImageData setter.
                    ImageData = null;
                }

            }
        }

        #endregion

        #region 属性定义

        /// <summary>
        /// 读取和设置加载的图片
        /// </summary>
        public Image ImageData
        {
            get { return imageData; }
            set
            {
                // The assigned image becomes the item's to dispose, either when LoadImage replaces
                // it or when the item is disposed.
                lock (lockObject)
                {
                    imageData = value;
                }
            }
        }

        #endregion

        #region 字段定义

        bool isSelected;

        #endregion

        #region 属性定义

        /// <summary>
        /// 读取和设置该图片是否被选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Notifies only on an actual change, so assigning the same value raises nothing.
                if (isSelected != value)
                {
                    isSelected = value;         //一旦有修改立即通知
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        #endregion

        #region 离散方法定义

        /// <summary>
        /// 重新加载图片并通知
        /// </summary>
        public void Refresh()
        {
            LoadImage();
            // "Refresh" is not a property name. It is the signal that Images listens for to raise
            // its ImageRefresh event.
            NotifyPropertyChanged("Refresh");
        }

        /// <summary>
        /// 通过图片初始化一个图片项
        /// </summary>
        /// <param name="image"></param>
        public ImageItem(Image image, bool isSelect)
        {//绘图-缩略图
            // Assigns the field directly, so construction from an image raises no notification.
            LoadImage(image);
            isSelected = isSelect;
        }

        /// <summary>
        /// 图片文件初始化一个图片项
        /// </summary>
        /// <param name="file"></param>
        public ImageItem(string file, bool isSelect)
        {
            imageFilePath = file;
            // Goes through the property, but no handler can be attached yet during construction,
            // so nothing is notified.
            IsSelected = isSelect;
            // Runs after imageFilePath is assigned, because LoadImage reads that field.
            LoadImage();
        }


        //使用后自动清除
        ~ImageItem()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // The image has already been released, so the finalizer is not needed for this
            // instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放imageData的资源
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // With disposing false, nothing is released; only the flag is set.
            if (!this.disposed)//对于非托管资源的释放
            {
                if (disposing)//对于托管资源的释放
                {
                    if (imageData != null)
                    {
                        imageData.Dispose();
                    }
                }
            }
            disposed = true;
        }

        #endregion

    }
}
