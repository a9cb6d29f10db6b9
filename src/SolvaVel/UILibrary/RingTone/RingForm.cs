/*
 * Offers a small dialog for sending a sound file to the connected phone. Select opens a file
 * picker limited to .mp3 and .wav and copies the chosen file to the phone's Documents folder under
 * its own name, and Close closes the dialog.
 */
namespace SolvaVel.UILibrary.RingTone
{
    using selmevio.ndWin32;
    using System;
    using System.IO;

    public partial class RingForm : GuiBaseForm
    {


        public RingForm()
        {
            this.fileName = Path.GetTempPath() + "NDRing.mp3";
            InitializeComponent();

            this.Text = selmevio.ndWin32.Resource.GetInstance().GetString("RingForm.Text");
            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnSelectFile.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnSelectFile.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnSelectFile.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            this.btnSelectFile.LabelText = MyResource.GetString("RingTone.Button.Select");

            this.AddToControl(this.btnExit);
            this.AddToControl(this.btnSelectFile);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Copies the chosen .mp3 or .wav to the phone's documents folder, where its ringtones are listed.</summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "MP3, WAV(*.mp3;*.wav)|*.mp3;*.wav";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                new WindowsMobile.FileHelper().CopyToDevice(dialog.FileName, new WindowsMobile.DeviceFolder().Documents.TrimEnd('\\') + "\\" + Path.GetFileName(dialog.FileName));
        }

    }
}
