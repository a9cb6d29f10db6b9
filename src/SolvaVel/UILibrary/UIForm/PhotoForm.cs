namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndiPhone;
    using selmevio.ndWin32;
    using solvaVel;
    using System.Collections.Generic;

    public partial class PhotoForm : GuiBaseForm
    {
        
        /// <summary>
        /// Builds the photo browser for the connected device. A wait form stays up while the temp
        /// folder, image root and category tree are prepared, and it is closed only at the very
        /// end.
        /// </summary>
        public PhotoForm(Resource resource)
        {
            // Temporary files go in a Camera subfolder of the shared temp folder. PhotoViewForm
            // and EditForm build the same path, so a change here must match theirs.
            this.TempPath = PublicModule.gstrTempFolder + @"Camera\";
            this.ImgRoot = string.Empty;
            this.StateText = string.Empty;
            // Starts in local mode. SwitchOperatorMode applies it further down, once the controls
            // exist.
            this.currentType = OperatorType.Local;
            this.strPhoneTag = "Phone";
            this.strNetWorkTag = "NetWork";
            // Finished marks that no file operation is running when the form opens.
            this.CurrentWorkStatus = WorkStatus.Finished;
            
            this.backupList = new List<BackupInfo>();
            this.backupHelper = new NdVPNHelper();
            base.Resource = resource;
            // This call creates the controls, so every line that touches buttons, the tree or the
            // progress bar must come after it.
            InitializeComponent();

            WaitForm waitForm = new WaitForm();
            waitForm.ShowAndSetText(MyResource.GetString("Wait.Connect"));
            // The check only skips the create call when the folder is already there.
            if (!System.IO.Directory.Exists(this.TempPath))
            {
                System.IO.Directory.CreateDirectory(this.TempPath);
            }
            // The delegate is kept in a field so it stays alive while file-system operations
            // report their state back to this form.
            this.NotifyCallback = new OnFSOperationState(this.FSOperationStateCallback);
            // The image root is taken from the device connected at construction time and is not
            // read again here.
            this.ImgRoot = this.GetImageRoot(DllImportModule.GetCurrentConnectDevice());
            this.SwitchOperatorMode(this.currentType);
            // Automatic progress text and centering are switched off. The ValueChanged handler
            // attached below is hooked to the same bar.
            this.ndProgress.AutoProgressText = false;
            this.ndProgress.AutoProgressCenter = false;
            this.ndProgress.ValueChanged += new ndProgressBar.ValueChangedHandler(this.ndProgress_ValueChanged);


            // Only these five buttons go through AddToControl; the rest only get images.
            this.AddToControl(this.btnExit);
            this.AddToControl(this.btnExport);
            this.AddToControl(this.btnDelete);
            this.AddToControl(this.btnNetBackup);
            this.AddToControl(this.btnNetRestore);

            // Exit, Delete, Export and the two network buttons use the "button" image set. The
            // other buttons use "button1".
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
            // The tree must be loaded before the next line. That line indexes the first child of
            // the first root node and throws if either one is missing.
            this.LoadTree();
            // The first child of the first root becomes the starting category.
            this.tvCategory.SelectedNode = this.tvCategory.Nodes[0].Nodes[0];
            waitForm.Close();
        }

        /// <summary>
        /// Double-clicking an item opens the same viewer as the View button.
        /// </summary>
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

        /// <summary>
        /// The network backup button runs the same Backup routine as any other caller of it.
        /// </summary>
        private void btnNetBackup_Click(object sender, System.EventArgs e)
        {
            this.Backup();
        }
    }

}
