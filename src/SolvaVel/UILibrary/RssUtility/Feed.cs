/*
 * Downloads news for the checked channels of a Sites collection on a background thread and stores
 * each article as a local HTML file. Download starts LoadRss, which counts the checked channels,
 * may delete the folders of unchecked ones, then calls LoadChannel for each checked channel and
 * tallies its 1/2/3 result for the ReadFinish event. Channels of system-defined sites go to
 * LoadNdSourceChannel, which asks a remote service for a list of zip packages, unpacks them and
 * merges their NewsInfo.xml. Other channels are parsed as RSS: each new item is cleaned by
 * handleHtml and written by saveFile, with images fetched by loadImages when enabled. The fields
 * singleNewsName and singleNewsSize carry per-item results from saveFile and loadImages back to
 * LoadChannel, so items are handled strictly one after another on the worker thread, where the
 * ReadProgress and ReadFinish handlers also run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Threading;
using WindowsMobile;
using ICSharpCode.SharpZipLib.Zip;
using selmevio.ndiPhone;
using System.Windows.Forms;
using selmevio.ndWin32;
using SolvaVel.UILibrary.PhoneInfo;
using System.Drawing;

namespace SolvaVel.UILibrary.RssUtility
{
    public class Feed
    {
        /// <summary>
        /// Sites collection to download: site[i] is a group with Site name, IsSystem flag and
        /// channels site[i][j]. It must be set through FullSite before Download, because LoadRss
        /// reads it without a null check.
        /// </summary>
        private Sites site;
        /// <summary>
        /// Byte total of the current item's HTML file plus its saved images, reset per item in
        /// LoadChannel and increased by saveFile and loadImages.
        /// </summary>
        private int singleNewsSize;
        private Thread thread;
        /// <summary>
        /// File name of the current item's saved HTML, set by saveFile; an empty value tells
        /// LoadChannel that no NewsInfo entry should be made.
        /// </summary>
        private string singleNewsName = string.Empty;
        #region 定义委托事件

        /// <summary>
        /// Raised once after every checked channel is processed; the counts are channels that
        /// returned 3 (updated), 1 (timed out) and 2 (nothing new).
        /// </summary>
        public delegate void FeedReadFinishHandler(Sites sites, int updateCount, int timeOutCount, int noUpdateCount);
        /// <summary>
        /// currentCount/totalCount locate the channel among all checked channels;
        /// subCount/subTotalCount locate the item within it; type is 3 for a saved RSS item and 2
        /// for a system package.
        /// </summary>
        public delegate void FeedReadProgressHandler(string siteName, string channelName, int currentCount, int totalCount, string subTitle, int subCount, int subTotalCount, int type);

        private FeedReadFinishHandler feedReadFinishHandle;
        private FeedReadProgressHandler feedReadProgressHandle;

        #endregion

        public Feed()
        {
        }

        public Sites FullSite
        {
            get
            {
                return this.site;
            }
            set
            {
                this.site = value;
            }
        }

        #region 添加自定义事件

        public event FeedReadFinishHandler ReadFinish
        {
            add
            {
                feedReadFinishHandle += value;
            }
            remove
            {
                feedReadFinishHandle -= value;
            }
        }

        public event FeedReadProgressHandler ReadProgress
        {
            add
            {
                feedReadProgressHandle += value;
            }
            remove
            {
                feedReadProgressHandle -= value;
            }
        }

        #endregion

        /// <summary>
        /// 采用线程方式开始下载推送
        /// </summary>
        public void Download()
        {
            // A new background thread per call, so an unfinished download does not keep the
            // process alive; AbortThread stops the thread held here.
            thread = new Thread(LoadRss);
            thread.IsBackground = true;
            thread.Start();
        }

        #region 读取Rss

        /// <summary>
        /// 加载RSS，并保存为HTML文件
        /// </summary>
        private void LoadRss()
        {
            // Turns off the cross-thread control check, because the progress and finish handlers
            // are invoked on this worker thread rather than the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;

            // First pass counts checked channels so totalCount is known before any progress is
            // reported; for example three checked channels give totalCount 3, and currentCount
            // then runs 0, 1, 2.
            int workChannel = 0;
            for (int i = 0; i < site.Count; i++)
            {
                for (int j = 0; j < site[i].Count; j++)
                {
                    //如果是选中的
                    if (site[i][j].IsChecked == true)
                    {
                        workChannel++;

                    }
                    else
                    {
                        if (StaticCheckClass.isDeleteUncheck)
                        {
                            // With isDeleteUncheck set, an unchecked channel's folder under
                            // phoneNewsPath (site name, then channel title) is removed if present.
                            if (DirectoryDevice.Exists(StaticCheckClass.phoneNewsPath + site[i].Site + "\\" + site[i][j].Title + "\\"))
                            {
                                DirectoryDevice.Delete(StaticCheckClass.phoneNewsPath + site[i].Site + "\\" + site[i][j].Title + "\\");
                            }
                        }
                    }
                }
            }
            int updateCount = 0;
            int unUpdateCount = 0;
            int overTimeCount = 0;
            int currentWorkId = 0;
            // Second pass loads only checked channels in the same order as the first, so
            // currentWorkId matches the count made above.
            for (int i = 0; i < site.Count; i++)
            {
                for (int j = 0; j < site[i].Count; j++)
                {
                    //如果是选中的
                    if (site[i][j].IsChecked == true)
                    {
                        // Result codes from LoadChannel: 1 timed out or failed, 2 no new items, 3
                        // at least one item saved; any other value is counted nowhere.
                        int result = LoadChannel(site[i].Site, site[i][j], site[i].IsSystem, currentWorkId, workChannel);
                        switch (result)
                        {
                            case 1:
                                overTimeCount++;
                                break;
                            case 2:
                                unUpdateCount++;
                                break;
                            case 3:
                                updateCount++;
                                break;
                        }

                        currentWorkId++;
                    }
                }
            }

            // Passes the same Sites object, whose channels now carry new Items and LastModified
            // values.
            if (feedReadFinishHandle != null)
            {
                feedReadFinishHandle(site, updateCount, overTimeCount, unUpdateCount);
            }

        }

        /// <summary>
        /// 加载Channel,并把该RSS下的全部网页存为HTML文件
        /// </summary>
        /// <param name="channel">所要加载的Channel</param>
        /// <returns>成功标志(1:加载超时 2:没有找到新的更新 3:顺利加载,有更新)</returns>
        private int LoadChannel(string siteName, Channel channel, bool isSystemDefine, int currentCount, int totalCount)
        {
            //如果是系统配置的新闻源
            if (isSystemDefine == true)
            {
                // System-defined sites are served as zip packages by LoadNdSourceChannel instead
                // of being parsed as RSS here.
                return LoadNdSourceChannel(siteName, channel, isSystemDefine, currentCount, totalCount);
            }

            HttpWebResponse response = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, XmlDocument does not fetch external DTDs or entities
                // referenced by the feed.
                doc.XmlResolver = null;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(channel.Link);
                // Eight seconds for the feed itself; a timeout throws and is reported as result 1
                // by the outer catch.
                request.Timeout = 8000;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.40607; .NET CLR 1.1.4322)";
                request.Referer = "http://portal.example";
                response = (HttpWebResponse)request.GetResponse();
                // HTTP Last-Modified value, used below when the channel has no parsable pubDate.
                DateTime modified = response.LastModified;

                using (Stream responseStream = response.GetResponseStream())
                {
                    // Get_CH returns the text after "charset=" in Content-Type, so only an exact
                    // "GBK" (e.g. "text/xml; charset=GBK") is decoded as GB2312; all other feeds
                    // let XmlDocument detect the encoding itself.
                    if (Get_CH(response.Headers["Content-Type"].ToString()) == "GBK")
                    {
                        StreamReader sr = new StreamReader(responseStream, Encoding.GetEncoding("GB2312"));
                        doc.Load(sr);
                    }
                    else
                    {
                        doc.Load(responseStream);
                    }


                    DateTime lastModified;
                    try
                    {
                        // Channel-level pubDate; if it is missing or not convertible, the
                        // exception falls back to the HTTP Last-Modified date.
                        String strLastModified = doc.DocumentElement["channel"].SelectSingleNode("pubDate").InnerText;
                        lastModified = Convert.ToDateTime(strLastModified);
                    }
                    catch
                    {
                        lastModified = modified;
                    }

                    bool boolUpdated = false;
                    // Only item elements directly under channel (RSS 2.0 layout) are read;
                    // totalItem counts all of them, including items later skipped.
                    XmlNodeList itemList = doc.DocumentElement["channel"].SelectNodes("item");
                    int totalItem = itemList.Count;
                    int currentItem = 0;

                    NewsInfoCollection newsInfos = new NewsInfoCollection();
                    newsInfos.Clear();
                    // Folder for this channel's NewsInfo.xml under localNewsDic: site name, then
                    // channel title.
                    string strNewsDetailed = StaticCheckClass.localNewsDic + siteName + "\\" + channel.Title + "\\";

                    #region 从列表获得所 < item > 的 < title > 主要用于新闻标题，< description > 用于新闻内容。
                    foreach (XmlNode node in itemList)
                    {
                        try
                        {
                            // Clears the per-item results so a failed or skipped item cannot
                            // inherit the previous item's file name or size.
                            singleNewsName = string.Empty;
                            singleNewsSize = 0;

                            Item item = new Item();

                            // Single quotes are doubled in title, link and description, and this
                            // doubled form is what reaches file names, saved HTML and NewsInfo
                            // entries. A missing title, link or description throws and the whole
                            // item is skipped by the empty catch.
                            item.Title = node.SelectSingleNode("title").InnerText.Replace("'", "''");
                            item.Link = node.SelectSingleNode("link").InnerText.Replace("'", "''");
                            item.Description = node.SelectSingleNode("description").InnerText.Replace("'", "''");

                            // An item without pubDate takes the channel date, so it still gets a
                            // date for its file name and age check.
                            try
                            {
                                item.PubDate = node.SelectSingleNode("pubDate").InnerText;
                            }
                            catch
                            {
                                item.PubDate = lastModified.ToString();
                            }

                            // 检查删除n天前的
                            if (StaticCheckClass.deleteDates != 0)
                            {
                                DateTime nowDate = DateTime.Now;
                                // When deleteDates is N, items older than N days are skipped: with
                                // N = 3 a four-day-old item is dropped. An unparsable pubDate
                                // throws here and the item is skipped.
                                if (nowDate.Subtract(new TimeSpan(StaticCheckClass.deleteDates, 0, 0, 0)) > DateTime.Parse(item.PubDate))
                                {
                                    continue;
                                }
                            }
                            // Name is title plus "(pubDate)" with colons turned into underscores,
                            // cleaned by CheckPath, matching the name saveFile writes.
                            string FName = CheckPath(item.Title + "(" + item.PubDate.Replace(':', '_') + ").html");
                            // An item is processed only if its file is not already present under
                            // phoneNewsPath, so items stored earlier are not downloaded again.
                            if (!FileDevice.Exists(StaticCheckClass.phoneNewsPath + siteName + "/"+ channel.Title + "/" +FName))
                            {
                                string strContent = string.Empty;

                                if (isSystemDefine == true)
                                {
                                    strContent = getArticle(item.Link);
                                }
                                else
                                {
                                    strContent = handleHtml(item.Description);
                                }

                                //如果Html的正文都没有
                                if (strContent.Trim(new char[] { ' ', '\r', '\f', '\n', '\t', '\v' }) == string.Empty)
                                {
                                    //表明该连接没有内容
                                    continue;
                                }
                                else
                                {
                                    // The item is added to the channel before saveFile runs, so it
                                    // is kept on the channel even if saving fails.
                                    channel.Items.Add(item);
                                    saveFile(item.PubDate, item.Link, item.Title, strContent, siteName, channel.Title, isSystemDefine);

                                    boolUpdated = true;

                                    // 触发通知事件
                                    if (feedReadProgressHandle != null)
                                    {
                                        // currentItem counts only saved items while totalItem
                                        // counts all items, so the last report may show, for
                                        // example, 4 of 10.
                                        feedReadProgressHandle(siteName, channel.Title, currentCount, totalCount, item.Title, ++currentItem, totalItem, 3);
                                    }

                                    //构造列表
                                    string desc = RemoveHtmlTag(item.Description);
                                    // The summary is the description without tags, tabs or &nbsp;;
                                    // a 250-character result becomes its first 200 characters plus
                                    // "...".
                                    if (desc.Length > 200)
                                    {
                                        desc = desc.Substring(0, 200) + "...";
                                    }

                                    // saveFile sets singleNewsName once it has built the file
                                    // name, so an entry is made only for items that reached that
                                    // point.
                                    if (singleNewsName != string.Empty)
                                    {
                                        newsInfos.Add(new NewsInfo(item.Title, desc, singleNewsName, siteName, DateTime.Parse(item.PubDate), channel.Title, singleNewsSize));
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Stored even when nothing was updated, so the channel records the date of the
                    // feed last read.
                    channel.LastModified = lastModified;

                    // NewsInfo.xml is written only when this run produced entries, and then holds
                    // just this run's entries.
                    if (newsInfos.Count > 0)
                    {
                        String strFileName = strNewsDetailed + "NewsInfo.xml";
                        ObjectSerializable.SerialNewsInfo(newsInfos, strFileName);
                    }

                    if (boolUpdated)
                    {
                        return 3;
                    }
                    else
                    {
                        return 2;
                    }
                    #endregion
                }
            }
            catch
            {
                // Any failure (network, timeout, XML or missing channel element) counts as result
                // 1.
                return 1;
            }
            finally
            {
                // Closes the response on every path, including the early returns inside the try.
                if (response != null)
                {
                    response.Close();
                }
            }

        }

        /// <summary>
        /// 解压到指定目录
        /// </summary>
        private static bool UnZip(string sourceFile, string disPath)
        {
            try
            {
                // Makes sure the target folder exists before the base path is resolved and entries
                // are written.
                Directory.CreateDirectory(disPath);
                // Full path with a trailing separator, so the prefix test in IsInsideFolder cannot
                // match a sibling folder whose name only begins the same way.
                string basePath = Path.GetFullPath(disPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                ZipInputStream s = new ZipInputStream(File.OpenRead(sourceFile));
                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    Application.DoEvents();
                    // Entries whose resolved path falls outside the target folder, such as
                    // "..\x.txt", are skipped and not written.
                    if (!IsInsideFolder(basePath, Path.Combine(disPath, entry.Name)))
                    {
                        continue;
                    }
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(Path.Combine(disPath, entry.Name));
                    }
                    else
                    {
                        string fileName = Path.GetFileName(entry.Name);
                        // Folder part of the entry name: for "img/a.jpg" fileName is "a.jpg" and
                        // pathName "img/", which is created if missing.
                        string pathName = entry.Name.Substring(0, entry.Name.Length - fileName.Length);
                        if (pathName != "" && !Directory.Exists(disPath + "\\" + pathName))
                        {
                            Directory.CreateDirectory(disPath + "\\" + pathName);
                        }

                        if (fileName != String.Empty)
                        {
                            // Copies the entry in 2048-byte chunks until Read returns 0, the end
                            // of the current entry.
                            FileStream streamWriter = File.Create(Path.Combine(disPath, entry.Name));

                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
                return true;
            }
            catch
            {
                // Any exception ends extraction and returns false; files already written stay in
                // place.
                return false;
            }
        }

        /// <summary>
        /// Resolves targetPath and adds a trailing separator, then does a case-insensitive prefix
        /// test against basePath. With base "C:\news\a\", "C:\news\a\img" passes and
        /// "C:\news\b.txt" fails; the added separator lets a directory entry equal to the base
        /// folder pass as well.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string targetPath)
        {
            string fullTarget = Path.GetFullPath(targetPath);
            if (!fullTarget.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullTarget += Path.DirectorySeparatorChar;
            }
            return fullTarget.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region 加载新闻源
        /// <summary>
        /// 加载NDChannel,并把该RSS下的全部网页存为HTML文件
        /// </summary>
        /// <param name="channel">所要加载的Channel</param>
        /// <returns>成功标志(1:加载超时 2:没有找到新的更新 3:顺利加载,有更新)</returns>
        private int LoadNdSourceChannel(string siteName, Channel channel, bool isSystemDefine, int currentCount, int totalCount)
        {
            IniClass Ini = new IniClass();
            // Last download time for this channel comes from the INI section "<site>DateTime", key
            // = channel title; with no stored value the channel's LastModified is used.
            string strLastDateTime = Ini.GetIniSectionKey(siteName + "DateTime", channel.Title, StaticCheckClass.localIniPath);
            if (strLastDateTime.Length <= 0)
            {
                strLastDateTime = channel.LastModified.ToString();
            }

            string strIMIEI = string.Empty;
            // Request fields joined by '*': a leading 2, the phone IMEI, an empty field, 280, the
            // channel ID and the last date. The whole string is passed through
            // SecurityHelper.UrlIncrypt before being put in the info query parameter.
            string strLoadTemp = string.Format("2*{0}*{1}*280*{2}*{3}", StaticCheckClass.PhoneIMEI, strIMIEI, channel.ID, strLastDateTime);
            strLoadTemp = new SecurityHelper().UrlIncrypt(strLoadTemp);
            string strServicePath = "http://feeds.portal.example/rss/LoadChannel.aspx?info=" + strLoadTemp;
            string strRetChannelInfo = string.Empty;
            HttpWebResponse response = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strServicePath);
                // A three-second limit; any failure while fetching the list returns 1 without
                // touching the channel.
                request.Timeout = 3000;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.40607; .NET CLR 1.1.4322)";
                request.Referer = "http://portal.example";
                response = (HttpWebResponse)request.GetResponse();

                using (Stream responseStream = response.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(responseStream, Encoding.UTF8);
                    strRetChannelInfo = sr.ReadToEnd();
                    sr.Close();
                    responseStream.Close();
                }
            }
            catch
            {
                return 1;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }

            }

            // A reply of fewer than five non-blank characters means there are no new packages; the
            // channel date is still set to now.
            if (strRetChannelInfo.Trim().Length < 5)
            {
                channel.LastModified = DateTime.Now;
                //没有找到新的更新
                return 2;
            }



            //实际更新计数
            int updateCount = 60;

            // 查询数据已经下载文件名列表 < DataRow1 [文件名], DataRow2 [文件名] >
            string[] strUDFileNameList = strRetChannelInfo.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            // At most the last 60 lines of the reply are processed.
            if (strUDFileNameList.Length < updateCount)
            {
                updateCount = strUDFileNameList.Length;
            }

            int intCount = strUDFileNameList.Length - updateCount;
            NewsInfoCollection newsInfos = new NewsInfoCollection();
            string strFileName = StaticCheckClass.localNewsDic + siteName + "\\" + channel.Title + "\\NewsInfo.xml";
            bool downloaded = false;
            for (int i = intCount; i < strUDFileNameList.Length; i++)
            {
                // 根据下载文件名下载每个压缩文件
                string[] strFileNameList = strUDFileNameList[i].Split('`');
                // Each line must split on '`' into exactly five fields, the fifth being the
                // package URL; other lines are skipped but still advance the channel date.
                if (strFileNameList.Length != 5)
                {
                    channel.LastModified = DateTime.Now;
                    continue;
                }

                Http ht = new Http();
                // A non-empty return is the local path of the downloaded package; an empty one
                // leaves this package out and sends no unzip.
                string strR = ht.DownLoadFile(strFileNameList[4], false, false);
                if (strR.Length > 0)
                {
                    downloaded = true;
                    try
                    {
                        // Unpacks into the channel folder under localNewsDic, then records the
                        // current time in the INI file so the next request asks only for newer
                        // packages.
                        UnZip(strR, StaticCheckClass.localNewsDic + siteName + "\\" + channel.Title + "\\");
                        Ini.SetIniSectionKey(siteName + "DateTime", channel.Title, DateTime.Now.ToString(), StaticCheckClass.localIniPath);
                        try
                        {
                            File.Delete(strR);
                        }
                        catch
                        {
                        }

                        // Each package may bring its own NewsInfo.xml; its entries are collected
                        // and the file is deleted so the next package's list is not merged twice.
                        if (File.Exists(strFileName))
                        {
                            NewsInfoCollection newsInfoTemp = ObjectSerializable.loadNewsInfo(strFileName);
                            if (newsInfoTemp != null)
                            {
                                foreach (NewsInfo ni in newsInfoTemp)
                                {
                                    newsInfos.Add(ni);
                                }
                            }

                            File.Delete(strFileName);
                        }
                    }
                    catch
                    {
                    }
                }

                // 显示下载文章数量
                if (feedReadProgressHandle != null)
                {
                    // Subtitle is the URL tail from its last '/' (slash included); the index is
                    // zero-based against updateCount, with type 2 for packages.
                    feedReadProgressHandle(siteName, channel.Title, currentCount, totalCount, strFileNameList[4].Substring(strFileNameList[4].LastIndexOf('/')), i - intCount, updateCount, 2);
                }
                channel.LastModified = DateTime.Now;
            }

            // No package could be downloaded: the news already kept stay, and the channel counts
            // as timed out.
            if (!downloaded)
            {
                return 1;
            }
            // Writes the entries merged from this run's packages as the channel's NewsInfo.xml.
            ObjectSerializable.SerialNewsInfo(newsInfos, strFileName);

            return 3;
        }
        #endregion

        #region 获得新闻文章内容
        /// <summary>
        /// 获得新闻文章内容
        /// </summary>
        /// <param name="itemUrl">网页Url</param>
        private string getArticle(string itemUrl)
        {
            HttpWebResponse response = null;
            try
            {
                string rtnString = string.Empty;
                // Fetches the article page for a system-defined item and returns only the
                // extracted and cleaned body, or an empty string on any failure.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(itemUrl);
                request.Timeout = 3000;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.40607; .NET CLR 1.1.4322)";
                request.Referer = "http://portal.example";
                response = (HttpWebResponse)request.GetResponse();

                using (Stream responseStream = response.GetResponseStream())
                {
                    //根据网页的charset属性来初始化编码.
                    System.Text.Encoding encoding;
                    // A declared charset is resolved first, but unless it equals UTF-8 the page is
                    // read with Encoding.Default instead.
                    if (response.CharacterSet != string.Empty)
                    {
                        encoding = System.Text.Encoding.GetEncoding(response.CharacterSet.ToLower());
                    }
                    else
                    {
                        encoding = Encoding.Default;
                    }
                    if (encoding != Encoding.UTF8)
                    {
                        encoding = Encoding.Default;
                    }

                    //创建读取流.
                    StreamReader sr = new StreamReader(responseStream, encoding);
                    rtnString = sr.ReadToEnd();
                    sr.Close();
                }
                return getArticleString(rtnString);
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// 模式匹配获得新闻文章
        /// </summary>
        /// <param name="strPage">网页内容</param>
        private string getArticleString(string strPage)
        {
            // Start and end markers separated by '*'; they are tried in order and the first start
            // marker found in the page is used.
            string[] strArray = new string[]{"<!--正文内容开始-->*<!--正文内容结束-->",
                                                 "<div id=\"endText\">*</div>",
                                                "<!-- 文章主体内容 -->*<!-- 分页 -->",
                                                "<div id=\"articleContent\"*</div>",
                                                "<div class=\"content\">*</div>",
                                                "<div class=\"PostContent ctnwidth\">*</div>",
                                                "<div id=\"Content\">*</div>",
                                                "<div id=\"p_content\">*</div>"};
            int iStart = -1;
            int iEnd = -1;

            // The loop stops at the first marker whose start text is present, even if its end text
            // is never found.
            for (int i = 0; i < strArray.Length && iStart == -1; i++)
            {
                string[] strTemp = strArray[i].Split(new char[] { '*' });
                iStart = strPage.IndexOf(strTemp[0]);
                if (iStart != -1)
                {
                    // The end is searched in the lowercased remainder starting at iStart, so iEnd
                    // is an offset from iStart and serves as the Substring length below.
                    iEnd = strPage.ToLower().Substring(iStart).IndexOf(strTemp[1]);
                }
            }
            if (iStart != -1)
            {
                // Keeps the start marker and everything up to, but not including, the end marker;
                // a page with none of the markers yields an empty string, which LoadChannel treats
                // as no content.
                strPage = strPage.Substring(iStart, iEnd);
            }
            else
            {
                return string.Empty;
            }
            strPage = handleHtml(strPage);
            return strPage;
        }

        /// <summary>
        /// 清除一些无用的网页标签
        /// </summary>
        /// <param name="strPage">网页内容</param>
        private string handleHtml(string strPage)
        {
            //清除页面中脚本
            Regex r = new Regex("<script[\\s\\S]+?</script *>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Removes whole script blocks, lazily up to the nearest closing tag, across line
            // breaks.
            strPage = r.Replace(strPage, "");

            //清除页面中的样式
            r = new Regex("<style[\\s\\S]+?</style *>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            strPage = r.Replace(strPage, "");

            //去掉无用的style
            r = new Regex("style\\s*=\\s*\"[^\\s///>\"]*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Removes style=" plus the attribute text up to the first whitespace, slash, '>' or
            // quote; the closing quote itself is left in place.
            strPage = r.Replace(strPage, "");

            //如果不加载图片，则把图片去除
            if (!StaticCheckClass.isLoadImage)
            {
                r = new Regex("<[i|I].+?>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strPage = r.Replace(strPage, "");
            }

            // Removes width= and all following characters that are not letters, '/' or '>', so
            // width="300" disappears and a space is left in its place.
            r = new Regex("width\\s*=[^a-z///>]*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            strPage = r.Replace(strPage, " ");
            // CRLF pairs are dropped so the body is written as one line.
            strPage = strPage.Replace("\r\n", "");

            return strPage;
        }

        #endregion

        #region 保存新闻文章
        /// <summary>
        /// 保存新闻文章
        /// </summary>
        /// <param name="link">文章Url地址,可以做为文章的唯一标识</param>
        /// <param name="title">文章标题</param>
        /// <param name="content">文章内容</param>
        /// <returns>是否保存成功</returns>
        private bool saveFile(string pubDate, string link, string title, string content, string siteaname, string channelName, bool isSystemDefine)
        {
            try
            {
                // dateString is "(pubDate)" with colons turned into underscores; it is shared by
                // the HTML name and the image names from loadImages.
                string dateString = "(" + pubDate.Replace(':', '_') + ")";
                string strPath = StaticCheckClass.localNewsDic + siteaname + "\\" + channelName + "\\";

                if (StaticCheckClass.isLoadImage)
                {
                    content = loadImages(content, dateString, strPath);
                }

                // Sets the shared name LoadChannel uses for the NewsInfo entry, before the write
                // is attempted.
                singleNewsName = CheckPath(title + dateString + ".html");
                string strFileName = strPath + CheckPath(title + dateString + ".html");

                // The page wraps a heading of title and original pubDate, the cleaned content and
                // the source link in a minimal HTML shell.
                string html = "<html><head><title></title></head><body><table><br /><h4>" + title + "(" + pubDate + ")</h4>" + content;
                html += "<br /><br />URL:  " + link + "<br /></table></body></html>";

                FileInfo fi = new FileInfo(strFileName);
                DirectoryInfo di = fi.Directory;
                if (!di.Exists) { di.Create(); }

                // Overwrites any file of the same name as UTF-8, then adds the written file's
                // length to singleNewsSize.
                StreamWriter sw = new StreamWriter(strFileName, false, System.Text.Encoding.UTF8);
                try
                {
                    sw.Write(html);
                    sw.Flush();

                    //计算新闻源大小
                    singleNewsSize += (int)(new FileInfo(strFileName).Length);
                    return true;
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Dispose();
                    }
                }
            }
            catch
            {
                // Any error, from folder creation to writing, returns false; LoadChannel ignores
                // this value.
                return false;
            }
        }
        #endregion

        #region RemoveHtmlTag
        //除html标签
        private string RemoveHtmlTag(string strInput)
        {
            // Strips every tag lazily up to its nearest '>', then tabs and &nbsp;, leaving plain
            // text for the summary.
            Regex r = new Regex("<.+?>", RegexOptions.IgnoreCase);
            strInput = r.Replace(strInput, "");
            strInput = strInput.Replace("\t", "");
            strInput = strInput.Replace("&nbsp;", "");

            return strInput;
        }
        #endregion

        #region Get_CH
        /// <summary>
        /// 获得网页字符集
        /// </summary>
        private string Get_CH(string s)
        {
            // Takes everything after "charset=": in "text/xml; charset=GBK" the marker sits at
            // index 10, so istart is 18 and the result is "GBK".
            int istart = s.IndexOf("charset=") + 8;
            return s.Substring(istart, s.Length - istart);
        }

        private string getCharSet(string charset)
        {
            // Any value starting with "utf-8" (case and surrounding spaces ignored) maps to
            // "UTF-8", every other value to "GB2312".
            if (charset.Trim().ToLower().StartsWith("utf-8"))
            {
                return "UTF-8";
            }
            else
            {
                return "GB2312";
            }
        }
        #endregion

        #region CheckPath
        //替换不掉的文件路径非法字符
        private string CheckPath(string fileName)
        {
            // Slashes become '-' and other characters invalid in file names become '_': "A/B: C?"
            // turns into "A-B_ C_".
            fileName = fileName.Replace("\\", "-").Replace("/", "-").Replace(":", "_").Replace("*", "_").Replace("?", "_").Replace("\"", "_").Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("\t", "_").Replace("\n", "_").Replace("\r", "_");
            return fileName;
        }
        #endregion

        #region loadImages  载入文章内容中的图片
        /// <summary>
        /// 载入文章内容中的图片
        /// </summary>
        /// <param name="content">文章内容</param>
        /// <param name="dateString">日期</param>
        /// <param name="channelPath">文件保存路径</param>
        /// <returns>返回以及处理过的网页</returns>
        private string loadImages(string content, string dateString, string channelPath)
        {
            // Each img tag is downloaded, resized, saved as a local JPEG and rewritten to point at
            // it.
            Regex r = new Regex("(\\<img(.[^\\<]*)?()\\>)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            MatchCollection mc = r.Matches(content);
            foreach (Match m in mc)
            {
                string strIMG = m.ToString();
                // Takes the first URL-like text in the tag, from a scheme to the first whitespace,
                // quote or '>'; tags without such text are left unchanged.
                r = new Regex("[a-zA-z|\"]+://[^\\s\"'>]*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                string result = r.Match(strIMG).ToString();
                string strSrc = result.Trim(new char[] { ' ', '\"' });
                if (strSrc.Trim() != string.Empty)
                {
                    try
                    {
                        //创建保存文件夹
                        DirectoryInfo di = new DirectoryInfo(channelPath + @"NdImages\");
                        if (!di.Exists) { di.Create(); }

                        // The local name is the last URL segment after CheckPath; a segment
                        // without '.' makes Remove throw, and the tag is then removed by the
                        // catch.
                        string fileName = CheckPath(strSrc.Substring(strSrc.LastIndexOf('/') + 1));
                        string fileLocalName = string.Empty;

                        // "photo.png" becomes "NdImages\photo" plus dateString plus ".jpg", so
                        // images from items with different dates do not overwrite each other.
                        fileLocalName = @"NdImages\" + fileName.Remove(fileName.LastIndexOf('.')) + dateString + ".jpg";

                        Http ht = new Http();
                        // Downloads into the temporary folder, then passes that file and 240 to
                        // ImageManage.ZoonInByWeidth; the size of the returned image goes into the
                        // new tag.
                        ht.DownLoadFile(strSrc, PublicModule.gstrTempFolder + fileName, (ProgressBar)null);
                        Image image;
                        // 调节图片大小
                        image = ImageManage.ZoonInByWeidth(Path.GetFullPath(PublicModule.gstrTempFolder + fileName), 240);
                        Size size = image.Size;

                        image.Save(Path.GetFullPath(channelPath + fileLocalName), System.Drawing.Imaging.ImageFormat.Jpeg);

                        image.Dispose();

                        GC.Collect();

                        //计算新闻源大小
                        singleNewsSize += (int)(new FileInfo(channelPath + fileLocalName).Length);
                        // Replaces every identical copy of the original tag with one pointing at
                        // the saved file using a forward-slash relative path, and adds the JPEG's
                        // size to singleNewsSize.
                        content = content.Replace(strIMG, string.Format("<img src=\"" + fileLocalName.Replace('\\', '/') + "\" height={0} width={1} >", size.Height, size.Width));
                    }
                    catch
                    {
                        // On any failure the tag is removed, so the saved page never refers to an
                        // image that was not stored.
                        content = content.Replace(strIMG, string.Empty);
                    }
                }
            }
            return content;
        }
        #endregion

        #region 窗体关闭时调用此方法中断线程
        /// <summary>
        /// 窗体关闭时调用此方法中断线程
        /// </summary>
        public void AbortThread()
        {
            // Aborts the download thread if Download has started one; the finish event is then not
            // raised.
            if (thread != null)
            {
                thread.Abort();
            }
        }
        #endregion
    }
}
