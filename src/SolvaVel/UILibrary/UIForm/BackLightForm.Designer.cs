namespace SolvaVel.UILibrary.UIForm
{
    partial class BackLightForm
    {
        private System.ComponentModel.IContainer components = null;
        private selmevio.ndWin32.ndPictureButton btnExit;
        private selmevio.ndWin32.ndPictureButton btnBackLightON;
        private selmevio.ndWin32.ndPictureButton btnBackLightOFF;
        private System.Windows.Forms.Label BacklightStrengthLabel;
        private System.Windows.Forms.Label CannotSupportLabel;
        private System.Windows.Forms.TrackBar trackBar;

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
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.btnBackLightON = new selmevio.ndWin32.ndPictureButton();
            this.btnBackLightOFF = new selmevio.ndWin32.ndPictureButton();
            this.BacklightStrengthLabel = new System.Windows.Forms.Label();
            this.CannotSupportLabel = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.SuspendLayout();
            this.BacklightStrengthLabel.BackColor = System.Drawing.Color.Transparent;
            this.BacklightStrengthLabel.Location = new System.Drawing.Point(20, 40);
            this.BacklightStrengthLabel.Name = "BacklightStrengthLabel";
            this.BacklightStrengthLabel.Size = new System.Drawing.Size(260, 20);
            this.trackBar.Location = new System.Drawing.Point(20, 64);
            this.trackBar.Maximum = 10;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(260, 45);
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            this.CannotSupportLabel.BackColor = System.Drawing.Color.Transparent;
            this.CannotSupportLabel.ForeColor = System.Drawing.Color.Red;
            this.CannotSupportLabel.Location = new System.Drawing.Point(20, 50);
            this.CannotSupportLabel.Name = "CannotSupportLabel";
            this.CannotSupportLabel.Size = new System.Drawing.Size(260, 40);
            this.CannotSupportLabel.Visible = false;
            this.btnBackLightON.Location = new System.Drawing.Point(20, 120);
            this.btnBackLightON.Name = "btnBackLightON";
            this.btnBackLightON.Size = new System.Drawing.Size(80, 24);
            this.btnBackLightON.Click += new System.EventHandler(this.btnBackLightON_Click);
            this.btnBackLightOFF.Location = new System.Drawing.Point(110, 120);
            this.btnBackLightOFF.Name = "btnBackLightOFF";
            this.btnBackLightOFF.Size = new System.Drawing.Size(80, 24);
            this.btnBackLightOFF.Click += new System.EventHandler(this.btnBackLightOFF_Click);
            this.btnExit.Location = new System.Drawing.Point(200, 120);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(300, 160);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.BacklightStrengthLabel, this.trackBar, this.CannotSupportLabel, this.btnBackLightON, this.btnBackLightOFF, this.btnExit });
            this.Name = "BackLightForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
