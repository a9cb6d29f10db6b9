using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsMobile;

namespace SolvaVel.UILibrary.Files
{
    /// <summary>
    /// The copy-progress window of a FileHelper: the file being copied and how far it is. It stands
    /// only while a copy runs.
    /// </summary>
    public class FileTransfer : Form
    {
        /// <summary>The photo screen the copies are for.</summary>
        public PhotoForm parentForm;

        private readonly Label lblFile = new Label { Location = new Point(12, 12), Size = new Size(300, 20) };
        private readonly ProgressBar progress = new ProgressBar { Location = new Point(12, 40), Size = new Size(300, 18) };
        private bool copying;

        public FileTransfer(FileHelper helper)
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = MyResource.GetString("Photo.Title.FileTransfer");
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(324, 70);
            this.Controls.Add(lblFile);
            this.Controls.Add(progress);
            helper.CopyEvent += new CopyHandler(this.helper_CopyEvent);
            // Made now, so that copies on other threads reach the window while it is hidden.
            this.CreateHandle();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && copying);
        }

        private void helper_CopyEvent(object sender, CopyEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CopyHandler(this.helper_CopyEvent), sender, e);
                return;
            }
            lblFile.Text = System.IO.Path.GetFileName(e.CopySourceFileName);
            progress.Value = e.CopyFileTotalSize == 0 ? 100 : (int)Math.Min(100, e.CopyFileUseSize * 100 / e.CopyFileTotalSize);
            copying = progress.Value < 100;
            this.Visible = copying;
        }
    }
}
