/*
 * Keeps an ordered list of ImageItem objects with index access, several Add overloads and Remove.
 * Only items added through the file-path overloads get a PropertyChanged handler. That handler
 * turns an item's "Refresh" notification into the collection's ImageRefresh event, with the item
 * as sender. Items added from an Image or as a ready ImageItem get no such handler. Remove and the
 * indexer setter dispose the item they drop, so the list owns its items.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;    //订阅父类属性的变化

using System.Drawing;       //图片资源管理

namespace SolvaVel.UILibrary
{
    public class Images
    {
        #region 字段定义

        // 图片集合
        List<ImageItem> imageList = new List<ImageItem>();

        //订阅接受事件
        EventHandler isImageRefresh;

        /// <summary>
        /// 线程锁
        /// </summary>
        volatile object lockObject = new object();

        #endregion

        #region 属性定义

        /// <summary>
        /// 集合数量
        /// </summary>
        public int Count
        {
            get { return imageList.Count; }
        }

        /// <summary>
        /// 判断索引是否正确
        /// </summary>
        /// <param name="index">索引值</param>
        /// <returns>索引是否正确</returns>
        public bool Contains(int index)
        {
            return index >= 0 && index < imageList.Count;
        }

        /// <summary>
        /// 通过索引，读取或者设置图片项
        /// </summary>
        /// <param name="i">索引值</param>
        /// <returns>图片项</returns>
        public ImageItem this[int i]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (i >= 0 && i < imageList.Count)
                {
                    return (ImageItem)imageList[i];
                }
                return null;
            }
            set
            {
                lock (lockObject)
                {
                    // An index at or past Count is ignored, so the setter cannot append. The new
                    // item gets no refresh handler.
                    if (i < imageList.Count)
                    {
                        imageList[i].Dispose();     //以防止直接set已经加入的item情况下的内存泄露现象
                        imageList[i] = value;
                    }
                }
            }
        }

        #endregion

        #region 方法定义
        public void Add(string FilePath)
        {
            // Calls the (string, object) overload, so the item's Tag becomes the boxed value
            // false.
            Add(FilePath, false);
        }

        public void Add(string FilePath,object Tag)
        {
            // The item loads its thumbnail from the file while it is being constructed, so Add
            // reads the file synchronously.
            ImageItem item = new ImageItem(FilePath,false) { Tag = Tag };
            item.PropertyChanged += new PropertyChangedEventHandler(imageItem_PropertyChanged);
            imageList.Add(item);
        }

        /// <summary>
        /// 图片项刷新时触发
        /// </summary>
        public event EventHandler ImageRefresh
        {
            //注册委托，表示该属性感兴趣
            add { isImageRefresh += value; }
            remove { isImageRefresh -= value; }
        }

        private void imageItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no ImageRefresh subscriber, refresh notifications are dropped, and IsSelected
            // changes are ignored here in every case.
            if (isImageRefresh != null)
            {
                if (e.PropertyName == "Refresh")
                {
                    isImageRefresh(sender, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 返回指定的图片索引
        /// </summary>
        /// <param name="item">图片项</param>
        /// <returns></returns>
        public int IndexOf(ImageItem item)
        {
            return imageList.IndexOf(item);
        }

        /// <summary>
        /// 通过图片添加一个图片项
        /// </summary>
        /// <param name="image"></param>
        public void Add(Image image)
        {
            ImageItem item=new ImageItem(image,false);
            imageList.Add(item);
        }

        /// <summary>
        /// 通过图片和文件名添加一个图片项
        /// </summary>
        /// <param name="image"></param>
        /// <param name="fileName"></param>
        public void Add(Image image, string fileName)
        {
            ImageItem item = new ImageItem(image, false);
            // The thumbnail already comes from image. The path matters only if the item's Refresh
            // is called later, and no refresh handler is attached to this item.
            item.ImageFilePath = fileName;
            imageList.Add(item);
        }     

        /// <summary>
        /// 图片项
        /// </summary>
        /// <param name="item"></param>
        public void Add(ImageItem item)
        {
            imageList.Add(item);
        }      

        /// <summary>
        /// 移除图片项
        /// </summary>
        /// <param name="i"></param>
        public void Remove(int i)
        {
            // An out-of-range i throws ArgumentOutOfRangeException here, before anything is
            // disposed or removed.
            imageList[i].Dispose();
            imageList.RemoveAt(i);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Images()
        {
        }

        #endregion

    
    }
}
