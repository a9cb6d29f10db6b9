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

        /// <summary>Removes the news downloaded before, so that only new news goes to the phone.</summary>
        public void DeleteLocalNews()
        {
            if (Directory.Exists(StaticCheckClass.localNewsDic))
                Directory.Delete(StaticCheckClass.localNewsDic, true);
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
