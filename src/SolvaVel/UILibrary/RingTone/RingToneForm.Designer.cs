namespace SolvaVel.UILibrary.RingTone
{
    partial class RingToneForm
    {
        private System.ComponentModel.IContainer components = null;
        private string m_current_play;
        private long lngPos;
        private string sourceFile;
        private RingEncode encoder = new RingEncode();
        private ndRingtonePanel ringtonePanel;
        private System.Windows.Forms.Timer timerPlay;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.Label labelIn;
        private System.Windows.Forms.Label labelOut;
        private selmevio.ndWin32.ndButton btnPreListen;
        private selmevio.ndWin32.ndButton btnSetStart;
        private selmevio.ndWin32.ndButton btnSetEnd;
        private selmevio.ndWin32.ndPictureButton btnSelectFile;
        private selmevio.ndWin32.ndPictureButton btnSave;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label Label(string name, int x, int y)
        {
            var label = new System.Windows.Forms.Label();
            label.Name = name;
            label.Location = new System.Drawing.Point(x, y);
            label.Size = new System.Drawing.Size(110, 20);
            label.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ringtonePanel = new ndRingtonePanel();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.btnPreListen = new selmevio.ndWin32.ndButton();
            this.btnSetStart = new selmevio.ndWin32.ndButton();
            this.btnSetEnd = new selmevio.ndWin32.ndButton();
            this.btnSelectFile = new selmevio.ndWin32.ndPictureButton();
            this.btnSave = new selmevio.ndWin32.ndPictureButton();
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.ringtonePanel.Location = new System.Drawing.Point(20, 50);
            this.ringtonePanel.Name = "ringtonePanel";
            this.ringtonePanel.TimeChange += new ndRingtonePanel.TimeChanged(this.ShowTimes);
            this.encoder.decodeFinish += new RingEncode.DecodeFinished(this.encoder_decodeFinish);
            this.encoder.encodeFinish += new RingEncode.EncodeFinished(this.encoder_encodeFinish);
            this.timerPlay.Interval = 50;
            this.timerPlay.Tick += new System.EventHandler(this.timerPlay_Tick);
            this.lblInfo = Label("lblInfo", 20, 130);
            this.labelStart = Label("labelStart", 20, 164);
            this.labelEnd = Label("labelEnd", 230, 164);
            this.labelIn = Label("labelIn", 440, 164);
            this.labelOut = Label("labelOut", 550, 164);
            this.labelLength = Label("labelLength", 660, 164);
            this.labelStart.Width = this.labelEnd.Width = 90;
            this.lblInfo.Width = 200;
            this.btnPreListen.Location = new System.Drawing.Point(20, 196);
            this.btnPreListen.Size = new System.Drawing.Size(80, 24);
            this.btnPreListen.ndText = "Play";
            this.btnPreListen.Name = "btnPreListen";
            this.btnPreListen.Click += new System.EventHandler(this.btnPreListen_Click);
            this.btnSetStart.Location = new System.Drawing.Point(115, 160);
            this.btnSetStart.Size = this.btnSetEnd.Size = new System.Drawing.Size(90, 24);
            this.btnSetStart.Name = "btnSetStart";
            this.btnSetStart.Click += new System.EventHandler(this.btnSetStart_Click);
            this.btnSetEnd.Location = new System.Drawing.Point(325, 160);
            this.btnSetEnd.Name = "btnSetEnd";
            this.btnSetEnd.Click += new System.EventHandler(this.btnSetEnd_Click);
            this.btnSelectFile.Location = new System.Drawing.Point(20, 240);
            this.btnSelectFile.Size = new System.Drawing.Size(100, 24);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            this.btnSave.Location = new System.Drawing.Point(560, 240);
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExit.Location = new System.Drawing.Point(660, 240);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(800, 280);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ringtonePanel, this.btnPreListen, this.btnSetStart, this.btnSetEnd, this.btnSelectFile });
            this.Name = "RingToneForm";
            this.ResumeLayout(false);
        }
    }
}
