/*
 * Lets the user edit the list of device folders searched for photos, stored under the current
 * user's registry key SoftWare\PCSuite\Photo in a value named Folders. LoadConfiguration splits
 * that pipe-separated value into list view rows, then appends the device's My Pictures folder and,
 * when a storage card directory exists, its DCIM folder. folderPathList records the paths added to
 * the list view and is what the add button's duplicate check consults. On OK the rows are joined
 * back into the value, leaving out the two system rows because they are recomputed on every load.
 * OK and Cancel hide the form and set DialogResult for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using WindowsMobile;

namespace SolvaVel.UILibrary
{
    public partial class PhotoFolderConfig : selmevio.ndWin32.GuiBaseForm
    {
        /// <summary>
        /// Paths of the rows shown in the list view, appended on load and add and removed on
        /// delete; btnAdd_Click compares new picks against it ignoring case.
        /// </summary>
        private List<String> folderPathList;
        /// <summary>
        /// Supplies the storage card root through FlashCard, from which the camera folder path is
        /// built in load, save and delete.
        /// </summary>
        private DeviceFolder deviceFolder;

        public PhotoFolderConfig()
        {
            folderPathList = new List<String>();
            deviceFolder = new DeviceFolder();
            // InitializeComponent must run before LoadConfiguration, because loading adds rows to
            // lvwFolderList.
            InitializeComponent();
            LoadConfiguration();
        }
        private void LoadConfiguration()
        {
            // Any exception while loading is swallowed by the empty catch below, so the form opens
            // with whatever rows were added before the failure.
            try
            {
                Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.CurrentUser;
                // CreateSubKey opens the key or creates it when missing, so a first run gets a key
                // that has no Folders value yet.
                Microsoft.Win32.RegistryKey RegConfig = regRoot.CreateSubKey("SoftWare\\PCSuite\\Photo");
                // Builds the window region from the background image before the list is filled.
                PhotoFolderConfig_Resize(this, new EventArgs());
                if (RegConfig != null)
                {
                    // A first run has no saved list yet: it reads as empty, so the system folders
                    // are still listed.
                    object folderConfigObj = RegConfig.GetValue("Folders", string.Empty);
                    if (folderConfigObj != null)
                    {
                        string folderConfig = folderConfigObj.ToString();
                        // The stored format is each path followed by a pipe, for example
                        // \A\Pics\|\B\|, and RemoveEmptyEntries drops the empty piece after the
                        // final separator.
                        String[] folderPathArray = folderConfig.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        if (folderPathArray.GetLength(0) > 0)
                        {
                            
                            foreach (String folderPath in folderPathArray)
                            {
                                // The display name is the segment between the last two
                                // backslashes, so saved paths are expected to end in one: for
                                // \A\Pics\ (8 chars) length is 7, firstIndex is 2 and Substring(3,
                                // 4) gives Pics.
                                if (folderPath.Length > 1 && folderPath.IndexOf("\\") != -1)
                                {
                                    int length = folderPath.LastIndexOf("\\");
                                    int firstIndex = folderPath.LastIndexOf("\\", length - 1);
                                    ListViewItem lvi = this.lvwFolderList.Items.Add(folderPath.Substring(firstIndex + 1, length - firstIndex - 1));
                                    lvi.SubItems.Add(folderPath);
                                    this.folderPathList.Add(folderPath);

                                }
                                else if (folderPath.Length > 0)//长度为1 ,也就是根目录。
                                {
                                    ListViewItem lvi = this.lvwFolderList.Items.Add(folderPath);
                                    lvi.SubItems.Add(folderPath);
                                    this.folderPathList.Add(folderPath);
                                }
                            }
                        }
                        #region 加入系统默认的文件夹
                        // Trimming and then re-adding backslashes gives the My Pictures path
                        // exactly one leading and one trailing backslash, for example A\Pics
                        // becomes \A\Pics\, which the name extraction below relies on; this row is
                        // added on every load and never stored.
                        string myPhotoPath = @"\" + Device.Instance.RAPI.GetDeviceSystemFolderPath(SystemFolders.MyPictures).Trim("\\".ToCharArray()) + @"\";
                        int tempLength = myPhotoPath.LastIndexOf("\\");
                        int tempFirstIndex = myPhotoPath.LastIndexOf("\\", tempLength - 1);
                        ListViewItem lviMyPhoto = lvwFolderList.Items.Add(myPhotoPath.Substring(tempFirstIndex + 1, tempLength - tempFirstIndex - 1));
                        lviMyPhoto.SubItems.Add(myPhotoPath);
                        folderPathList.Add(myPhotoPath);
                        #endregion

                        #region 加入相机目录
                        //获取存储卡路径；
                        string FlashCardPath;
                        string CameraPath;
                        // The camera row appears only when a storage card path is known and that
                        // directory exists on the device; trailing backslashes are trimmed before
                        // DCIM is appended, so a card root of \Card\ gives \Card\DCIM\.
                        if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                        {
                            FlashCardPath = deviceFolder.FlashCard;
                            if (!string.IsNullOrEmpty(FlashCardPath) && DirectoryDevice.Exists(FlashCardPath))
                            {
                                CameraPath = FlashCardPath.TrimEnd("\\".ToCharArray()) + @"\DCIM\";
                                // Skipped when a saved entry already has exactly this path
                                // (case-sensitive); otherwise both the path and its lower-case
                                // form are recorded in folderPathList.
                                if (!folderPathList.Contains(CameraPath))
                                {
                                    ListViewItem lviCamera = lvwFolderList.Items.Add(Resource.GetInstance().GetString("Photos.TreeNode.Camera"));
                                    lviCamera.SubItems.Add(CameraPath);
                                    this.folderPathList.Add(CameraPath);
                                    this.folderPathList.Add(CameraPath.ToLower());
                                }
                            }
                        }
                        #endregion


                    }

                    RegConfig.Close();
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 设置页面语言
        /// </summary>
        protected override void SetInterface()
        {
            // Replaces the designer's placeholder captions with localized strings after the base
            // form has set its own.
            base.SetInterface();
            this.Text = MyResource.GetString("PhotoForm.FolderConfig");
            label1.Text = MyResource.GetString("PhotoForm.ConfigSearchFolderPrompt");
            colFolder.Text = MyResource.GetString("PhotoForm.Config.FolderName");
            colFolderPath.Text = MyResource.GetString("PhotoForm.Config.FolderPath");
            btnAdd.ndText = MyResource.GetString("PhotoFolderCinfig.Button.Add");
            btnDelete.ndText = MyResource.GetString("Common.Button.Delete");
            btnOk.ndText = MyResource.GetString("Common.Button.OK");
            btnCancel.ndText = MyResource.GetString("Coverage.Btn.Cancel");
        }

        /// <summary>
        /// 设置皮肤
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            // The background must be set before the PhotoFolderConfig_Resize call at the end,
            // because the window region is cut from this image.
            this.ndGuiBackground = MyResourceDLL.GetImage("background_white_small");
            
            this.btnAdd.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnAdd.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnAdd.ndImageMouseLeave = MyResourceDLL.GetImage("button1");
            this.btnDelete.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnDelete.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnDelete.ndImageMouseLeave = MyResourceDLL.GetImage("button1");
            this.btnOk.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnOk.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnOk.ndImageMouseLeave = MyResourceDLL.GetImage("button1");
            this.btnCancel.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnCancel.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnCancel.ndImageMouseLeave = MyResourceDLL.GetImage("button1");
            this.PhotoFolderConfig_Resize(null, null);
        }


		private void btnAdd_Click(object sender, EventArgs e)
		{
            DeviceFolderBrowserDialog fbd = new DeviceFolderBrowserDialog();
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                string path = fbd.SelectedPath;
                // Duplicates are rejected ignoring case: every recorded path is lower-cased and
                // compared with the lower-cased pick, and a match shows an info message instead of
                // adding a row.
                List<String> lowerPath = new List<string>();
                foreach (var item in folderPathList)
                {
                    lowerPath.Add(item.ToLower());
                }
                //如果列表中尚未加入该文件夹
                if (!folderPathList.Contains(path) && !lowerPath.Contains(path.ToLower()))
                {
                    folderPathList.Add(path);
                    ListViewItem lvi = this.lvwFolderList.Items.Add(GetFolderFriendlyName(path));
                    lvi.SubItems.Add(path);
                }
                else
                {
                    MessageBox.Show(Resource.GetInstance().GetString("Photo.Message.AddFolder"), Resource.GetInstance().GetString("Common.Message.Info")
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
		}
        /// <summary>
        /// 获取文件夹路径的显示名称(代替了原文件夹 辨识度不高的名称)
        /// </summary>
        private string GetFolderFriendlyName(string folderPath)
        {
            // Above one character the segment between the last two backslashes is taken, so the
            // path should end in a backslash; a one-character path is treated as the root and
            // returned as is, and an empty path yields an empty name.
            if (folderPath.Length > 1)//一级文件夹
            {
                int length = folderPath.LastIndexOf("\\");
                int firstIndex = folderPath.LastIndexOf("\\", length - 1);
                return folderPath.Substring(firstIndex + 1, length - firstIndex - 1);
            }
            else if (folderPath.Length == 1)//根目录
            {
                return folderPath;
            }
            return string.Empty;
        }

        /// <summary>
        /// 保存文件夹目录；
        /// </summary>
        /// <param name="configString">文件夹目录</param>
        private bool SaveConfig(string configString)
        {
            Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.CurrentUser;
            // Opens or creates the same key LoadConfiguration reads; false is returned only when
            // no key is obtained, while exceptions from SetValue reach the caller.
            Microsoft.Win32.RegistryKey RegConfig = regRoot.CreateSubKey("SoftWare\\PCSuite\\Photo");
            if (RegConfig != null)
            {
                RegConfig.SetValue("Folders", configString);
                RegConfig.Close();
            }
            else
            {
                return false;
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            #region 保存配置文件
            // An empty list stores an empty value, which later loads as no custom folders.
            if (lvwFolderList.Items.Count > 0)
            {
                StringBuilder sbConfigString = new StringBuilder();


                //系统图片文件夹
                string myPhotoPath = @"\" + Device.Instance.RAPI.GetDeviceSystemFolderPath(SystemFolders.MyPictures).Trim("\\".ToCharArray()) + @"\";
                // tempLength and tempFirstIndex pick out the My Pictures display name, used below
                // to recognise that row.
                int tempLength = myPhotoPath.LastIndexOf("\\");
                int tempFirstIndex = myPhotoPath.LastIndexOf("\\", tempLength - 1);
                //系统相机文件夹
                string CameraPath ="";
                // CameraPath stays empty when no card directory exists, which turns off the camera
                // exclusion in the loop below.
                if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                {
                    string FlashCardPath = deviceFolder.FlashCard;
                    if (!string.IsNullOrEmpty(FlashCardPath) && DirectoryDevice.Exists(FlashCardPath))
                    {
                        CameraPath = FlashCardPath.TrimEnd("\\".ToCharArray()) + @"\DCIM\";
                    }
                }

                // A row is left out when its name equals the My Pictures folder name, or when it
                // is the camera row with the current DCIM path; matching is by display name, so a
                // custom folder whose last segment has that same name is not written either. Every
                // other path is written followed by a pipe.
                foreach (ListViewItem lvi in lvwFolderList.Items)
                {
                    // 如果是系统图片文件夹 或是系统相机文件夹 不保存 会动态读取
                    if (!(lvi.SubItems[0].Text == myPhotoPath.Substring(tempFirstIndex + 1, tempLength - tempFirstIndex - 1))
                        && !(!string.IsNullOrEmpty(CameraPath) && lvi.SubItems[0].Text == Resource.GetInstance().GetString("Photos.TreeNode.Camera") && lvi.SubItems[1].Text == CameraPath))
                    {
                        sbConfigString.Append(lvi.SubItems[1].Text + "|");
                    }
                }

                SaveConfig(sbConfigString.ToString());
            }
            else
            {
                SaveConfig("");
            }           
            #endregion

            // Hide keeps the form instance alive, and the caller reads DialogResult to learn which
            // button closed it.
            this.DialogResult = DialogResult.OK;
            this.Hide();

        }
        /// <summary>
        /// 删除文件夹；
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvwFolderList.SelectedItems.Count > 0)
            {
                string folderPath = string.Empty;

                #region 系统图片文件夹
                string myPhotoPath = @"\" + Device.Instance.RAPI.GetDeviceSystemFolderPath(SystemFolders.MyPictures).Trim("\\".ToCharArray()) + @"\";
                int tempLength = myPhotoPath.LastIndexOf("\\");
                int tempFirstIndex = myPhotoPath.LastIndexOf("\\", tempLength - 1);
                //系统相机文件夹
                string CameraPath = "";
                if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                {
                    string FlashCardPath = deviceFolder.FlashCard;
                    if (!string.IsNullOrEmpty(FlashCardPath) && DirectoryDevice.Exists(FlashCardPath))
                    {
                        CameraPath = FlashCardPath.TrimEnd("\\".ToCharArray()) + @"\DCIM\";
                    }
                }

                // Collects the system rows, matched by the same name and camera-path tests as in
                // btnOk_Click.
                List<ListViewItem> systemList = new List<ListViewItem>();
                foreach (ListViewItem lvi in lvwFolderList.Items)
                {
                    if ((lvi.Text == myPhotoPath.Substring(tempFirstIndex + 1, tempLength - tempFirstIndex - 1)
                        || (!string.IsNullOrEmpty(CameraPath) && lvi.Text == Resource.GetInstance().GetString("Photos.TreeNode.Camera") && lvi.SubItems[1].Text == CameraPath)))
                    {
                        systemList.Add(lvi);
                    }
                }

                // A selected system row is refused with a message and stays in the list.
                if (lvwFolderList.SelectedItems[0].Text == myPhotoPath.Substring(tempFirstIndex + 1, tempLength - tempFirstIndex - 1)
                        || (!string.IsNullOrEmpty(CameraPath) && lvwFolderList.SelectedItems[0].Text == Resource.GetInstance().GetString("Photos.TreeNode.Camera") && lvwFolderList.SelectedItems[0].SubItems[1].Text == CameraPath))
                {
                    if (systemList.Count > 0)
                    {
                        MessageBox.Show(MyResource.GetString("Label.Message.NoDeleteSystemFolder"), MyResource.GetString(""), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                #endregion

                #region 自定文件夹
                else
                {
                    // A custom row is removed from folderPathList, by exact path text, and from
                    // the list view.
                    folderPath = lvwFolderList.SelectedItems[0].SubItems[1].Text;
                    folderPathList.Remove(folderPath);
                    lvwFolderList.Items.Remove(lvwFolderList.SelectedItems[0]);
                }
                #endregion
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved; rows added or deleted remain only in this hidden form instance.
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void PhotoFolderConfig_Resize(object sender, EventArgs e)
        {
            // Cuts the window shape from the background image; it runs on each resize, during load
            // and after the skin is applied.
            BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }






    }
}
