// Stand-in for the program's PriviZo.SDK.Utility.Http (and selmevio.ndWin32.Http, the same class
// under the UI framework's name): downloads a URL to a file, through the system's proxy.
using System;
using System.IO;
using System.Net;

namespace PriviZo.SDK.Utility
{
    public class Http
    {
        /// <summary>Downloads url to localFile; false when it can't be had. The stand-in reports no progress.</summary>
        public bool DownLoadFile(string url, string localFile, object progress, bool flag)
        {
            try
            {
                using (var client = new WebClient())
                    client.DownloadFile(url, localFile);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public bool DownLoadFile(string url, string localFile, System.Windows.Forms.ProgressBar progress)
        {
            return DownLoadFile(url, localFile, progress, false);
        }

        /// <summary>Downloads url to a new temp file and answers its path; "" when it can't be had.</summary>
        public string DownLoadFile(string url, bool flag, bool flag2)
        {
            string file = Path.GetTempFileName();
            if (DownLoadFile(url, file, null, false))
                return file;
            File.Delete(file);
            return string.Empty;
        }
    }
}

namespace selmevio.ndWin32
{
    public class Http : PriviZo.SDK.Utility.Http { }
}
