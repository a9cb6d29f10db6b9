using System.IO;

namespace SolvaVel.UILibrary.RssUtility
{
    /// <summary>
    /// Moves the news settings (RssSource.ini) and the user's own channels (UserDefineChannel.ini)
    /// between the PC temp folder and the phone's RssSetting folder, where they are kept.
    /// </summary>
    public class RssFileManage
    {
        /// <summary>Fetches the phone's settings file; without one on the phone the local copy goes too.</summary>
        public bool DownloadIni()
        {
            return Download(StaticCheckClass.phoneSourceIniPath, StaticCheckClass.localIniPath);
        }

        public bool UploadIni()
        {
            return new WindowsMobile.FileHelper().CopyToDevice(StaticCheckClass.localIniPath, StaticCheckClass.phoneSourceIniPath);
        }

        public bool DownloadUserDefineChannel()
        {
            return Download(StaticCheckClass.phoneChannelIniPath, StaticCheckClass.localUserDefineChannelPath);
        }

        public bool UploadUserDefineChannel()
        {
            return new WindowsMobile.FileHelper().CopyToDevice(StaticCheckClass.localUserDefineChannelPath, StaticCheckClass.phoneChannelIniPath);
        }

        public delegate void DeleteProgressHandler(string channel, string file);

        public delegate void DeleteFinishHandler();

        /// <summary>Raised for each file of the old news before it is deleted, with its channel's folder name.</summary>
        public event DeleteProgressHandler DeleteProgress;

        public event DeleteFinishHandler DeleteFinish;

        /// <summary>Removes the news downloaded before, so that only new news goes to the phone.</summary>
        public void DeleteLocalNews()
        {
            if (Directory.Exists(StaticCheckClass.localNewsDic))
            {
                foreach (string file in Directory.GetFiles(StaticCheckClass.localNewsDic, "*", SearchOption.AllDirectories))
                {
                    if (DeleteProgress != null)
                        DeleteProgress(Path.GetFileName(Path.GetDirectoryName(file)), Path.GetFileName(file));
                    File.Delete(file);
                }
                Directory.Delete(StaticCheckClass.localNewsDic, true);
            }
            if (DeleteFinish != null)
                DeleteFinish();
        }

        private static bool Download(string deviceFile, string localFile)
        {
            if (new WindowsMobile.FileHelper().CopyFromDevice(deviceFile, localFile))
                return true;
            File.Delete(localFile);
            return false;
        }
    }
}
