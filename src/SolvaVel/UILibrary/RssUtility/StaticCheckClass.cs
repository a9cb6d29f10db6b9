/*
 * Downloads RSS news into a local temp folder and then copies it onto a connected phone, either on
 * demand or from a one-minute timer. BeginCheck reads the saved settings, may start a download at
 * once, and starts or stops the timer. Download removes old local news, shows progress tips and
 * starts a Feed download. The Feed's finish handler calls UpdateRss, which copies localNewsDic
 * onto phoneNewsPath folder by folder, and then uploads the ini files. The members share static
 * state: the resource set by the last Download, the current message objects, and the isLoading
 * flag, which stops a second download from starting while one is running.
 */
using System;
using System.Windows.Forms;
using selmevio.ndWin32;
using SolvaVel.UILibrary;
using SolvaVel;
using SolvaVel.UILibrary.UIForm;

namespace SolvaVel.UILibrary.RssUtility
{
    public static class StaticCheckClass
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        /// <summary>
        /// Download assigns this field on every call, and the delete handlers, feed_ReadFinish and
        /// timer_Tick all use the value it holds.
        /// </summary>
        public static selmevio.ndWin32.Resource iResource;

        private static string strIMEI = string.Empty;
        private static string strPhoneRegPath = string.Empty;
        private static string strPhoneNewsPath = string.Empty;

        /// <summary>
        /// Returns the stored value, or the fixed string "46000" when nothing has been stored.
        /// </summary>
        public static string PhoneIMEI
        {
            get
            {
                if (strIMEI.Length > 0)
                {
                    return strIMEI;
                }
                else
                {
                    return "46000";
                }
            }
            set
            {
                strIMEI = value;
            }
        }
        /// <summary>
        /// These paths are built by plain concatenation, so gstrTempFolder must already end with a
        /// separator for the files to land inside it.
        /// </summary>
        public static string localNewsDic
        {
            get 
            {
                return selmevio.ndiPhone.PublicModule.gstrTempFolder + "news\\";
            }
        }
        public static string localIniPath
        {
            get 
            {
                return selmevio.ndiPhone.PublicModule.gstrTempFolder + "RssSource.ini"; 
            }
        }
        public static string localUserDefineChannelPath
        {
            get
            {
                return selmevio.ndiPhone.PublicModule.gstrTempFolder + "UserDefineChannel.ini";
            }
        }
        /// <summary>
        /// Resolved on first use and then cached. The first get takes DeviceFolder.Book and falls
        /// back to "\\PandaReader\\" when Book is empty. Later gets return the cached value, so the
        /// device is queried again only after the setter stores an empty string.
        /// </summary>
        public static string phoneRegPath 
        {
            get 
            {
                if (strPhoneRegPath.Length > 0)
                {
                    return strPhoneRegPath;
                }
                else
                {
                    WindowsMobile.DeviceFolder deviceFlder = new WindowsMobile.DeviceFolder();
                    if (!String.IsNullOrEmpty(deviceFlder.Book))
                    {
                        strPhoneRegPath = deviceFlder.Book;
                    }
                    else 
                    {
                        strPhoneRegPath = "\\PandaReader\\";
                    }
                    return strPhoneRegPath;
                }
            }
            set 
            {
                strPhoneRegPath = value;
            }
        }
        public static string phonePandaPath 
        {
            get 
            {
                return phoneRegPath;
            }
        }
        /// <summary>
        /// Cached like phoneRegPath but with no fallback. If Book is "\\Books\\" the result is
        /// "\\Books\\RssNews\\". If Book is empty the field stays empty, the next call asks the
        /// device again, and the paths built from it become relative, such as "RssSetting\\".
        /// </summary>
        public static string phoneNewsPath 
        {
            get 
            {
                if (!String.IsNullOrEmpty(strPhoneNewsPath))
                {
                    return strPhoneNewsPath;
                }
                else 
                {
                    WindowsMobile.DeviceFolder deviceFlder = new WindowsMobile.DeviceFolder();
                    if (deviceFlder != null && !String.IsNullOrEmpty(deviceFlder.Book))
                    {
                        strPhoneNewsPath = deviceFlder.Book + "RssNews" + "\\";
                    }
                    return strPhoneNewsPath;
                }
            }
        }
        /// <summary>
        /// Shared folder for the two phone-side ini files built by the next two properties.
        /// </summary>
        public static string phoneIniPath 
        {
            get 
            {
                return phoneNewsPath + "RssSetting\\";
            }
        }
        public static string phoneSourceIniPath
        {
            get
            {
                return phoneIniPath + "RssSource.ini";
            }
        }
        public static string phoneChannelIniPath 
        {
            get 
            {
                return phoneIniPath + "UserDefineChannel.ini";
            }
        }

