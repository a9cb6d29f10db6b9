namespace SolvaVel.UILibrary.UIForm
{
    partial class ndPictureItem
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkImage = new System.Windows.Forms.CheckBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            this.chkImage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkImage.Height = 18;
            this.chkImage.Name = "chkImage";
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.Name = "picImage";
            this.picImage.MouseEnter += new System.EventHandler(this.picImage_MouseEnter);
            // Clicks on the picture count as clicks on the tile.
            this.picImage.Click += (sender, e) => this.OnClick(e);
            this.picImage.DoubleClick += (sender, e) => this.OnDoubleClick(e);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.chkImage);
            this.Name = "ndPictureItem";
            this.Size = new System.Drawing.Size(104, 122);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
