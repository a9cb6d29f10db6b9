namespace SolvaVel.UILibrary.RingTone
{
    partial class RingForm
    {
        private System.ComponentModel.IContainer components = null;
        private string fileName;
        private selmevio.ndWin32.ndPictureButton btnSelectFile;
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
            this.btnSelectFile = new selmevio.ndWin32.ndPictureButton();
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.btnSelectFile.Location = new System.Drawing.Point(20, 60);
            this.btnSelectFile.Size = new System.Drawing.Size(120, 24);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            this.btnExit.Location = new System.Drawing.Point(160, 60);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(260, 110);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnSelectFile, this.btnExit });
            this.Name = "RingForm";
            this.ResumeLayout(false);
        }
    }
}