        /// <summary>
        /// Created once and reused. Each Tick only checks whether the update interval has passed.
        /// </summary>
        public static Timer timer = null;

        public static selmevio.iPhone.iPhoneInterface MyiPhone = null;

        public static bool alarm = true;

        public static object MessageBoxOwner = null;

        public static RssLoadingTip rssTip = null;
        public static MessageClass msg = null;
        public static RssLoadingTip rssTipDelete = null;
        public static RssLatestNews rssNews = null;

        /// <summary>
        /// Set true by Download after the old-news cleanup. feed_ReadFinish clears it only on the
        /// branch where MessageBoxOwner is null.
        /// </summary>
        public static bool isLoading = false;
        public static bool isLoadImage = true;
        /// <summary>
        /// Number of days taken from the settings when deletion is enabled, otherwise 0.
        /// </summary>
        public static int deleteDates = 0;
        public static bool isDeleteUncheck = true;

        private static Feed feed = null;
        private static RssFileManage rssFile = null;

        /// <summary>
        /// timer_Tick treats this value as hours: TimeSpan(0, trickMiniute * 60, 0) turns 2 into
        /// 120 minutes.
        /// </summary>
        private static int trickMiniute = 0;
        private static int currentMiniute = 0;
        /// <summary>
        /// Starts at the time the class is initialised and moves forward each time the timer starts
        /// a download.
        /// </summary>
        private static DateTime lastUpdateTime = DateTime.Now;
        /// <summary>
        /// Removes the temp-folder copies of RssSource.ini and UserDefineChannel.ini, then applies
        /// the saved settings. A download starts at once only when isFirst and FirstUpdate are both
        /// true.
        /// </summary>
        public static void BeginCheck(bool isFirst)
        {
            if (System.IO.File.Exists(localIniPath))
            {
                System.IO.File.Delete(localIniPath);
            }
            if (System.IO.File.Exists(localUserDefineChannelPath))
            {
                System.IO.File.Delete(localUserDefineChannelPath);
            }

            RssSettingUtility setting = new RssSettingUtility();
            setting.loadIni();
            // Startup mode clears alarm and every other mode sets it, but the timer below runs for
            // both Startup and Timer modes.
            if (setting.UpdateMode == (int)UpdateMode.Startup) 
            {
                alarm = false;
            }
            else 
            {
                alarm = true;
            }
            if (isFirst && setting.FirstUpdate)
            {
                Download(iResource);
            }
            isDeleteUncheck = setting.DeleteUnbooked;
            if (setting.IsDelete)
            {
                // DeleteDays goes through ToString and int.Parse, so its text form must be a whole
                // number or this line throws.
                deleteDates = int.Parse(setting.DeleteDays.ToString());
            }
            else 
            {
                deleteDates = 0;
            }
            if (setting.UpdateMode == (int)UpdateMode.Timer || setting.UpdateMode == (int)UpdateMode.Startup)
            {
                if (timer == null)
                {
                    // The handler is attached only when the timer is created, so calling
                    // BeginCheck again does not add a second Tick handler.
                    timer = new Timer();
                    timer.Tick += new EventHandler(timer_Tick);
                }
                trickMiniute = (int)setting.UpdateTime;

                currentMiniute = 0;
                timer.Interval = 1000 * 60;
                timer.Enabled = true;
                timer.Start();
            }
            else
            {
                // For any other update mode a running timer is stopped and disposed.
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            }
        }

