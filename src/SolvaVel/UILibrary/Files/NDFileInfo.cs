/*
 * Holds display data for one file: its name, full path, icon image, size and a time string, taken
 * either from the local computer or from a connected device. The two-argument constructor picks
 * the source by isPC. The computer path reads the size and creation time through FileInfo, while
 * the device path asks WindowsMobile.Device.Instance.RAPI for the size and last access time. Both
 * paths take the image from WindowsMobile.FileInfomation.GetFileIcon, using the file name alone.
 */
using System;
using System.Drawing;
using System.IO;

namespace SolvaVel.UILibrary.Files
{
    /// <summary>
    /// 文件信息类
    /// </summary>
    public class NDFileInfo
    {
        #region 成员
        //图像，文件名，文本
        private string name = string.Empty;
        private string path = string.Empty;
        private Image image;
        private bool isPC;
        private long fileSize;
        private string dateTime = string.Empty;
        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves every field at its default: empty strings, a null Image, FileSize 0 and IsPC
        /// false.
        /// </summary>
        public NDFileInfo()
        {
        }
        /// <summary>
        /// 实例化文件管理器
        /// </summary>
        /// <param name="FileName">文件全名(路径+文件名)</param>
        public NDFileInfo(string FileName, bool isPC)
        {
            // IsPC is set before dispatching, and each loader sets it again to the same value.
            this.IsPC = isPC;
            if (this.IsPC)
            {
                GetComputerFileInfo(FileName);
            }
            else
            {
                GetDeviceFileInfo(FileName);
            }
        }
        #endregion

        #region  获取文件信息
        /// <summary>
        /// 获取设备文件信息
        /// </summary>
        /// <param name="strPath">文件全拼名字</param>
        private void GetDeviceFileInfo(String strPath)
        {
            this.Name = System.IO.Path.GetFileName(strPath);
            this.Path = strPath;
            System.Drawing.Icon tempIcon;
            // Only the file name, not the full path, is passed to GetFileIcon.
            tempIcon = WindowsMobile.FileInfomation.GetFileIcon(System.IO.Path.GetFileName(strPath));
            Bitmap bit = tempIcon.ToBitmap();            
            this.Image = bit;
            this.IsPC = false;
            // Failures here are swallowed: if the size call fails, FileSize stays 0 and DateTime
            // stays empty; if only the time call fails, DateTime alone stays empty.
            try
            {
                this.FileSize = WindowsMobile.Device.Instance.RAPI.GetDeviceFileSize(strPath);
                this.DateTime = WindowsMobile.Device.Instance.RAPI.GetDeviceFileTime(strPath, WindowsMobile.RAPI.RAPIFileTime.LastAccessTime).ToString();
                
            }
            catch { }
        }

        /// <summary>
        /// 获取计算机文件信息
        /// </summary>
        /// <param name="strPath">文件全拼名字</param>
        private void GetComputerFileInfo(String strPath)
        {
            this.Name = System.IO.Path.GetFileName(strPath);
            this.Path = strPath;
            System.Drawing.Icon tempIcon;

            tempIcon = WindowsMobile.FileInfomation.GetFileIcon(System.IO.Path.GetFileName(strPath));
            Bitmap bit = tempIcon.ToBitmap();           
            this.Image = bit;
            this.IsPC = true;
            // Unlike the device path, nothing is caught here, so a missing file makes
            // FileInfo.Length throw out of the constructor.
            FileInfo fi = new FileInfo(strPath);
            this.FileSize = fi.Length;
            // DateTime is formatted with ToString, so its text follows the current culture; this
            // path records creation time, whereas the device path records last access time.
            this.DateTime = fi.CreationTime.ToString();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 路径(全名)
        /// </summary>
        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }

        /// <summary>
        /// 该文件扩展名的图像
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return image; }

            set { image = value; }
        }

        /// <summary>
        /// 是否是计算机
        /// </summary>
        public bool IsPC
        {
            get { return isPC; }
            set { isPC = value; }
        }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        /// <summary>
        /// 文件时间
        /// </summary>
        public string DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }
        #endregion
    }
}
