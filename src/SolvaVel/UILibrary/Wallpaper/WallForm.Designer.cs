namespace SolvaVel.UILibrary.Wallpaper
{
    partial class WallForm
    {
        private System.ComponentModel.IContainer components = null;
        private WallData wd;
        private string strFilePath;
        private string strDeskPath;
        private string fileName;
        private int m_Percent;
        private int m_zoon;
        private int oldwidth;
        private int oldheight;
        private System.Drawing.Image image;
        private System.Windows.Forms.PictureBox picBoxShow;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.WebBrowser webBrowser;
        private selmevio.ndWin32.ndPictureButton btnSelectFile;
        private selmevio.ndWin32.ndPictureButton btnZoonUp;
        private selmevio.ndWin32.ndPictureButton btnZoonIn;
        private selmevio.ndWin32.ndPictureButton btnRototeLeft;
        private selmevio.ndWin32.ndPictureButton btnRotateRight;
        private selmevio.ndWin32.ndPictureButton btnSave;
        private selmevio.ndWin32.ndPictureButton btnReSave;
        private selmevio.ndWin32.ndPictureButton btnSetting;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton Button(string name, int y, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Name = name;
            button.Location = new System.Drawing.Point(280, y);
            button.Size = new System.Drawing.Size(90, 24);
            button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.picBoxShow = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.picBoxShow.Location = new System.Drawing.Point(20, 40);
            this.picBoxShow.Size = new System.Drawing.Size(240, 320);
            this.picBoxShow.BackColor = System.Drawing.Color.Black;
            this.picBoxShow.Name = "picBoxShow";
            this.label.Location = new System.Drawing.Point(20, 364);
            this.label.Size = new System.Drawing.Size(240, 20);
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.Name = "label";
            this.webBrowser.Location = new System.Drawing.Point(390, 40);
            this.webBrowser.Size = new System.Drawing.Size(300, 320);
            this.webBrowser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.webBrowser.Name = "webBrowser";
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.picBoxShow, this.label, this.webBrowser });
            this.btnSelectFile = Button("btnSelectFile", 40, this.btnSelectFile_Click);
            this.btnZoonUp = Button("btnZoonUp", 72, this.btnZoonUp_Click);
            this.btnZoonIn = Button("btnZoonIn", 104, this.btnZoonIn_Click);
            this.btnRototeLeft = Button("btnRototeLeft", 136, this.btnRototeLeft_Click);
            this.btnRotateRight = Button("btnRotateRight", 168, this.btnRotateRight_Click);
            this.btnSave = Button("btnSave", 200, this.btnSave_Click);
            this.btnReSave = Button("btnReSave", 232, this.btnReSave_Click);
            this.btnSetting = Button("btnSetting", 264, this.btnSetting_Click);
            this.btnExit = Button("btnExit", 336, this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(710, 400);
            this.Name = "WallForm";
            this.ResumeLayout(false);
        }
    }
}