        /// <summary>
        /// The network check comes before the isLoading guard, so the no-network message appears
        /// even while a download is already running.
        /// </summary>
        public static void Download(selmevio.ndWin32.Resource pResource)
        {
            iResource = pResource;

            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                msg = new MessageClass(null);
                msg.ShowMessage(iResource.GetString("RssTip.NoNet"), iResource.GetString("Message.Title.Info"), (int)MessageClass.ButtonType.OK);
                return;
            }

            if (isLoading)
            {
                return;
            }

            RssSettingUtility setting = new RssSettingUtility();
            setting.loadIni();
            isLoadImage = setting.IsLoadImages;
            isDeleteUncheck = setting.DeleteUnbooked;

            //Delete News
            RssFileManage fileManage = new RssFileManage();
            // The delete tip is shown and both handlers are attached before DeleteLocalNews runs,
            // so the progress events it raises have a tip to write to.
            rssTipDelete = new RssLoadingTip();
            rssTipDelete.Show();
            rssTipDelete.Reload();
            fileManage.DeleteProgress += new RssFileManage.DeleteProgressHandler(rssFile_DeleteProgress);
            fileManage.DeleteFinish += new RssFileManage.DeleteFinishHandler(rssFile_DeleteFinish);
            fileManage.DeleteLocalNews();

            isLoading = true;

            msg = new MessageClass(MyiPhone);
            msg.ShowMessage(iResource.GetString("RssNews.Tip.Checking"), iResource.GetString("Message.Title.Info"), (int)MessageClass.ButtonType.OK);

            // Processes pending window messages so the checking message and the tip are drawn
            // before the feed download starts.
            Application.DoEvents(); 

            BookedChannelManage manage = new BookedChannelManage();

