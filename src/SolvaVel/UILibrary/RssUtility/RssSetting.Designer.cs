namespace SolvaVel.UILibrary.RssUtility
{
    partial class RssSetting
    {
        private System.ComponentModel.IContainer components = null;
        private RssSettingUtility rssSetting;
        private System.Windows.Forms.RadioButton rdoManual;
        private System.Windows.Forms.RadioButton rdoStartup;
        private System.Windows.Forms.RadioButton rdoTimer;
        private System.Windows.Forms.NumericUpDown numUpdateTime;
        private System.Windows.Forms.CheckBox chkFirstUpdate;
        private System.Windows.Forms.CheckBox chkDelete;
        private System.Windows.Forms.NumericUpDown numDeleteDays;
        private System.Windows.Forms.CheckBox chkLoadImage;
        private System.Windows.Forms.CheckBox chkDeleteUnbooked;
        private selmevio.ndWin32.ndPictureButton ndBtnOK;
        private selmevio.ndWin32.ndPictureButton ndBtnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private T Add<T>(T control, string name, string text, int x, int y, int width) where T : System.Windows.Forms.Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, 22);
            if (!(control is System.Windows.Forms.NumericUpDown))
                control.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.rdoManual = Add(new System.Windows.Forms.RadioButton(), "rdoManual", "Check by hand", 20, 40, 260);
            this.rdoStartup = Add(new System.Windows.Forms.RadioButton(), "rdoStartup", "Check every (hours), no reminder:", 20, 66, 260);
            this.rdoTimer = Add(new System.Windows.Forms.RadioButton(), "rdoTimer", "Check every (hours):", 20, 92, 260);
            this.numUpdateTime = Add(new System.Windows.Forms.NumericUpDown(), "numUpdateTime", "", 290, 92, 60);
            this.numUpdateTime.Minimum = 1;
            this.chkFirstUpdate = Add(new System.Windows.Forms.CheckBox(), "chkFirstUpdate", "Check when the program starts", 20, 124, 330);
            this.chkDelete = Add(new System.Windows.Forms.CheckBox(), "chkDelete", "Skip news older than (days):", 20, 150, 260);
            this.numDeleteDays = Add(new System.Windows.Forms.NumericUpDown(), "numDeleteDays", "", 290, 150, 60);
            this.numDeleteDays.Minimum = 1;
            this.chkLoadImage = Add(new System.Windows.Forms.CheckBox(), "chkLoadImage", "Download pictures", 20, 176, 330);
            this.chkDeleteUnbooked = Add(new System.Windows.Forms.CheckBox(), "chkDeleteUnbooked", "Delete unchecked channels' news on the phone", 20, 202, 330);
            this.ndBtnOK = Add(new selmevio.ndWin32.ndPictureButton(), "ndBtnOK", "", 180, 240, 80);
            this.ndBtnOK.LabelText = "OK";
            this.ndBtnOK.Click += new System.EventHandler(this.ndBtnOK_Click);
            this.ndBtnCancel = Add(new selmevio.ndWin32.ndPictureButton(), "ndBtnCancel", "", 270, 240, 80);
            this.ndBtnCancel.LabelText = "Cancel";
            this.ndBtnCancel.Click += new System.EventHandler(this.ndBtnCancel_Click);
            this.ClientSize = new System.Drawing.Size(370, 280);
            this.Name = "RssSetting";
            this.Text = "News settings";
            this.ResumeLayout(false);
        }
    }
}
