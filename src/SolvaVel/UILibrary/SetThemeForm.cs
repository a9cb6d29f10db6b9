/*
 * Lets the user browse themes online, pick theme packages (.tsk zips) from a folder on this
 * computer or from the phone, preview the first picture inside one, apply it to the phone and undo
 * applied themes. The constructor reads the phone's screen size and OS into wd, builds the theme
 * site's query from them and, over ActiveSync, downloads and previews the phone's current theme.
 * Previews unpack a package with DeCompression, release the old picture with DisposeImage and show
 * the new one through OpenFile; packages on the phone are first downloaded to the temp folder.
 * MakeCurrent keeps currentThemeFileName and the oldThemeFileName stack in step, and
 * btnUndoSelect_Click pops that stack.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;

using System.Text;
using SolvaVel.UILibrary.Wallpaper;
using solvaVel;


using ICSharpCode.SharpZipLib.Zip;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// SetThemeForm
    /// </summary>
    public partial class SetThemeForm : selmevio.ndWin32.GuiBaseForm
    {
        public SetThemeForm()
        {
            // wd carries the phone's screen size and OS; Setting sizes the preview from it and
            // GetSystemType reads its OS.
            wd = new SolvaVel.UILibrary.Wallpaper.WallData();
            // Empty means the current theme is not known, and MakeCurrent then has nothing to push
            // for Undo.
            currentThemeFileName = string.Empty;
            m_Percent = 100;
            strFilePath = selmevio.ndiPhone.PublicModule.gstrAppFolder + "ND.jpg";
            fileName = selmevio.ndiPhone.PublicModule.gstrAppFolder + "\\Wall.jpg";
            // Both dictionaries map a list entry's file name to the full path it came from, on
            // this computer and on the phone; the list views hold only the names.
            fileList = new Dictionary<string, string>();
            phoneThemeList = new Dictionary<string, string>();
            // A stack of phone theme paths: MakeCurrent pushes the replaced theme and Undo pops
            // the last one.
            oldThemeFileName = new List<string>();

            // Controls are created here, so every control setting below has to come after it.
            InitializeComponent();

            #region 设置控件

            ///控件外观设置
            selmevio.ndWin32.WaitForm wf = new selmevio.ndWin32.WaitForm();
            wf.ShowAndSetText(MyResource.GetString("Wait.Connect"));

            // The designed size is kept before anything resizes the form; Setting grows the form
            // from it.
            oldwidth = this.Width;
            oldheight = this.Height;
            label.Text = string.Empty;

            // Global layer is UI Resource Object.
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnAppTheme.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnAppTheme.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnAppTheme.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnSelectFolder.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnSelectFolder.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnSelectFolder.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnDelPhoneTheme.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnDelPhoneTheme.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnDelPhoneTheme.MouseLeaveImage = MyResourceDLL.GetImage("button1");
            this.btnDelPhoneTheme.LabelText = MyResource.GetString("Theme.Delete");

            this.btnUndoSelect.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnUndoSelect.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnUndoSelect.MouseLeaveImage = MyResourceDLL.GetImage("button1");
            this.btnUndoSelect.LabelText = MyResource.GetString("Theme.Undo");

            // 语言资源设置
            this.Text = MyResource.GetString("Theme.Form.Title");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            this.btnSelectFolder.LabelText = MyResource.GetString("Theme.SelectFolder");
            this.btnAppTheme.LabelText = MyResource.GetString("Theme.Apply");

            this.plMainFunction.Pages.Add(new selmevio.ndiPhone.TabPanelPage(this.webBrowser, MyResource.GetString("Theme.NetWork")));
            // The computer tab is added only over ActiveSync, between the network and phone tabs.
            if (solvaVel.WatcherDllImport.GetCurrentConnectDevice() == DeviceType.DeviceType_ActiveSync) {
                this.plMainFunction.Pages.Add(new selmevio.ndiPhone.TabPanelPage(this.plPC, MyResource.GetString("Theme.PC")));
            }
            this.plMainFunction.Pages.Add(new selmevio.ndiPhone.TabPanelPage(this.plPhone, MyResource.GetString("Theme.Phone")));
            // Any change to txtFolder's text relists the packages through txtFolder_TextChanged.
            this.selectFolderDig.SetBrowseButton(this.txtFolder, this.btnSelectFolder);

            base.AddToControl(this.btnExit);

            #endregion

            #region 获取手机信息
            solvaVel.PhoneData.SystemData phoneInfo = new solvaVel.PhoneData.SystemData();  // 获取手机相关信息
            // Both fields are needed; with either missing the size falls back to 240 x 320, the
            // size Setting treats as the base the form was laid out for.
            if (phoneInfo.currentFileds.Contains(31) && phoneInfo.currentFileds.Contains(32))   // 手机宽度和高度
            {
                wd.Width = (int)phoneInfo.currentFileds[31];
                wd.Height = (int)phoneInfo.currentFileds[32];
            }
            else
            {
                wd.Width = 240;
                wd.Height = 320;
            }
            // Without field 3 the OS is taken as 2, which the query below turns into Pocket PC;
            // fields 36 and 34 are read only when field 3 is present, otherwise MenuY and ShellY
            // keep what WallData starts with.
            if (phoneInfo.currentFileds.Contains(3))		// 是否是S60手机系统
            {
                wd.OS = (int)phoneInfo.currentFileds[3];
                if (phoneInfo.currentFileds.Contains(36))
                {
                    wd.MenuY = (int)phoneInfo.currentFileds[36];
                }
                if (phoneInfo.currentFileds.Contains(34))
                {
                    wd.ShellY = (int)phoneInfo.currentFileds[34];
                }
            }
            else
            {
                wd.OS = 2;
            }

            // Over ActiveSync the system type is the phone's OS number, otherwise it is 1, the S60
            // case; an OS number other than 1, 2 or 3 matches no case and adds no system part to
            // the query.
            int SystemType = 0;
            StringBuilder url = new StringBuilder();
            if (solvaVel.WatcherDllImport.GetCurrentConnectDevice() == DeviceType.DeviceType_ActiveSync)
            {
                SystemType = GetSystemType();		// 获取系统类型
                url.Append("http://themes.example/mini/wm/theme/index.php?");
            }
            else
            {
                SystemType = 1;
                url.Append("http://themes.example/mini/s60/theme/index.php?");
            }
            // For example, ActiveSync with OS 3 and a 480 x 640 screen gives the query
            // psys=sp&psysver=6.0&resolution=480*640.
            switch (SystemType)	// 以下根据系统类型来拼接URL
            {
                case 2:		    // PPC
                    url.Append("psys=ppc&psysver=6.0");
                    break;
                case 3:		    // Smartphone
                    url.Append("psys=sp&psysver=6.0");
                    break;
                case 1:	        // S60系统
                    url.Append("psys=s60&psysver=3");
                    break;
                default: 
                    break;
            }
            if (solvaVel.WatcherDllImport.GetCurrentConnectDevice() == DeviceType.DeviceType_ActiveSync)
            {
                // The resolution is added only over ActiveSync; an S60 query carries just the
                // system part.
                url.Append("&resolution=" + wd.Width.ToString() + "*" + wd.Height.ToString());

                #region 显示手机当前主题
                // Form and preview are sized to the phone screen before any picture is put in.
                Setting(true);
                IntPtr ptrThemeInfo = IntPtr.Zero;
                int themeLeng = 0;
                // The call fills a buffer with the theme information and its length; nothing is
                // shown when it fails or gives no bytes.
                if (solvaVel.WatcherDllImport.GetCurrentTheme(ref ptrThemeInfo, ref themeLeng) && themeLeng > 0)
                {
                    solvaVel.PhoneData.Win32DataReader Reader = new solvaVel.PhoneData.Win32DataReader(ref ptrThemeInfo, themeLeng);

                    string szThemeFile = string.Empty;
                    // Only a leading zero is followed by the theme path, which comes after one
                    // more Int32 that is read and discarded; any other leading value leaves the
                    // path empty and nothing is previewed.
                    Int32 datalength = Reader.ReadInt32();
                    if (datalength==0)
                    {
                        Reader.ReadInt32();
                        szThemeFile = Reader.ReadString();
                    }

                    if (szThemeFile.Length > 0)
                    {
                        // Kept even if the download or unpacking below fails, so a later apply can
                        // still push it for Undo.
                        currentThemeFileName = szThemeFile;
                        // The package is copied to the temp folder under its own file name, e.g. a
                        // phone path ending in Blue.tsk gives <temp>Blue.tsk; Path.GetTempPath
                        // ends in a separator, so plain concatenation works.
                        string strFileTemp = Path.GetTempPath() + Path.GetFileName(szThemeFile);
                        solvaVel.WatcherDllImport.DownLoadFile(solvaVel.WatcherDllImport.GetCurrentConnectDevice(), false, szThemeFile, strFileTemp, null);
                        if (File.Exists(strFileTemp))
                        {
                            string szOutPath = string.Empty;
                            DeCompression(strFileTemp, ref szOutPath);
                            if (szOutPath.Length > 0)
                            {
                                // The old picture is released before OpenFile puts a new one in.
                                DisposeImage();
                                OpenFile(szOutPath);
                            }
                        }
                    }
                }
                #endregion
            }
            // The web tab loads only once the query is complete.
            this.webBrowser.Url = new Uri(url.ToString());	// 连接到网络主题的相关URL
            // The wait form stays up through all the phone calls above.
            wf.Close();
            #endregion
        }

        #region 事件函数

        void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>The preview takes the phone's screen size; the form grows with a screen larger than it was laid out for.</summary>
        private void Setting(bool resize)
        {
            // For example, a 480 x 640 screen adds 240 and 320 to the designed width and height; a
            // 176 x 208 screen adds nothing, as Math.Max clips the difference at zero.
            if (resize)
                this.Size = new System.Drawing.Size(oldwidth + Math.Max(0, wd.Width - 240), oldheight + Math.Max(0, wd.Height - 320));
            // The preview box matches the screen whether or not the form is resized, so a smaller
            // screen gets a smaller preview inside the unchanged form.
            picBoxShow.Size = new System.Drawing.Size(wd.Width, wd.Height);
        }

        /// <summary>The phone's system as the theme site names it: its OS number (2 Pocket PC, 3 Smartphone).</summary>
        private int GetSystemType()
        {
            // The S60 case does not come through here: the constructor uses 1 directly when not on
            // ActiveSync.
            return wd.OS;
        }

        /// <summary>Unpacks a theme package (a zip) into its own temp folder; outPath stays empty when it is no package.</summary>
        private void DeCompression(string file, ref string outPath)
        {
            // For example, <temp>Blue.tsk unpacks into <temp>NDTheme\Blue; packages with the same
            // name from different places share this folder.
            string folder = Path.Combine(Path.Combine(Path.GetTempPath(), "NDTheme"), Path.GetFileNameWithoutExtension(file));
            try
            {
                // An earlier unpacking is removed first so its files can't be mixed with this
                // package's and picked up by OpenFile.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                // The null file filter takes every entry of the zip.
                new FastZip().ExtractZip(file, folder, null);
                outPath = folder;
            }
            catch (Exception)
            {
                // Any failure, from deleting the old folder to a file that is no zip, ends here
                // with outPath empty, which callers read as nothing to show.
                outPath = string.Empty;
            }
        }

        private void DisposeImage()
        {
            // The image is disposed as well as cleared so its GDI+ resources are freed at once; a
            // box with no picture is left alone.
            if (picBoxShow.Image != null)
            {
                picBoxShow.Image.Dispose();
                picBoxShow.Image = null;
            }
        }

        /// <summary>Shows the first picture of an unpacked theme (its wallpaper) as the preview.</summary>
        private void OpenFile(string folder)
        {
            // Every subfolder is searched, and the first file, in the order Directory.GetFiles
            // returns them, whose extension is in the list wins; ToLower lets .JPG count too. With
            // no picture in the package the box stays empty and the label keeps its old text.
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                if (Array.IndexOf(new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }, Path.GetExtension(file).ToLower()) >= 0)
                {
                    // The bytes are decoded from memory and copied into a new Bitmap, so neither
                    // the file nor the decoded image stays in use and the next DeCompression can
                    // delete the folder.
                    using (System.Drawing.Image decoded = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                        picBoxShow.Image = new System.Drawing.Bitmap(decoded);
                    // The label shows the unpacked folder's name, which is the package name
                    // without its extension.
                    label.Text = Path.GetFileName(folder);
                    return;
                }
        }

        /// <summary>
        /// The old picture is released even when unpacking fails, so a package that can't be read
        /// leaves an empty preview rather than the previous theme.
        /// </summary>
        private void Preview(string themeFile)
        {
            string outPath = string.Empty;
            DeCompression(themeFile, ref outPath);
            DisposeImage();
            if (outPath.Length > 0)
                OpenFile(outPath);
        }

        /// <summary>
        /// The phone's theme list is filled just before the form appears, after the base class has
        /// done its own preparing.
        /// </summary>
        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            ListPhoneThemes();
        }

        /// <summary>Lists the theme packages (.tsk) in the folder chosen on this computer.</summary>
        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the text, typed or not; map and list are emptied first, so a
            // folder that doesn't exist, or a half-typed path, leaves them empty.
            fileList.Clear();
            lvPCTheme.Items.Clear();
            if (Directory.Exists(txtFolder.Text))
                foreach (string file in Directory.GetFiles(txtFolder.Text, "*.tsk"))
                {
                    fileList[Path.GetFileName(file)] = file;
                    lvPCTheme.Items.Add(Path.GetFileName(file));
                }
        }

        private void lvPCTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also fire when an item is deselected, leaving nothing selected;
            // those are passed over.
            if (lvPCTheme.SelectedItems.Count > 0)
                Preview(fileList[lvPCTheme.SelectedItems[0].Text]);
        }

        /// <summary>The themes on the phone, in \Windows and \My Documents.</summary>
        private void ListPhoneThemes()
        {
            phoneThemeList.Clear();
            lvPhoneTheme.Items.Clear();
            // Entries are keyed by file name alone, so a name found in both folders shows twice
            // and both entries resolve to the \My Documents\ path, the later write to the map.
            foreach (string folder in new[] { "\\Windows\\", "\\My Documents\\" })
                foreach (WindowsMobile.FileItem file in WindowsMobile.DirectoryDevice.GetFiles(folder))
                    if (file.FileName.ToLower().EndsWith(".tsk"))
                    {
                        phoneThemeList[file.FileName] = file.FileFullPath;
                        lvPhoneTheme.Items.Add(file.FileName);
                    }
        }

        private void lvPhoneTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The package is downloaded from the phone to the temp folder first, then previewed
            // like a local one.
            if (lvPhoneTheme.SelectedItems.Count > 0)
                Preview(DownLoad(phoneThemeList[lvPhoneTheme.SelectedItems[0].Text]));
        }

        private static string DownLoad(string phoneFile)
        {
            // Turning backslashes into slashes still leaves Path.GetFileName the last name, e.g.
            // \My Documents\Blue.tsk gives <temp>Blue.tsk.
            string local = Path.GetTempPath() + Path.GetFileName(phoneFile.Replace('\\', '/'));
            // Whether the download worked is not checked here; if no file arrives, DeCompression
            // fails and the preview is left empty.
            solvaVel.WatcherDllImport.DownLoadFile(solvaVel.WatcherDllImport.GetCurrentConnectDevice(), false, phoneFile, local, null);
            return local;
        }

        /// <summary>Makes a theme on the phone current; the one it replaces can be brought back with Undo.</summary>
        private void MakeCurrent(string phoneFile, bool keepOld)
        {
            // If the phone refuses the theme nothing changes: no Undo entry, no relisting, no
            // preview.
            if (!solvaVel.WatcherDllImport.SetCurrentTheme(phoneFile))
                return;
            // For example, with A current, applying B and then C leaves the stack A, B with C
            // current; Undo then makes B current and leaves A.
            if (keepOld && currentThemeFileName.Length > 0)
                oldThemeFileName.Add(currentThemeFileName);
            currentThemeFileName = phoneFile;
            // The list is read again, since applying a copied package may have added a file to the
            // phone.
            ListPhoneThemes();
            // The preview is taken from the phone's copy, so it shows what was applied.
            Preview(DownLoad(phoneFile));
        }

        /// <summary>Copies the chosen theme to the phone's documents and makes it the phone's theme.</summary>
        private void btnAppTheme_Click(object sender, EventArgs e)
        {
            if (lvPCTheme.SelectedItems.Count == 0)
                return;
            // The package always goes to \My Documents\ under its own name, one of the folders
            // ListPhoneThemes reads, so it shows in the phone list afterwards.
            string phoneFile = "\\My Documents\\" + lvPCTheme.SelectedItems[0].Text;
            // The theme is applied only when the copy succeeds, and the theme it replaces is kept
            // for Undo.
            if (new WindowsMobile.FileHelper().CopyToDevice(fileList[lvPCTheme.SelectedItems[0].Text], phoneFile))
                MakeCurrent(phoneFile, true);
        }

        private void btnDelPhoneTheme_Click(object sender, EventArgs e)
        {
            // Nothing is asked without a selection, and the file is deleted only on Yes.
            if (lvPhoneTheme.SelectedItems.Count > 0 && MessageBox.Show(this, MyResource.GetString("Common.Message.DeleteConfirm"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                WindowsMobile.FileDevice.Delete(phoneThemeList[lvPhoneTheme.SelectedItems[0].Text]);
                // The phone list is read again so the deleted theme disappears from it.
                ListPhoneThemes();
            }
        }

        /// <summary>Brings back the theme the phone had before the last one applied.</summary>
        private void btnUndoSelect_Click(object sender, EventArgs e)
        {
            if (oldThemeFileName.Count > 0)
            {
                // The last theme pushed is the first brought back.
                string previous = oldThemeFileName[oldThemeFileName.Count - 1];
                oldThemeFileName.RemoveAt(oldThemeFileName.Count - 1);
                // Passing false keeps the theme being left from being pushed again, so repeated
                // Undo walks back through earlier themes.
                MakeCurrent(previous, false);
            }
        }

        #endregion
    }
}
