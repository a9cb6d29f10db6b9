namespace SolvaVel.UILibrary.UIForm
{
    partial class RestoreSelectForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvwList;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private selmevio.ndWin32.ndPictureButton btnImport;
        private selmevio.ndWin32.ndPictureButton btnDelete;
        private selmevio.ndWin32.ndPictureButton btnExit;

        /// <summary>The backup file chosen with Import; empty otherwise.</summary>
        public string FileName { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton Button(string name, int x, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Name = name;
            button.Location = new System.Drawing.Point(x, 260);
            button.Size = new System.Drawing.Size(80, 24);
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.lvwList = new System.Windows.Forms.ListView();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            this.columnDate.Width = 180;
            this.columnVersion.Width = 100;
            this.lvwList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnDate, this.columnVersion });
            this.lvwList.Location = new System.Drawing.Point(20, 40);
            this.lvwList.Size = new System.Drawing.Size(300, 210);
            this.lvwList.View = System.Windows.Forms.View.Details;
            this.lvwList.FullRowSelect = true;
            this.lvwList.MultiSelect = false;
            this.lvwList.HideSelection = false;
            this.lvwList.Name = "lvwList";
            this.Controls.Add(this.lvwList);
            this.btnImport = Button("btnImport", 60, this.btnImport_Click);
            this.btnDelete = Button("btnDelete", 150, this.btnDelete_Click);
            this.btnExit = Button("btnExit", 240, this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(340, 300);
            this.Name = "RestoreSelectForm";
            this.ResumeLayout(false);
        }
    }
}
