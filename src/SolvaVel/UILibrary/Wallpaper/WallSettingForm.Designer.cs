namespace SolvaVel.UILibrary.Wallpaper
{
    partial class WallSettingForm
    {
        private System.ComponentModel.IContainer components = null;
        private WallData wd;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.NumericUpDown numUpDownWidth;
        private System.Windows.Forms.NumericUpDown numUpDownHeight;
        private selmevio.ndWin32.ndPictureButton btnOK;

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
            this.label = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.numUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.label.Location = new System.Drawing.Point(20, 40);
            this.label.Size = new System.Drawing.Size(220, 20);
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.labelWidth.Location = new System.Drawing.Point(20, 70);
            this.labelWidth.Size = new System.Drawing.Size(80, 20);
            this.labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.labelHeight.Location = new System.Drawing.Point(20, 100);
            this.labelHeight.Size = new System.Drawing.Size(80, 20);
            this.labelHeight.BackColor = System.Drawing.Color.Transparent;
            // Any phone's screen fits the range.
            this.numUpDownWidth.Location = new System.Drawing.Point(110, 68);
            this.numUpDownWidth.Size = new System.Drawing.Size(80, 22);
            this.numUpDownWidth.Minimum = 1;
            this.numUpDownWidth.Maximum = 10000;
            this.numUpDownWidth.Name = "numUpDownWidth";
            this.numUpDownHeight.Location = new System.Drawing.Point(110, 98);
            this.numUpDownHeight.Size = new System.Drawing.Size(80, 22);
            this.numUpDownHeight.Minimum = 1;
            this.numUpDownHeight.Maximum = 10000;
            this.numUpDownHeight.Name = "numUpDownHeight";
            this.btnOK.Location = new System.Drawing.Point(150, 136);
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.ClientSize = new System.Drawing.Size(250, 175);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label, this.labelWidth, this.labelHeight, this.numUpDownWidth, this.numUpDownHeight, this.btnOK });
            this.Name = "WallSettingForm";
            this.ResumeLayout(false);
        }
    }
}
