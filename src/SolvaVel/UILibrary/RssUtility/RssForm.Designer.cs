namespace SolvaVel.UILibrary.RssUtility
{
    partial class RssForm
    {
        private System.ComponentModel.IContainer components = null;
        private BookedChannelManage bcManage;
        private Sites sites;
        private ChannelCollection currentSite;
        private System.Windows.Forms.ListView lvSource;
        private System.Windows.Forms.ListView lvChannel;
        private selmevio.ndWin32.ndPictureButton btnAddSite;
        private selmevio.ndWin32.ndPictureButton btnEditSite;
        private selmevio.ndWin32.ndPictureButton btnRemoveSite;
        private selmevio.ndWin32.ndPictureButton btnAddChannel;
        private selmevio.ndWin32.ndPictureButton btnEditChannel;
        private selmevio.ndWin32.ndPictureButton btnRemoveChannel;
        private selmevio.ndWin32.ndPictureButton btnSelectAll;
        private selmevio.ndWin32.ndPictureButton btnSelectNone;
        private selmevio.ndWin32.ndPictureButton btnReSelect;
        private selmevio.ndWin32.ndPictureButton btnCheckUpdate;
        private selmevio.ndWin32.ndPictureButton btnRssPush;
        private selmevio.ndWin32.ndPictureButton btnSet;
        private selmevio.ndWin32.ndPictureButton btnSave;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton Button(string name, string text, int x, int y, int width, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Name = name;
            button.LabelText = text;
            button.Location = new System.Drawing.Point(x, y);
            button.Size = new System.Drawing.Size(width, 24);
            button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private System.Windows.Forms.ListView List(string name, int x, int width, bool checkBoxes)
        {
            var list = new System.Windows.Forms.ListView();
            list.Name = name;
            list.Location = new System.Drawing.Point(x, 40);
            list.Size = new System.Drawing.Size(width, 300);
            list.View = System.Windows.Forms.View.Details;
            list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            list.CheckBoxes = checkBoxes;
            list.Columns.Add(name);
            this.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lvSource = List("lvSource", 20, 250, false);
            this.lvSource.SelectedIndexChanged += new System.EventHandler(this.lvSource_SelectedIndexChanged);
            this.lvChannel = List("lvChannel", 290, 310, true);
            this.lvChannel.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvChannel_ItemChecked);
            this.btnAddSite = Button("btnAddSite", "Add", 20, 350, 74, this.btnAddSite_Click);
            this.btnEditSite = Button("btnEditSite", "Rename", 100, 350, 74, this.btnEditSite_Click);
            this.btnRemoveSite = Button("btnRemoveSite", "Remove", 180, 350, 74, this.btnRemoveSite_Click);
            this.btnAddChannel = Button("btnAddChannel", "Add", 290, 350, 74, this.btnAddChannel_Click);
            this.btnEditChannel = Button("btnEditChannel", "Edit", 370, 350, 74, this.btnEditChannel_Click);
            this.btnRemoveChannel = Button("btnRemoveChannel", "Remove", 450, 350, 74, this.btnRemoveChannel_Click);
            this.btnSelectAll = Button("btnSelectAll", "All", 530, 350, 24, this.btnSelectAll_Click);
            this.btnSelectNone = Button("btnSelectNone", "None", 556, 350, 24, this.btnSelectNone_Click);
            this.btnReSelect = Button("btnReSelect", "Inv", 582, 350, 24, this.btnReSelect_Click);
            this.btnCheckUpdate = Button("btnCheckUpdate", "Check update", 20, 385, 100, this.btnCheckUpdate_Click);
            this.btnRssPush = Button("btnRssPush", "Push", 130, 385, 80, this.btnRssPush_Click);
            this.btnSet = Button("btnSet", "Settings", 220, 385, 80, this.btnSet_Click);
            this.btnSave = Button("btnSave", "Save", 430, 385, 80, this.btnSave_Click);
            this.btnExit = Button("btnExit", "Exit", 520, 385, 80, this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(620, 420);
            this.Name = "RssForm";
            this.ResumeLayout(false);
        }
    }
}
