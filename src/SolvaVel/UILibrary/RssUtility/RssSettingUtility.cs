/*
 * Holds the RSS settings in memory and moves them to and from the "setting" section of a local INI
 * file through IniClass. loadIni first calls RssFileManage.DownloadIni, then reads each key from
 * filePath and overwrites the matching field. saveIni writes every field back and then calls
 * UploadIni, trying a second time if the first attempt fails. The fields start with built-in
 * defaults. How a blank key is treated differs between keys; see loadIni.
 */
using System;
using selmevio.ndWin32;//加ini

namespace SolvaVel.UILibrary.RssUtility
{
    public class RssSettingUtility
    {
        bool firstUpdate;

        int updatemode = 3;
        decimal updateTime = 4;
        bool isdelete = true;
        decimal deletedays = 5;
        string filePath;
        bool isLoadImage = true;
        bool deleteUnbooked = true;
        bool haveRemindSet = false;
        /// <summary>
        /// Set to the time this object is created, until loadIni reads a stored value.
        /// </summary>
        DateTime lastUpdateTime = DateTime.Now;

        IniClass iniClass = new IniClass();

        /// <summary>
        /// 构造函数
        /// </summary>
        public RssSettingUtility()
        {
            // The path is read once here, so a later change to StaticCheckClass.localIniPath does
            // not affect this instance.
            filePath = StaticCheckClass.localIniPath;
        }

        /// <summary>
        /// haveRemindSet
        /// </summary>
        public bool HaveRemindSet
        {
            get{return haveRemindSet;}
            set{haveRemindSet = value;}
        }


        /// <summary>
        /// 最后一次检查更新时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            get {return lastUpdateTime;}
            set {lastUpdateTime = value;}
        }

        /// <summary>
        /// 是否是第一次更新
        /// </summary>
        public bool FirstUpdate
        {
            get { return firstUpdate; }
            set { firstUpdate = value; }
        }

        /// <summary>
        /// 产品更新模式
        /// </summary>
        public int UpdateMode
        {
            get { return updatemode; }
            set { updatemode = value; }
        }

        /// <summary>
        /// 产品更新时间
        /// </summary>
        public decimal UpdateTime
        {
            get { return updateTime; }
            set { updateTime = value; }
        }


        /// <summary>
        /// 是否删除过期情报
        /// </summary>
        public bool IsDelete
        {
            get { return isdelete; }
            set { isdelete = value; }
        }


        /// <summary>
        /// 保留情报的天数
        /// </summary>
        public decimal DeleteDays
        {
            get { return deletedays; }
            set { deletedays = value; }
        }

        public bool IsLoadImages
        {
            get { return isLoadImage; }
            set { isLoadImage = value; }
        }

        /// <summary>
        /// 是否删除未预约的情报(默认为是，此时将不显示预约产品的情报)
        /// </summary>
        public bool DeleteUnbooked
        {
            get { return deleteUnbooked; }
            set { deleteUnbooked = value; }
        }

        /// <summary>
        /// 加载对应的ini文件
        /// </summary>
        public void loadIni()
        {
            //从服务器检查是否有最新的ini文件，如果有就用最新的ini文件
            RssFileManage rfm = new RssFileManage();
            // Runs before any key is read, so the values come from whatever file is at filePath
            // once the download returns.
            rfm.DownloadIni();
            //这个根据localini文章路径加载到object中
            string sitestring = iniClass.GetIniSectionKey("setting", "updatemode", filePath);
            // A blank value keeps the current field. A non-numeric value makes int.Parse throw
            // FormatException, which leaves the fields above already overwritten and those below
            // unchanged.
            if (sitestring.Trim() != string.Empty)
            {
                updatemode = int.Parse(sitestring);
            }

            sitestring = iniClass.GetIniSectionKey("setting", "updateTime", filePath);
            if (sitestring.Trim() != string.Empty)
            {
                // This parse and the ToString in saveIni both use the current culture, so a value
                // such as 4.5 written under one decimal separator may not parse under another.
                updateTime = decimal.Parse(sitestring);
            }

            sitestring = iniClass.GetIniSectionKey("setting", "isdelete", filePath);
            // Any value other than "false", compared trimmed and in any case, turns deletion on,
            // including a blank or missing key.
            if (sitestring.Trim().ToLower() == "false")
            {
                isdelete = false;
            }               
            else 
            {              
                isdelete = true;
            }

            sitestring = iniClass.GetIniSectionKey("setting", "deletedays", filePath);
            if (sitestring.Trim() != string.Empty)
            {
                deletedays = decimal.Parse(sitestring);
            }

            sitestring = iniClass.GetIniSectionKey("setting", "firstUpdate", filePath);
            // Only "true" turns this on; a blank value gives false.
            if (sitestring.Trim().ToLower() == "true")
            {
                firstUpdate = true;
            }
            else 
            {
                firstUpdate = false;
            }

            sitestring = iniClass.GetIniSectionKey("setting", "isloadImage", filePath);
            // An exactly empty value counts as true, but the empty check is made without Trim. A
            // value of spaces only therefore fails both tests and gives false.
            if (sitestring.Trim().ToLower() == "true" || sitestring == string.Empty)
            {
                isLoadImage = true;
            }
            else
            {
                isLoadImage = false;
            }

            sitestring = iniClass.GetIniSectionKey("setting", "isDeleteUnbooked", filePath);
            if (sitestring.Trim().ToLower() == "true" || sitestring == string.Empty)
            {
                deleteUnbooked = true;
            }
            else
            {
                deleteUnbooked = false;
            }

            sitestring = iniClass.GetIniSectionKey("setting", "haveRemindSet", filePath);
            if (sitestring.Trim().ToLower() == "true")
            {
                haveRemindSet = true;
            }
            else
            {
                haveRemindSet = false;
            }

            sitestring = iniClass.GetIniSectionKey("setting", "lastUpdateTime", filePath);
            if (sitestring.Trim() != string.Empty)
            {
                // A date that cannot be parsed is ignored, and the previous lastUpdateTime is
                // kept.
                try
                {
                    lastUpdateTime = DateTime.Parse(sitestring);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 存储ini
        /// </summary>
        /// <returns>是否修改成功</returns>
        public bool saveIni()
        {
            // bool.ToString writes "True" or "False", which loadIni lowercases before comparing,
            // so the flags round-trip.
            iniClass.SetIniSectionKey("setting", "updatemode", updatemode.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "updateTime", updateTime.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "isdelete", isdelete.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "deletedays", deletedays.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "firstUpdate", firstUpdate.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "isloadImage", isLoadImage.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "isDeleteUnbooked", deleteUnbooked.ToString(), filePath);
            iniClass.SetIniSectionKey("setting", "haveRemindSet", haveRemindSet.ToString(), filePath);
            // A fixed format is used so the stored time does not depend on culture date patterns.
            iniClass.SetIniSectionKey("setting", "lastUpdateTime", lastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss"), filePath);

            //把ini文件上传到服务器，若上传失败，就再试一次。
            RssFileManage rfm = new RssFileManage();
            // The upload runs after every key is written, so the whole file is sent. There are at
            // most two attempts, and the result reports only the last one. The local file is
            // already updated whatever the outcome.
            bool uploadIniSuc = rfm.UploadIni();
            if (!uploadIniSuc)
            {
                uploadIniSuc = rfm.UploadIni();
            }

            return uploadIniSuc;
        }     
    }
}
