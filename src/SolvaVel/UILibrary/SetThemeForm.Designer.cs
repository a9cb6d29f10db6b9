namespace SolvaVel.UILibrary
{
    partial class SetThemeForm
    {
        private System.ComponentModel.IContainer components = null;
        private SolvaVel.UILibrary.Wallpaper.WallData wd;
        private string currentThemeFileName;
        private int m_Percent;
        private string strFilePath;
        private string fileName;
        private System.Collections.Generic.Dictionary<string, string> fileList;
        private System.Collections.Generic.Dictionary<string, string> phoneThemeList;
        private System.Collections.Generic.List<string> oldThemeFileName;
        private int oldwidth;
        private int oldheight;
        private System.Windows.Forms.PictureBox picBoxShow;
        private System.Windows.Forms.Label label;
        private selmevio.ndiPhone.TabPanel plMainFunction;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Panel plPC;
        private System.Windows.Forms.Panel plPhone;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.ListView lvPCTheme;
        private System.Windows.Forms.ListView lvPhoneTheme;
        private selmevio.ndiPhone.FolderSelectDialog selectFolderDig;
        private selmevio.ndWin32.ndPictureButton btnSelectFolder;
        private selmevio.ndWin32.ndPictureButton btnAppTheme;
        private selmevio.ndWin32.ndPictureButton btnDelPhoneTheme;
        private selmevio.ndWin32.ndPictureButton btnUndoSelect;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton Button(System.Windows.Forms.Control parent, string name, int x, int y, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Name = name;
            button.Location = new System.Drawing.Point(x, y);
            button.Size = new System.Drawing.Size(90, 24);
            button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            if (click != null)
                button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        private System.Windows.Forms.ListView List(System.Windows.Forms.Control parent, string name, int y, System.EventHandler selected)
        {
            var list = new System.Windows.Forms.ListView();
            list.Name = name;
            list.Location = new System.Drawing.Point(10, y);
            list.Size = new System.Drawing.Size(370, 260 - y);
            list.View = System.Windows.Forms.View.List;
            list.MultiSelect = false;
            list.HideSelection = false;
            list.SelectedIndexChanged += selected;
            parent.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            this.picBoxShow = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.plMainFunction = new selmevio.ndiPhone.TabPanel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.plPC = new System.Windows.Forms.Panel();
            this.plPhone = new System.Windows.Forms.Panel();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.selectFolderDig = new selmevio.ndiPhone.FolderSelectDialog();
            this.SuspendLayout();
            this.picBoxShow.Location = new System.Drawing.Point(20, 40);
            this.picBoxShow.Size = new System.Drawing.Size(240, 320);
            this.picBoxShow.BackColor = System.Drawing.Color.Black;
            this.picBoxShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxShow.Name = "picBoxShow";
            this.label.Location = new System.Drawing.Point(20, 364);
            this.label.Size = new System.Drawing.Size(240, 20);
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.Name = "label";
            this.plMainFunction.Location = new System.Drawing.Point(280, 40);
            this.plMainFunction.Size = new System.Drawing.Size(400, 320);
            this.plMainFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.plMainFunction.Name = "plMainFunction";
            this.webBrowser.Name = "webBrowser";
            this.plPC.Name = "plPC";
            this.plPhone.Name = "plPhone";
            this.txtFolder.Location = new System.Drawing.Point(10, 10);
            this.txtFolder.Size = new System.Drawing.Size(270, 22);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            this.plPC.Controls.Add(this.txtFolder);
            this.btnSelectFolder = Button(this.plPC, "btnSelectFolder", 290, 9, null);
            this.lvPCTheme = List(this.plPC, "lvPCTheme", 40, this.lvPCTheme_SelectedIndexChanged);
            this.btnAppTheme = Button(this.plPC, "btnAppTheme", 290, 262, this.btnAppTheme_Click);
            this.lvPhoneTheme = List(this.plPhone, "lvPhoneTheme", 10, this.lvPhoneTheme_SelectedIndexChanged);
            this.btnDelPhoneTheme = Button(this.plPhone, "btnDelPhoneTheme", 190, 262, this.btnDelPhoneTheme_Click);
            this.btnUndoSelect = Button(this.plPhone, "btnUndoSelect", 290, 262, this.btnUndoSelect_Click);
            this.btnExit = Button(this, "btnExit", 590, 370, this.btnExit_Click);
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.picBoxShow, this.label, this.plMainFunction });
            this.ClientSize = new System.Drawing.Size(700, 410);
            this.Name = "SetThemeForm";
            this.ResumeLayout(false);
        }
    }
}
