/*
 * Manages RSS sites and channels spread over two ini files and an in-memory Sites tree. The
 * user-defined channel file stores site sections with channel-title keys and link values. The
 * state file stores the same site and title keys with a checked flag. Every edit follows the same
 * order: download a file, change the local copy through IniClass, upload it. The in-memory objects
 * are updated last. loadSite merges the server's channel list with the user's sites, then applies
 * the checked flags from the state file. saveSite writes those flags back.
 */
namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.ndWin32;
    using PriviZo.SDK.Utility;
    using SolvaVel.UILibrary.PhoneInfo;
    using IniClass = selmevio.ndWin32.IniClass;
    using System;
    using System.IO;
    using System.Text;

    public class BookedChannelManage
    {
        private string filePath = string.Empty;
        private IniClass iniClass = new IniClass();
        private RssFileManage rssFile = new RssFileManage();

        public BookedChannelManage()
        {
            this.filePath = @"C:\RSS";
        }

        /// <summary>
        /// Writes only the user-defined file. The new channel is marked checked in memory alone, so
        /// that state reaches the state file only when saveSite runs. Returns whatever
        /// ChannelCollection.Add returns.
        /// </summary>
        public int AddChannel(ref ChannelCollection channels, string channelName, string channelLink)
        {
            this.rssFile.DownloadUserDefineChannel();
            this.iniClass.SetIniSectionKey(channels.Site, channelName, channelLink, StaticCheckClass.localUserDefineChannelPath);
            this.rssFile.UploadUserDefineChannel();
            Channel item = new Channel(channelName, channelLink) {
                LastModified = new DateTime(0x7c0, 4, 20),
                IsChecked = true
            };
            return channels.Add(item);
        }

        /// <summary>
        /// Creates the section with an empty key set in the user-defined file. The in-memory
        /// collection is marked IsSystem false, as loadSite does for user sites.
        /// </summary>
        public int AddSite(ref Sites sites, string SiteName)
        {
            this.rssFile.DownloadUserDefineChannel();
            this.iniClass.SetIniSectionAllKey(SiteName, string.Empty, StaticCheckClass.localUserDefineChannelPath);
            this.rssFile.UploadUserDefineChannel();
            ChannelCollection channels = new ChannelCollection {
                IsSystem = false,
                Site = SiteName
            };
            return sites.Add(channels);
        }

        /// <summary>
        /// Removing the old key before writing the new one turns a title change into a rename, not
        /// a second entry. channel.Title must stay unchanged until both files are done, because
        /// both use it to find the old key.
        /// </summary>
        public void EditChannel(ref ChannelCollection channels, ref Channel channel, string channelName, string channelLink)
        {
            this.rssFile.DownloadUserDefineChannel();
            this.iniClass.DeleteSectionKey(channels.Site, channel.Title, StaticCheckClass.localUserDefineChannelPath);
            this.iniClass.SetIniSectionKey(channels.Site, channelName, channelLink, StaticCheckClass.localUserDefineChannelPath);
            this.rssFile.UploadUserDefineChannel();
            this.rssFile.DownloadIni();
            // Reads the checked state under the old title and deletes that key before writing it
            // under the new one, so a channel keeping its title keeps its state.
            string isChecked = this.iniClass.GetIniSectionKey(channels.Site, channel.Title, StaticCheckClass.localIniPath);
            this.iniClass.DeleteSectionKey(channels.Site, channel.Title, StaticCheckClass.localIniPath);
            this.iniClass.SetIniSectionKey(channels.Site, channelName, isChecked, StaticCheckClass.localIniPath);
            this.rssFile.UploadIni();
            channel.Title = channelName;
            channel.Link = channelLink;
        }

        /// <summary>
        /// Does nothing when the name is unchanged, letter case aside (ini section names ignore it),
        /// because copying a section onto itself and then deleting it would wipe it.
        /// </summary>
        public void EditSite(ref ChannelCollection channels, string siteName)
        {
            if (!string.Equals(siteName, channels.Site, StringComparison.OrdinalIgnoreCase))
            {
                this.rssFile.DownloadUserDefineChannel();
                this.iniClass.SetIniSectionAllKey(siteName, string.Empty, StaticCheckClass.localUserDefineChannelPath);
                // The ini API returns key names as one string separated by null characters, so
                // splitting on "\0" and dropping empty entries gives the key list.
                string[] strArray = this.iniClass.GetIniSectionAllKey(channels.Site, StaticCheckClass.localUserDefineChannelPath).Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in strArray)
                {
                    string iniSectionKey = this.iniClass.GetIniSectionKey(channels.Site, str, StaticCheckClass.localUserDefineChannelPath);
                    this.iniClass.SetIniSectionKey(siteName, str, iniSectionKey, StaticCheckClass.localUserDefineChannelPath);
                }
                // The old section is deleted only after every key has been copied under the new
                // name.
                this.iniClass.DeleteSection(channels.Site, StaticCheckClass.localUserDefineChannelPath);
                this.rssFile.UploadUserDefineChannel();
                this.rssFile.DownloadIni();
                this.iniClass.SetIniSectionAllKey(siteName, string.Empty, StaticCheckClass.localIniPath);
                strArray = this.iniClass.GetIniSectionAllKey(channels.Site, StaticCheckClass.localIniPath).Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str3 in strArray)
                {
                    string str4 = this.iniClass.GetIniSectionKey(channels.Site, str3, StaticCheckClass.localIniPath);
                    this.iniClass.SetIniSectionKey(siteName, str3, str4, StaticCheckClass.localIniPath);
                }
                this.iniClass.DeleteSection(channels.Site, StaticCheckClass.localIniPath);
                this.rssFile.UploadIni();
                // The old site name is the lookup key for both files, so it is replaced in memory
                // only at the end.
                channels.Site = siteName;
            }
        }

        /// <summary>
        /// Builds the tree in two parts: sites from the server channel list come first, then the
        /// user-defined sites. A final pass sets every channel's IsChecked from the state file.
        /// </summary>
        public Sites loadSite()
        {
            Sites sites = new Sites();
            ChannelCollection channels = new ChannelCollection();
            bool flag = false;
            // A channels.ini in the temp folder written today is reused. Otherwise it is
            // downloaded again, so the server is queried at most about once per day while the
            // cache survives.
            if (File.Exists(Path.Combine(Path.GetTempPath(), "channels.ini")) && (new FileInfo(Path.Combine(Path.GetTempPath(), "channels.ini")).LastWriteTime.Date == DateTime.Now.Date))
            {
                flag = true;
            }
            else
            {
                // The query value is the PhoneIMEI value formatted into a fixed pattern, then
                // passed through UrlIncrypt.
                string urlString = string.Format("1*{0}*{1}", StaticCheckClass.PhoneIMEI, string.Empty);
                urlString = new SecurityHelper().UrlIncrypt(urlString);
                string url = "http://rss.example/rss/GetChannel.aspx?info=" + urlString;
                if (new PriviZo.SDK.Utility.Http().DownLoadFile(url, Path.Combine(Path.GetTempPath(), "channels.ini"), null, false))
                {
                    flag = true;
                }
            }
            if (flag)
            {
                StreamReader reader = new StreamReader(Path.Combine(Path.GetTempPath(), "channels.ini"), Encoding.UTF8);
                string str3 = reader.ReadToEnd();
                reader.Close();
                string[] strArray = str3.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                channels = new ChannelCollection();
                // Stays true until the first section header is read. Channel lines that come
                // before any header go into a collection that is thrown away at that first header.
                bool flag2 = true;
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Trim() != string.Empty)
                    {
                        if (strArray[i].Trim().StartsWith("[") && strArray[i].Trim().EndsWith("]"))
                        {
                            // A new header closes the previous site, so each collection is added
                            // when the next header appears. The last one is added by the
                            // end-of-input check below.
                            if (!flag2)
                            {
                                sites.Add(channels);
                            }
                            channels = new ChannelCollection();
                            channels.Site = strArray[i].TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' });
                            flag2 = false;
                        }
                        else if (strArray[i].Trim() != string.Empty)
                        {
                            // Only lines with exactly four backtick-separated fields are used: the
                            // id, title, an ignored field, then the link. "12=`Sports``feed" gives
                            // id 12, title "Sports", link "feed". A non-numeric id makes int.Parse
                            // throw.
                            string[] strArray2 = strArray[i].Split(new char[] { '`' });
                            if (strArray2.Length == 4)
                            {
                                channels.Add(new Channel(strArray2[1], strArray2[3], int.Parse(strArray2[0].TrimEnd(new char[] { '=' }))));
                            }
                        }
                        if ((i + 1) == strArray.Length)
                        {
                            sites.Add(channels);
                        }
                    }
                }
            }
            // When the user-defined file cannot be downloaded, only the server sites are returned.
            if (this.rssFile.DownloadUserDefineChannel())
            {
                string[] strArray3 = this.iniClass.GetIniAllSection(StaticCheckClass.localUserDefineChannelPath).Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str4 in strArray3)
                {
                    channels = new ChannelCollection {
                        Site = str4
                    };
                    string[] strArray5 = this.iniClass.GetIniSectionAllKey(str4, StaticCheckClass.localUserDefineChannelPath).Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str5 in strArray5)
                    {
                        string str6 = this.iniClass.GetIniSectionKey(str4, str5, StaticCheckClass.localUserDefineChannelPath);
                        // Keys with blank values are skipped, so AddSite's empty section shows as
                        // a site with no channels.
                        if (str6.Trim() != string.Empty)
                        {
                            channels.Add(new Channel(str5, str6));
                        }
                    }
                    channels.IsSystem = false;
                    sites.Add(channels);
                }
            }
            this.rssFile.DownloadIni();
            for (int j = 0; j < sites.Count; j++)
            {
                for (int k = 0; k < sites[j].Count; k++)
                {
                    string str7 = this.iniClass.GetIniSectionKey(sites[j].Site, sites[j][k].Title, StaticCheckClass.localIniPath);
                    // Any value starting with "true", ignoring case, counts as checked. That
                    // matches the "True" written by saveSite. Missing or other values leave the
                    // channel unchecked.
                    if (str7.Trim().ToLower().StartsWith("true"))
                    {
                        sites[j][k].IsChecked = true;
                    }
                    else
                    {
                        sites[j][k].IsChecked = false;
                    }
                }
            }
            return sites;
        }

        /// <summary>
        /// Removes the channel's key from both files, then from the collection. Keys are titles, so
        /// another channel with the same title in the same site loses its entries too.
        /// </summary>
        public void RemoveChannel(ref ChannelCollection channels, Channel channel)
        {
            this.rssFile.DownloadUserDefineChannel();
            this.iniClass.DeleteSectionKey(channels.Site, channel.Title, StaticCheckClass.localUserDefineChannelPath);
            this.rssFile.UploadUserDefineChannel();
            this.rssFile.DownloadIni();
            this.iniClass.DeleteSectionKey(channels.Site, channel.Title, StaticCheckClass.localIniPath);
            this.rssFile.UploadIni();
            channels.Remove(channel);
        }

        /// <summary>
        /// Deletes the whole section from both files before removing the collection from memory.
        /// </summary>
        public void RemoveSite(ref Sites sites, ChannelCollection channels)
        {
            this.rssFile.DownloadUserDefineChannel();
            this.iniClass.DeleteSection(channels.Site, StaticCheckClass.localUserDefineChannelPath);
            this.rssFile.UploadUserDefineChannel();
            this.rssFile.DownloadIni();
            this.iniClass.DeleteSection(channels.Site, StaticCheckClass.localIniPath);
            this.rssFile.UploadIni();
            sites.Remove(channels);
        }

        /// <summary>
        /// Writes every channel's checked flag into the local state file and uploads it without
        /// downloading it first. Keys for channels that are no longer in sites stay in the file.
        /// </summary>
        public void saveSite(Sites sites)
        {
            for (int i = 0; i < sites.Count; i++)
            {
                for (int j = 0; j < sites[i].Count; j++)
                {
                    this.iniClass.SetIniSectionKey(sites[i].Site, sites[i][j].Title, sites[i][j].IsChecked.ToString(), StaticCheckClass.localIniPath);
                }
            }
            this.rssFile.UploadIni();
        }
    }
}
