/*
 * Lets the user pick an MP3 or WAV file, draws its waveform, marks a span of it, plays that span
 * back and copies it to the phone as a ringtone. A WAV goes straight to LoadWave. An MP3 is first
 * decoded by the encoder to a temp WAV, and encoder_decodeFinish loads that file. Once a file is
 * loaded, the play timer keeps lngPos at the player's position, and the start and end buttons read
 * lngPos to move the selection on ringtonePanel. On save, RingHelper.Split writes the span to a
 * temp WAV. A WAV source copies it straight to the phone, while an MP3 source encodes it back to
 * MP3 first and encoder_encodeFinish copies the result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel;
using System.Runtime.InteropServices;


namespace SolvaVel.UILibrary.RingTone
{
    public partial class RingToneForm : GuiBaseForm
    {
        public RingToneForm()
        {
            m_current_play = string.Empty;
            // -1 means no file is loaded yet; LoadWave resets it to 0 once a file opens.
            lngPos = -1;
            InitializeComponent();
            // Every control that needs a loaded file stays disabled until LoadWave succeeds.
            EnabledControls(false);
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            //Exit
            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            //Save
            btnSave.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnSave.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnSave.MouseLeaveImage = MyResourceDLL.GetImage("button");


            btnSelectFile.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnSelectFile.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnSelectFile.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            //lstart
            btnPreListen.ndImageMouseDown = MyResourceDLL.GetImage("buttonplay_d");
            btnPreListen.ndImageMouseHover = MyResourceDLL.GetImage("buttonplay_h");
            btnPreListen.ndImageMouseLeave = MyResourceDLL.GetImage("buttonplay");

            //start
            btnSetStart.ndImageMouseDown = MyResourceDLL.GetImage("button2_d");
            btnSetStart.ndImageMouseHover = MyResourceDLL.GetImage("button2_h");
            btnSetStart.ndImageMouseLeave = MyResourceDLL.GetImage("button2");

            //end
            btnSetEnd.ndImageMouseDown = MyResourceDLL.GetImage("button2_d");
            btnSetEnd.ndImageMouseHover = MyResourceDLL.GetImage("button2_h");
            btnSetEnd.ndImageMouseLeave = MyResourceDLL.GetImage("button2");

            this.Text = MyResource.GetString("RingTone.Text");
            btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            btnSave.LabelText = MyResource.GetString("RingTone.Button.Save");
            
            btnSetStart.ndText = MyResource.GetString("RingTone.Button.SetStart");
            btnSetEnd.ndText = MyResource.GetString("RingTone.Button.SetEnd");
            btnSelectFile.LabelText = MyResource.GetString("RingTone.Button.SelectFile");
            labelStart.Text = MyResource.GetString("RingTone.Label.Start");
            labelEnd.Text = MyResource.GetString("RingTone.Label.End");
            labelLength.Text = MyResource.GetString("RingTone.Label.Length");

            labelIn.Text = MyResource.GetString("RingTone.Label.In");
            labelOut.Text = MyResource.GetString("RingTone.Label.Out");
            // Shows the position/length pair as zero until a file is loaded.
            lblInfo.Text = "00:00:000/00:00:000";

            AddToControl(btnExit);
            AddToControl(btnSave);

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Only a loaded file can be listened to, cut and saved.</summary>
        private void EnabledControls(bool enabled)
        {
            // The chained assignment gives all five controls the same state. btnSelectFile is not
            // in the chain, so a file can always be chosen.
            btnPreListen.Enabled = btnSetStart.Enabled = btnSetEnd.Enabled = btnSave.Enabled = ringtonePanel.Enabled = enabled;
        }

        /// <summary>A WAV is opened as it is; an MP3 is decoded to a WAV first.</summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The extension test below lowercases the name, so ".WAV" also counts as a WAV. Any
            // other extension is sent to the decoder.
            dialog.Filter = "MP3, WAV(*.mp3;*.wav)|*.mp3;*.wav";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // Playback of the previous file stops and the controls lock before the new file is
            // read. If the load or the decode fails, they stay locked.
            StopPlay();
            EnabledControls(false);
            // The source name is kept for later: its extension decides whether saving encodes back
            // to MP3, and its base name names the ringtone on the phone.
            sourceFile = dialog.FileName;
            if (Path.GetExtension(sourceFile).ToLower() == ".wav")
                LoadWave(sourceFile);
            else
                encoder.RunDecode(sourceFile, Path.GetTempPath() + "NDRingTone.wav");
        }

        private void encoder_decodeFinish(bool isOK)
        {
            // BeginInvoke queues the work on the form's UI thread, because LoadWave and
            // ShowMessage touch controls.
            BeginInvoke((MethodInvoker)delegate
            {
                if (isOK)
                    LoadWave(Path.GetTempPath() + "NDRingTone.wav");
                else
                    ShowMessage("RingTone.Message.Fail");
            });
        }

        /// <summary>Draws the WAV's waveform, one point a pixel of the panel, and selects all of it.</summary>
        private void LoadWave(string wav)
        {
            // Both opens must succeed. On failure the previous m_current_play and lngPos remain,
            // and the controls stay disabled.
            if (!RingHelper.Open(wav) || !RingHelper.OpenMusic(wav, Handle))
            {
                ShowMessage("RingTone.Message.Fail");
                return;
            }
            m_current_play = wav;
            lngPos = 0;
            // The length is in milliseconds: FormatTime reads it that way, and saving divides it
            // by 1000.
            int length = RingHelper.GetMusicLength();
            // One waveform point per pixel of the panel's width.
            PointF[] points = new PointF[ringtonePanel.Width];
            for (int i = 0; i < points.Length; i++)
            {
                // The x value is in seconds and is computed in float. For example, a 400-pixel
                // panel and a 30000 ms track give 200 * 30000 / 1000 / 400 = 15 s at pixel 200.
                float second = (float)i * length / 1000 / points.Length;
                points[i] = new PointF(second, (float)RingHelper.GetLValue(second));
            }
            // A new file starts with the whole track selected.
            ringtonePanel.ndMusicLength = length;
            ringtonePanel.ndStartTime = 0;
            ringtonePanel.ndEndTime = length;
            ringtonePanel.CurvePoints = points;
            ShowTimes(0, length);
            lblInfo.Text = FormatTime(0) + "/" + FormatTime(length);
            EnabledControls(true);
        }

        private static string FormatTime(long ms)
        {
            // Formats milliseconds as minutes:seconds:milliseconds. For example, 75250 gives
            // 75250/60000 = 1, 75250/1000 % 60 = 15 and 75250 % 1000 = 250, shown as "01:15:250".
            // Minutes do not wrap, so 3600000 shows as "60:00:000".
            return string.Format("{0:00}:{1:00}:{2:000}", ms / 60000, ms / 1000 % 60, ms % 1000);
        }

        /// <summary>The selection's in and out points and its length.</summary>
        private void ShowTimes(int startTime, int endTime)
        {
            labelIn.Text = MyResource.GetString("RingTone.Label.In") + " " + FormatTime(startTime);
            labelOut.Text = MyResource.GetString("RingTone.Label.Out") + " " + FormatTime(endTime);
            labelLength.Text = MyResource.GetString("RingTone.Label.Length") + " " + FormatTime(endTime - startTime);
        }

        /// <summary>The selection starts where the player is (or was last stopped).</summary>
        private void btnSetStart_Click(object sender, EventArgs e)
        {
            // The start moves only when the position lies before the current end, which keeps
            // start below end. Otherwise the labels are just redrawn with the old values.
            if (lngPos < ringtonePanel.ndEndTime)
                ringtonePanel.ndStartTime = (int)lngPos;
            ShowTimes(ringtonePanel.ndStartTime, ringtonePanel.ndEndTime);
        }

        private void btnSetEnd_Click(object sender, EventArgs e)
        {
            // The mirror rule to the start button: the end moves only when the position lies after
            // the current start.
            if (lngPos > ringtonePanel.ndStartTime)
                ringtonePanel.ndEndTime = (int)lngPos;
            ShowTimes(ringtonePanel.ndStartTime, ringtonePanel.ndEndTime);
        }

        /// <summary>Plays the selection from its start; pressed again, or at the selection's end, it stops.</summary>
        private void btnPreListen_Click(object sender, EventArgs e)
        {
            // A second press while playing only stops playback.
            if (ringtonePanel.ndIsPlay)
            {
                StopPlay();
                return;
            }
            // Preview always starts at the selection start, not at lngPos.
            RingHelper.SetMusicPos(ringtonePanel.ndStartTime);
            RingHelper.PlayMusic();
            ringtonePanel.ndIsPlay = true;
            // From here on, the timer ticks poll the position and end playback at the selection's
            // end.
            timerPlay.Start();
        }

        private void timerPlay_Tick(object sender, EventArgs e)
        {
            // lngPos is the value the start and end buttons use. After playback stops, it keeps
            // the last polled position.
            lngPos = RingHelper.GetMusicPos();
            ringtonePanel.ndCurrentPlayTime = (int)lngPos;
            lblInfo.Text = FormatTime(lngPos) + "/" + FormatTime(ringtonePanel.ndMusicLength);
            // The end is checked only on each tick, so playback can run a little past ndEndTime
            // before it pauses.
            if (lngPos >= ringtonePanel.ndEndTime)
                StopPlay();
        }

        private void StopPlay()
        {
            timerPlay.Stop();
            // The player is paused rather than closed, so the open file and its position remain
            // for the next preview.
            RingHelper.PauseMusic();
            ringtonePanel.ndIsPlay = false;
        }

        /// <summary>Cuts the selection into a WAV and puts it among the phone's ringtones; cut from an MP3, it is encoded back to MP3 first.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            StopPlay();
            string cut = Path.GetTempPath() + "NDRingCut.wav";
            // Selection times are in milliseconds and are passed to Split in seconds. For example,
            // 12500 ms becomes 12.5.
            if (!RingHelper.Split(cut, ringtonePanel.ndStartTime / 1000.0, ringtonePanel.ndEndTime / 1000.0, 0, 0))
                ShowMessage("RingTone.Message.Fail");
            else if (Path.GetExtension(sourceFile).ToLower() == ".wav")
                PutOnPhone(cut, ".wav");
            else
                encoder.RunEncode(cut, Path.GetTempPath() + "NDRing.mp3");
        }

        private void encoder_encodeFinish(bool isOK)
        {
            // Like the decode handler, this marshals the copy and the message box onto the UI
            // thread.
            BeginInvoke((MethodInvoker)delegate
            {
                if (isOK)
                    PutOnPhone(Path.GetTempPath() + "NDRing.mp3", ".mp3");
                else
                    ShowMessage("RingTone.Message.Fail");
            });
        }

        /// <summary>The ringtone goes to the phone's documents folder, where its ringtones are listed, named after the chosen file.</summary>
        private void PutOnPhone(string file, string extension)
        {
            // TrimEnd keeps exactly one backslash between folder and name. For example, "song.mp3"
            // becomes "song_ring.mp3" there. The name comes from the chosen file, not from the
            // temp file being copied.
            new WindowsMobile.FileHelper().CopyToDevice(file, new WindowsMobile.DeviceFolder().Documents.TrimEnd('\\') + "\\" + Path.GetFileNameWithoutExtension(sourceFile) + "_ring" + extension);
            ShowMessage("RingTone.Message.Saved");
        }

        private void ShowMessage(string key)
        {
            // The key is looked up in the resources for the message text; the title is always the
            // shared info title.
            MessageBox.Show(this, MyResource.GetString(key), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }
}
