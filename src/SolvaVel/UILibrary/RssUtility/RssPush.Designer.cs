namespace SolvaVel.UILibrary.RssUtility
{
    partial class RssPush
    {
        private System.ComponentModel.IContainer components = null;
        private ChannelCollection channels;
        private System.Windows.Forms.CheckedListBox clbChannels;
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

        private void InitializeComponent()
        {
            this.clbChannels = new System.Windows.Forms.CheckedListBox();
            this.ndBtnOK = new selmevio.ndWin32.ndPictureButton();
            this.ndBtnCancel = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.clbChannels.Location = new System.Drawing.Point(20, 40);
            this.clbChannels.Size = new System.Drawing.Size(280, 200);
            this.clbChannels.CheckOnClick = true;
            this.clbChannels.DisplayMember = "Title";
            this.clbChannels.Name = "clbChannels";
            this.ndBtnOK.Location = new System.Drawing.Point(130, 252);
            this.ndBtnOK.Size = new System.Drawing.Size(80, 24);
            this.ndBtnOK.LabelText = "Push";
            this.ndBtnOK.Name = "ndBtnOK";
            this.ndBtnOK.Click += new System.EventHandler(this.ndBtnOK_Click);
            this.ndBtnCancel.Location = new System.Drawing.Point(220, 252);
            this.ndBtnCancel.Size = new System.Drawing.Size(80, 24);
            this.ndBtnCancel.LabelText = "Cancel";
            this.ndBtnCancel.Name = "ndBtnCancel";
            this.ndBtnCancel.Click += new System.EventHandler(this.ndBtnCancel_Click);
            this.ClientSize = new System.Drawing.Size(320, 290);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.clbChannels, this.ndBtnOK, this.ndBtnCancel });
            this.Name = "RssPush";
            this.Text = "Push";
            this.ResumeLayout(false);
        }
    }
}
