namespace SolvaVel.UILibrary.UIForm
{
    partial class OneClickBackup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Point smPBLocation;
        private System.Drawing.Point ContactPBLocation;
        private System.Drawing.Point calllogPBLocation;
        private System.Windows.Forms.Panel panel;
        private selmevio.ndWin32.ndPictureButton btnExit;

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
            this.panel = new System.Windows.Forms.Panel();
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.panel.Location = new System.Drawing.Point(16, 40);
            this.panel.Size = new System.Drawing.Size(540, 320);
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Name = "panel";
            this.btnExit.Location = new System.Drawing.Point(476, 372);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(572, 410);
            this.Controls.Add(this.panel);
            this.Name = "OneClickBackup";
            this.ResumeLayout(false);
        }
    }
}
