/*
 * Defines NewsInfo, a serializable record for one news item, and NewsInfoCollection, a
 * CollectionBase list typed to it through its indexer and Add. NewsInfo holds a title, summary,
 * content path, source, date, type, flags, size, rating and keyword. Most properties store and
 * return their field unchanged; the Summary setter cuts the text to 500 characters. Until they are
 * set, Id and Star are -1, the strings are empty, the flags are false, and the date is
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace SolvaVel.UILibrary.RssUtility
{
    /// <summary>
    /// 用来存储新闻信息集合的类
    /// </summary>
    [Serializable]
    public class NewsInfoCollection : System.Collections.CollectionBase
    {
        public NewsInfoCollection()
        {

        }

        /// <summary>
        /// 声明此类的索引器
        /// </summary>
        public NewsInfo this[int index]
        {
            // The cast throws InvalidCastException if an element of another type was put in
            // through the base IList interface.
            get { return (NewsInfo)List[index]; }
            set { List[index] = value; }
        }

        //声明了一个向集合中增加元素的Add方法
        public int Add(NewsInfo newsInfo)
        {
            // Returns the zero-based index of the new element.
            return List.Add(newsInfo);
        }
    }


    /// <summary>
    /// 存储新闻内容的类
    /// </summary>
    [Serializable]
    public class NewsInfo
    {
        private int id = -1;
        private string titleName = string.Empty;
        private string fileFullPath = string.Empty;
        private string summary = string.Empty;
        private DateTime updateDate;
        private string newstype = string.Empty;
        private string source = string.Empty;
        private bool collection = false;
        private bool readed = false;
        private int size = 0;
        private int star = -1;
        private string keyword = string.Empty;

        public NewsInfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="title"></param>
        /// <param name="summary"></param>
        /// <param name="fileFullPath"></param>
        /// <param name="source"></param>
        /// <param name="updateDate"></param>
        /// <param name="type"></param>
        /// <param name="filesize"></param>
        public NewsInfo(string title, string summary, string fileFullPath, string source, DateTime updateDate, string type, int filesize)
        {
            // Assigns the summary field directly, so text longer than 500 characters is kept whole
            // until it is set through Summary. Id, Star, Keyword and both flags keep their
            // defaults.
            this.titleName = title;
            this.summary = summary;
            this.fileFullPath = fileFullPath;
            this.source = source;
            this.updateDate = updateDate;
            this.newstype = type;
            size = filesize;
        }


        /// <summary>
        /// 情报的id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return titleName; }
            set { titleName = value; }
        }

        /// <summary>
        /// 情报概要
        /// </summary>
        public string Summary
        {
            get { return summary; }
            set { 
                summary = value;
                // A null value throws NullReferenceException here. A 620-character text is stored
                // as its first 500 characters.
                if (summary.Length > 500)
                {
                    summary = summary.Substring(0, 500);
                }
            }
        }

        /// <summary>
        /// 内容url地址
        /// </summary>
        public string FileFullPath
        {
            get { return fileFullPath; }
            set { fileFullPath = value; }
        }

        /// <summary>
        /// 发表时间
        /// </summary>
        public DateTime UpdateDate
        {
            get { return updateDate; }
            set { updateDate = value; }
        }

        /// <summary>
        /// 情报类型
        /// </summary>
        public string NewsType
        {
            get { return newstype; }
            set { newstype = value; }
        }

        /// <summary>
        /// 是否收藏
        /// </summary>
        public bool IsCollection
        {
            get { return collection; }
            set { collection = value; }
        }

        /// <summary>
        /// 来源
        /// </summary>
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// 是否已读
        /// </summary>
        public bool IsReaded
        {
            get { return readed; }
            set { readed = value; }
        }

        /// <summary>
        /// 文档大小
        /// </summary>
        public int FileSize
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        /// <summary>
        /// 星级信息
        /// </summary>
        public int Star
        {
            get { return star; }
            set { star = value; }
        }

        /// <summary>
        /// 信息的关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
    }
}