            feed = new Feed();
            // The download covers the sites loaded from the booked-channel list.
            feed.FullSite = manage.loadSite();
            feed.ReadProgress += new Feed.FeedReadProgressHandler(feed_ReadProgress);
            feed.ReadFinish += new Feed.FeedReadFinishHandler(feed_ReadFinish);
            feed.Download();
        }

        /// <summary>
        /// Shows the completion text with 3000 as the second argument, where the progress handler
        /// passes 0.
        /// </summary>
        private static void rssFile_DeleteFinish()
        {
            if (rssTipDelete != null) 
            {
                rssTipDelete.SetText(iResource.GetString("RssTip.CheckOldNewsFinish"), 3000);
            }
        }

        private static void rssFile_DeleteProgress(string channel, string file)
        {
            if (rssTipDelete != null) 
            {
                // Drops everything from the last '(' onward, so "Title(3).htm" is shown as
                // "Title".
                if (file.LastIndexOf('(') != -1) 
                {
                    file = file.Remove(file.LastIndexOf('('));
                }
                rssTipDelete.SetText(iResource.GetString("RssTip.DeleteOldNews") + "   " + channel + "-->\r\n\r\n     " + file, 0);
            }
        }

        /// <summary>
        /// Always shows the channel counter. For type 3 with a non-zero subCount it adds a progress
        /// line naming subTitle, and for type 2 it adds a package counter. All other types show the
        /// channel line only.
        /// </summary>
        private static void feed_ReadProgress(string siteName, string channelName, int currentCount, int totalCount, string subTitle, int subCount, int subTotalCount, int type)
        {
            string message = Resource.GetInstance().GetString("RSS.Var.NewsDownloading") + string.Format(Resource.GetInstance().GetString("RSS.Message.ChannelInfo"), currentCount, totalCount, siteName, channelName);

            if (subCount != 0 && type == 3)
            {
                message += string.Format(Resource.GetInstance().GetString("RSS.Message.DownloadPercent"), subCount, subTotalCount, subTitle);
            }
            else if (subCount != 0 && type == 2)
            {
                message += string.Format(Resource.GetInstance().GetString("RSS.Message.NewsPackage"), subCount, subTotalCount);
            }
            msg = new MessageClass(null);
            msg.SetText(message, Resource.GetInstance().GetString("RSS.Message.Downloading"), (int)MessageClass.ButtonType.OK);                   
        }

        /// <summary>
        /// Copies one local folder, and recursively its subfolders, into the matching folder under
        /// phoneNewsPath. The connection is checked at the start, before each file and before
        /// recursing. A lost connection shows a message and returns from this call only, so the
        /// caller's loop moves on to the next sibling folder, whose own first check shows the
        /// message again.
        /// </summary>
        internal static void UpdateRss(string strPath) 
        {
            if (WindowsMobile.Device.Instance.IsConnected && WindowsMobile.Agent.IsCorrect)
                {
                    string devicePath = string.Empty;
                    // Maps the local folder to the same relative folder on the phone. For example,
                    // localNewsDic + "Site\\Chan" gives p = "Site\\Chan", and devicePath becomes
                    // phoneNewsPath + "Site\\Chan\\". For the root folder p is empty, and no extra
                    // separator is added.
                    string p = strPath.Replace(localNewsDic, "");
                    devicePath = phoneNewsPath + p;
                    if (p != string.Empty)
                    {
                        devicePath += "\\";
                    }

                    if (!WindowsMobile.DirectoryDevice.Exists(devicePath))
                    {
                        WindowsMobile.DirectoryDevice.Create(devicePath);
                    }

                    // Used only to read the last path segment. For the root call devicePath ends
                    // in "RssNews\\", so Name is "RssNews".
                    System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(devicePath);
                    string headTitle = info.Name;

                    bool isPicture = false;
                    // For an "ndimages" folder the progress text names the parent folder and shows
                    // a picture counter in place of the file name.
                    if (headTitle.ToLower() == "ndimages")
                    {
                        isPicture = true;
                        headTitle = info.Parent.Name;
                    }

                    if (System.IO.Directory.Exists(strPath))
                    {
                        WindowsMobile.FileHelper fileHelper = new WindowsMobile.FileHelper();
                        string[] files = System.IO.Directory.GetFiles(strPath);
                        for (int i = 0; i < files.Length; i++)
                        {
                            string file = files[i];

                            if (System.IO.File.Exists(file) && !file.ToLower().EndsWith(".xml"))
                            {
                                // Makes the name relative to strPath: with strPath "...\\Chan",
                                // the file "...\\Chan\\a.htm" becomes "a.htm".
                                string filePath = file.Replace(strPath, "").TrimStart('\\');

                                msg = new MessageClass(null);
                                string strMessage = string.Empty;
                                if (isPicture)
                                {
                                    // The counter uses the zero-based index, so the first file is
                                    // shown as "0/n".
                                    strMessage = headTitle + "-->\r\n\r\n    " + Resource.GetInstance().GetString("RSS.Message.SyascPicture") + i.ToString() + "/" + files.Length.ToString();
                                }
                                else
                                {
                                    string tempFilePath = filePath;
                                    if (tempFilePath.LastIndexOf('(') != -1)
                                    {
                                        tempFilePath = tempFilePath.Remove(tempFilePath.LastIndexOf('('));
                                    }
                                    strMessage = headTitle + "-->\r\n\r\n    " + i.ToString() + "/" + files.Length.ToString() + "  " + tempFilePath;
                                }
                                msg.SetText(strMessage, Resource.GetInstance().GetString("RSS.Message.DoNotDisconnected"), (int)MessageClass.ButtonType.OK);

                                WindowsMobile.FileHelper file1 = new WindowsMobile.FileHelper();
                                
                                if (WindowsMobile.Device.Instance.IsConnected && WindowsMobile.Agent.IsCorrect)
                                {
                                    file1.CopyToDevice(file, devicePath + "\\" + filePath);
                                }
                                else
                                {
                                    MessageBox.Show(Resource.GetInstance().GetString("AddrBookManage.Message.UnConnect"), Resource.GetInstance().GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            else if (file.ToLower().EndsWith(".xml"))
                            {
                                // .xml files do not go into devicePath. Each one is copied to the
                                // phoneNewsPath root under a new GUID name, so repeated uploads
                                // never reuse a name.
                                string tempfilename = phoneNewsPath + Guid.NewGuid().ToString() + ".xml";
                                WindowsMobile.FileHelper file2 = new WindowsMobile.FileHelper();
                                if (WindowsMobile.Device.Instance.IsConnected && WindowsMobile.Agent.IsCorrect)
                                {
                                    file2.CopyToDevice(file, tempfilename);
                                }
                                else
                                {
                                    MessageBox.Show(Resource.GetInstance().GetString("AddrBookManage.Message.UnConnect"), Resource.GetInstance().GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }

                        // Subfolders are handled after all files of this folder, depth first, and
                        // the connection is checked once before the whole loop.
                        string[] directories = System.IO.Directory.GetDirectories(strPath);

                        if (WindowsMobile.Device.Instance.IsConnected && WindowsMobile.Agent.IsCorrect)
                        {
                            for (int i = 0; i < directories.Length; i++)
                            {
                                UpdateRss(directories[i]);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resource.GetInstance().GetString("AddrBookManage.Message.UnConnect"), Resource.GetInstance().GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Resource.GetInstance().GetString("AddrBookManage.Message.UnConnect"), Resource.GetInstance().GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
        }

        /// <summary>
        /// Runs after the feed download: it copies the whole local news tree, uploads the ini
        /// files, and then reports completion.
        /// </summary>
        private static void feed_ReadFinish(Sites sites, int updateCount, int timeOutCount, int noUpdateCount)
        {
            msg = new MessageClass(null);
            msg.SetText(iResource.GetString("RSS.Message.UploadToPhone"), iResource.GetString("Message.Title.Info"), (int)MessageClass.ButtonType.OK);

            UpdateRss(localNewsDic);

            //上传INI文件
            RssFileManage fileManage = new RssFileManage();
            fileManage.UploadIni();

            if (MessageBoxOwner == null)
            {
                // If the form named "MessageForm7" is open, the completion text is written into it
                // and TimerClose(7, 0) is called. Otherwise a standard message box is shown.
                if (System.Windows.Forms.Application.OpenForms["MessageForm7"] != null) 
                {
                    msg = new MessageClass(null);
                    msg.SetText(selmevio.ndWin32.Resource.GetInstance().GetString("RSS.Message.DownloadFinished"), iResource.GetString("Message.Title.Info"), (int)MessageClass.ButtonType.OK);                   
                    msg.TimerClose(7, 0);
                }
                else
                { 
                    MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("RSS.Message.RSSDownloadFinished"), iResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                isLoading = false;
            }
        }

        /// <summary>
        /// Runs every minute. A download starts only when the clock is ahead of lastUpdateTime by
        /// more than trickMiniute hours: with 2 hours and a last update at 10:00, a tick at 12:01
        /// starts one. If the clock has been set back, the first test fails and nothing happens.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > lastUpdateTime)
            {
                if ((DateTime.Now.Subtract(lastUpdateTime)) > new TimeSpan(0, trickMiniute * 60, 0))
                {
                    //上次更新时间修改为当前系统时间
                    RssSettingUtility rssSetting = new RssSettingUtility();
                    rssSetting.loadIni();
                    rssSetting.LastUpdateTime = DateTime.Now;
                    rssSetting.saveIni();

                    // The time is saved to the settings and to this field before Download runs, so
                    // the next tick waits a full interval even if Download returns early because
                    // there is no network or a download is already running.
                    lastUpdateTime = DateTime.Now;

                    Download(iResource);
                }
            }
        }
    }
}
