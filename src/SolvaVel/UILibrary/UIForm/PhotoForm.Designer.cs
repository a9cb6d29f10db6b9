namespace SolvaVel.UILibrary.UIForm
{
    partial class PhotoForm
    {
        private System.ComponentModel.IContainer components = null;
        private string TempPath;
        private string ImgRoot;
        private OperatorType currentType;
        private string strPhoneTag;
        private string strNetWorkTag;
        private solvaVel.WorkStatus CurrentWorkStatus;
        private System.Collections.Generic.List<BackupInfo> backupList;
        private solvaVel.NdVPNHelper backupHelper;
        private solvaVel.OnFSOperationState NotifyCallback;
        private Images images = new Images();
        private int currentIndex;
        private System.Windows.Forms.TreeView tvCategory;
        private System.Windows.Forms.FlowLayoutPanel pnlPictures;
        private selmevio.ndWin32.ndProgressBar ndProgress;
        private selmevio.ndWin32.ndPictureButton btnView;
        private selmevio.ndWin32.ndPictureButton btnAdd;
        private selmevio.ndWin32.ndPictureButton btnEdit;
        private selmevio.ndWin32.ndPictureButton btnDelete;
        private selmevio.ndWin32.ndPictureButton btnSelectAll;
        private selmevio.ndWin32.ndPictureButton btnUnSelect;
        private selmevio.ndWin32.ndPictureButton btnReSelect;
        private selmevio.ndWin32.ndPictureButton btnExport;
        private selmevio.ndWin32.ndPictureButton btnNetBackup;
        private selmevio.ndWin32.ndPictureButton btnNetRestore;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton Button(string name, string text, int x, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Name = name;
            button.LabelText = text;
            button.Location = new System.Drawing.Point(x, 452);
            button.Size = new System.Drawing.Size(64, 24);
            if (click != null)
                button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.pnlPictures = new System.Windows.Forms.FlowLayoutPanel();
            this.ndProgress = new selmevio.ndWin32.ndProgressBar();
            this.SuspendLayout();
            this.tvCategory.Location = new System.Drawing.Point(10, 40);
            this.tvCategory.Size = new System.Drawing.Size(180, 380);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.HideSelection = false;
            this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
            this.pnlPictures.Location = new System.Drawing.Point(200, 40);
            this.pnlPictures.Size = new System.Drawing.Size(560, 380);
            this.pnlPictures.AutoScroll = true;
            this.pnlPictures.Name = "pnlPictures";
            this.ndProgress.Location = new System.Drawing.Point(10, 428);
            this.ndProgress.Size = new System.Drawing.Size(750, 16);
            this.ndProgress.Name = "ndProgress";
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tvCategory, this.pnlPictures, this.ndProgress });
            this.btnView = Button("btnView", "View", 10, this.btnView_Click);
            this.btnAdd = Button("btnAdd", "Add", 78, null);
            this.btnEdit = Button("btnEdit", "Edit", 146, null);
            this.btnDelete = Button("btnDelete", "Delete", 214, null);
            this.btnSelectAll = Button("btnSelectAll", "All", 282, null);
            this.btnUnSelect = Button("btnUnSelect", "None", 350, null);
            this.btnReSelect = Button("btnReSelect", "Invert", 418, null);
            this.btnExport = Button("btnExport", "Export", 486, null);
            this.btnNetBackup = Button("btnNetBackup", "Backup", 554, this.btnNetBackup_Click);
            this.btnNetRestore = Button("btnNetRestore", "Restore", 622, null);
            this.btnExit = Button("btnExit", "Exit", 696, this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(770, 486);
            this.Name = "PhotoForm";
            this.Text = "Photos";
            this.ResumeLayout(false);
        }

        public partial class BackupInfo
        {
            private string fileName;
            private System.DateTime backupDate;
            private string info;
        }
    }
}
