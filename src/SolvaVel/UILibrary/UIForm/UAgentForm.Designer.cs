namespace SolvaVel.UILibrary.UIForm
{
    partial class UAgentForm
    {
        private System.ComponentModel.IContainer components = null;
        private int m_Page;
        /// <summary>Whether the wizard was finished.</summary>
        public bool Result;
        private selmevio.ndWin32.ndPictureButton btnFinish;
        private selmevio.ndWin32.ndPictureButton btnStartInstall;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelProgress;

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
            this.btnFinish = new selmevio.ndWin32.ndPictureButton();
            this.btnStartInstall = new selmevio.ndWin32.ndPictureButton();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelStart.BackColor = System.Drawing.Color.Transparent;
            this.labelStart.Location = new System.Drawing.Point(20, 40);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(300, 50);
            this.labelProgress.BackColor = System.Drawing.Color.Transparent;
            this.labelProgress.Location = new System.Drawing.Point(20, 95);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(300, 30);
            this.btnStartInstall.Location = new System.Drawing.Point(150, 140);
            this.btnStartInstall.Name = "btnStartInstall";
            this.btnStartInstall.Size = new System.Drawing.Size(80, 24);
            this.btnFinish.Location = new System.Drawing.Point(240, 140);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(80, 24);
            this.btnFinish.Click += new System.EventHandler(this.btnNext_Click);
            this.ClientSize = new System.Drawing.Size(340, 180);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelStart, this.labelProgress, this.btnStartInstall, this.btnFinish });
            this.Name = "UAgentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
