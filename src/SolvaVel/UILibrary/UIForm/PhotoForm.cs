/*
 * Browses the connected phone's pictures and backs them up to a network server. A tree lists the
 * phone's picture folders under Phone and the server's backups under NetWork; selecting a folder
 * copies its pictures to a temp folder and shows them as tiles. The viewer reaches the pictures
 * through IPhotoSource by their place in images. LoadPictures rebuilds images and currentIndex,
 * tile clicks set currentIndex, and Backup, ViewPicture and RemoveImageByIndex read them.
 */
namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndiPhone;
    using selmevio.ndWin32;
    using solvaVel;
    using System.Collections.Generic;

    public partial class PhotoForm : GuiBaseForm, IPhotoSource
    {
        
        /// <summary>
        /// Order matters here. The temp folder must exist before pictures are copied into it, and
        /// ImgRoot must be set before LoadTree reads its folders; the wait form stays up until the
        /// first folder is selected.
        /// </summary>
        public PhotoForm(Resource resource)
        {
            this.TempPath = PublicModule.gstrTempFolder + @"Camera\";
            this.ImgRoot = string.Empty;
            this.StateText = string.Empty;
            this.currentType = OperatorType.Local;
            this.strPhoneTag = "Phone";
            this.strNetWorkTag = "NetWork";
            this.CurrentWorkStatus = WorkStatus.Finished;
            
            this.backupList = new List<BackupInfo>();
            this.backupHelper = new NdVPNHelper();
            base.Resource = resource;
            InitializeComponent();

            WaitForm waitForm = new WaitForm();
            waitForm.ShowAndSetText(MyResource.GetString("Wait.Connect"));
            if (!System.IO.Directory.Exists(this.TempPath))
            {
                System.IO.Directory.CreateDirectory(this.TempPath);
            }
            this.NotifyCallback = new OnFSOperationState(this.FSOperationStateCallback);
            this.ImgRoot = this.GetImageRoot(WatcherDllImport.GetCurrentConnectDevice());
            this.SwitchOperatorMode(this.currentType);
            // With automatic progress text off, the count text set in ndProgress_ValueChanged and
            // Backup's error text are what the bar shows.
            this.ndProgress.AutoProgressText = false;
            this.ndProgress.AutoProgressCenter = false;
            this.ndProgress.ValueChanged += new ndProgressBar.ValueChangedHandler(this.ndProgress_ValueChanged);


            this.AddToControl(this.btnExit);
            this.AddToControl(this.btnExport);
            this.AddToControl(this.btnDelete);
            this.AddToControl(this.btnNetBackup);
            this.AddToControl(this.btnNetRestore);

            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnAdd.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnAdd.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnAdd.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnDelete.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnDelete.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnDelete.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnEdit.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnEdit.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnEdit.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnExport.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExport.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExport.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnReSelect.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnReSelect.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnReSelect.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnSelectAll.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnSelectAll.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnSelectAll.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnUnSelect.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnUnSelect.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnUnSelect.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnNetBackup.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnNetBackup.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnNetBackup.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnNetRestore.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnNetRestore.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnNetRestore.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnView.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnView.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnView.MouseLeaveImage = MyResourceDLL.GetImage("button1");


            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.LoadTree();
            // Selecting the first phone folder raises AfterSelect, which loads its pictures. This
            // needs at least one folder under the image root, because Nodes[0].Nodes[0] throws
            // otherwise.
            this.tvCategory.SelectedNode = this.tvCategory.Nodes[0].Nodes[0];
            waitForm.Close();
        }

        private void item_DoubleClick(object sender, System.EventArgs e)
        {
            this.ViewPicture();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        [System.Serializable]
        public partial class BackupInfo
        {
            /// <summary>
            /// The name Backup uploads under, built from the local time as yyyyMMddHHmmss;
            /// AddBackup also uses it as the tree node key.
            /// </summary>
            public string FileName
            {
                get
                {
                    return this.fileName;
                }
                set
                {
                    this.fileName = value;
                }
            }

            public System.DateTime BackupDate
            {
                get
                {
                    return this.backupDate;
                }
                set
                {
                    this.backupDate = value;
                }
            }

            public string Info
            {
                get
                {
                    return this.info;
                }
                set
                {
                    this.info = value;
                }
            }
        }

        private void btnView_Click(object sender, System.EventArgs e)
        {
            this.ViewPicture();
        }

        private void btnNetBackup_Click(object sender, System.EventArgs e)
        {
            this.Backup();
        }

        /// <summary>
        /// An iPhone keeps its picture folders in its camera roll, whichever way it is connected.
        /// </summary>
        private string GetImageRoot(DeviceType device)
        {
            // The device argument is not used, so every device gets the same root.
            return @"\DCIM\";
        }

        /// <summary>
        /// Local mode works on the phone's pictures (view, network backup); network mode on the
        /// backups the server keeps.
        /// </summary>
        private void SwitchOperatorMode(OperatorType type)
        {
            this.currentType = type;
            // Both buttons act on the phone's pictures, so they are off while a NetWork node is
            // selected.
            this.btnView.Enabled = this.btnNetBackup.Enabled = type == OperatorType.Local;
        }

        /// <summary>
        /// The Phone node lists the picture folders under the image root, the NetWork node the
        /// backups the server keeps (none while it is out of reach).
        /// </summary>
        private void LoadTree()
        {
            this.tvCategory.Nodes.Clear();
            System.Windows.Forms.TreeNode phone = this.tvCategory.Nodes.Add(this.strPhoneTag, this.strPhoneTag);
            // Folder nodes use the full phone path both as key and as a string Tag; the string Tag
            // is what makes AfterSelect load pictures.
            foreach (WindowsMobile.FileItem folder in WindowsMobile.DirectoryDevice.GetDirectorys(this.ImgRoot))
                phone.Nodes.Add(folder.FileFullPath, folder.FileName).Tag = folder.FileFullPath;
            this.tvCategory.Nodes.Add(this.strNetWorkTag, this.strNetWorkTag);
            this.backupList.Clear();
            // A WebException while listing backups ends the listing quietly, leaving the NetWork
            // node with whatever was added before it; the tree still opens.
            try
            {
                foreach (string[] backup in this.backupHelper.GetBackups())
                    this.AddBackup(new BackupInfo { FileName = backup[0], BackupDate = System.DateTime.Parse(backup[1], System.Globalization.CultureInfo.InvariantCulture), Info = backup[2] });
            }
            catch (System.Net.WebException)
            {
            }
            this.tvCategory.ExpandAll();
        }

        private void AddBackup(BackupInfo backup)
        {
            this.backupList.Add(backup);
            // The node text is the name with the info in brackets, so a backup of 12 pictures
            // reads "<name> (12)". The Tag is the BackupInfo, not a string, so selecting the node
            // loads no pictures.
            this.tvCategory.Nodes[this.strNetWorkTag].Nodes.Add(backup.FileName, backup.FileName + " (" + backup.Info + ")").Tag = backup;
        }

        private void tvCategory_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // A top-level node decides by its own name and a child by its parent's: the NetWork
            // node and its backups switch to network mode, while Phone and its folders switch to
            // local mode.
            this.SwitchOperatorMode((e.Node.Parent ?? e.Node).Name == this.strNetWorkTag ? OperatorType.NetWork : OperatorType.Local);
            // Only folder nodes carry a string Tag, so selecting the Phone root or a backup leaves
            // the tiles as they were.
            if (e.Node.Tag is string)
                this.LoadPictures((string)e.Node.Tag);
        }

        /// <summary>Shows a phone folder's pictures as tiles, each copied to the temp folder first.</summary>
        private void LoadPictures(string folder)
        {
            // images and currentIndex are reset together with the tiles, so each tile's Tag
            // matches a place in the new images.
            this.pnlPictures.Controls.Clear();
            this.images = new Images();
            this.currentIndex = 0;
            WindowsMobile.FileHelper helper = new WindowsMobile.FileHelper();
            foreach (WindowsMobile.FileItem file in WindowsMobile.DirectoryDevice.GetFiles(folder))
            {
                string extension = System.IO.Path.GetExtension(file.FileName).ToLower();
                // The test is on the lower-cased extension, so IMG_1.JPG is taken, while .jpeg and
                // .gif files are skipped.
                if (extension != ".jpg" && extension != ".png" && extension != ".bmp")
                    continue;
                // Copies land in TempPath under the bare file name, so two folders holding the
                // same name share one temp file.
                string localFile = System.IO.Path.GetFullPath(this.TempPath + file.FileName);
                helper.CopyFromDevice(file.FileFullPath, localFile);
                // RemoveImageByIndex later reads the entry's Tag as a phone file path.
                this.images.Add(localFile, file.FileFullPath);
                ndPictureItem item = new ndPictureItem();
                item.Image = this.images[this.images.Count - 1].ImageData;
                // The tile remembers its place in images, which item_Click copies to currentIndex;
                // for example, the third picture kept gets 2.
                item.Tag = this.images.Count - 1;
                item.Click += new System.EventHandler(this.item_Click);
                item.DoubleClick += new System.EventHandler(this.item_DoubleClick);
                this.pnlPictures.Controls.Add(item);
            }
        }

        private void item_Click(object sender, System.EventArgs e)
        {
            this.currentIndex = (int)((System.Windows.Forms.Control)sender).Tag;
        }

        /// <summary>Opens the viewer on the last clicked picture; the folder's others are a click away.</summary>
        private void ViewPicture()
        {
            if (this.images.Count == 0)
                return;
            List<int> indexList = new List<int>();
            // The viewer gets every place from 0 to Count-1 and starts at currentIndex. With three
            // pictures and the second clicked last, it gets [0,1,2] and opens on 1.
            for (int i = 0; i < this.images.Count; i++)
                indexList.Add(i);
            using (PhotoViewForm viewForm = new PhotoViewForm(indexList, this.currentIndex, this, MyResource))
                viewForm.ShowDialog(this);
        }

        public System.Drawing.Image ViewImageByIndex(int index, ndProgressBar progressBar)
        {
            // The bytes go through a MemoryStream so the temp file is not held open. The stream is
            // left undisposed because GDI+ reads from it for the image's lifetime, and progressBar
            // is not used.
            return System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(this.images[index].ImageFilePath)));
        }

        /// <summary>This screen edits no picture.</summary>
        public bool EditImageByIndex(int index)
        {
            // The viewer redraws only on true, so its Edit button changes nothing for pictures
            // from this screen.
            return false;
        }

        /// <summary>Deletes the picture from the phone and shows its folder again.</summary>
        public void RemoveImageByIndex(int index)
        {
            string file = (string)this.images[index].Tag;
            WindowsMobile.FileDevice.Delete(file);
            // The folder is the path up to the last backslash, so \DCIM\100FOLDER\IMG_1.JPG gives
            // \DCIM\100FOLDER. Reloading renumbers the pictures so each one after the removed one
            // moves down a place, which is what PhotoViewForm.Remove expects.
            this.LoadPictures(file.Substring(0, file.LastIndexOf('\\')));
        }

        /// <summary>
        /// Sends the folder's pictures to the backup server as one backup named by the time, and
        /// lists it under the NetWork node; a failure shows on the progress bar.
        /// </summary>
        private void Backup()
        {
            // The name is the local time to the second (14 digits) and Info is the number of
            // pictures. An empty folder still yields a backup with Info "0".
            BackupInfo backup = new BackupInfo { FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss"), BackupDate = System.DateTime.Now, Info = this.images.Count.ToString() };
            this.CurrentWorkStatus = WorkStatus.Working;
            // Maximum is the picture count, and Value rises by one per upload; each change
            // rewrites the count text, so after 3 of 10 uploads it reads "3 / 10".
            this.ndProgress.Maximum = this.images.Count;
            this.ndProgress.Value = 0;
            try
            {
                for (int i = 0; i < this.images.Count; i++)
                {
                    string file = this.images[i].ImageFilePath;
                    // Uploads read the temp copies, not the phone, and name each file within the
                    // backup by its bare name.
                    this.backupHelper.Upload(backup.FileName, System.IO.Path.GetFileName(file), System.IO.File.ReadAllBytes(file));
                    this.ndProgress.Value = i + 1;
                }
                // Reached only when every upload succeeded, so a backup whose uploads stopped part
                // way is not added to the NetWork node.
                this.AddBackup(backup);
            }
            catch (System.Net.WebException ex)
            {
                // The first WebException stops the remaining uploads, and its message replaces the
                // count text.
                this.ndProgress.StateText = ex.Message;
            }
            this.CurrentWorkStatus = WorkStatus.Finished;
        }

        private void FSOperationStateCallback(int state)
        {
            this.CurrentWorkStatus = (WorkStatus)state;
        }

        private void ndProgress_ValueChanged(object sender, System.EventArgs e)
        {
            this.ndProgress.StateText = this.ndProgress.Value + " / " + this.ndProgress.Maximum;
        }
    }

    /// <summary>What the photo screen works on: the phone's pictures, or the network backups.</summary>
    public enum OperatorType
    {
        Local,
        NetWork
    }

}
