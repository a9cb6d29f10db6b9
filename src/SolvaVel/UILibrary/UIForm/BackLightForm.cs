/*
 * Shows and changes the phone's backlight level with a track bar and on/off buttons, all through
 * WatcherDllImport.SetBackLight. The constructor reads the current level with a -1 call, then
 * makes a -2 call. If that call returns nonzero, the slider is swapped for an error label. Every
 * change goes through SetBackLight, which shows the value the call returns rather than the value
 * requested.
 */
using System;
using System.Text;
using System.Windows.Forms;
using solvaVel;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class BackLightForm : GuiBaseForm
    {

        public BackLightForm()            
        {
            InitializeComponent();
            AddToControl(btnExit);
            this.Text=Resource.GetInstance().GetString("BackLightForm.Text");            
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            btnBackLightON.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnBackLightON.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnBackLightON.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnBackLightOFF.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnBackLightOFF.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnBackLightOFF.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            btnBackLightON.LabelText = MyResource.GetString("BackLightForm.Button.ON");
            btnBackLightOFF.LabelText = MyResource.GetString("BackLightForm.Button.OFF");            
            BacklightStrengthLabel.Text = MyResource.GetString("BackLightForm.Label.Title");

            int BacklightValue = 0;
            // The value returned through the ref parameter is shown as the slider's starting
            // level.
            WatcherDllImport.SetBackLight(-1, ref BacklightValue);

            SetTrackBar(BacklightValue);

            //Support Switching Backlight?
            WatcherDllImport.SetBackLight(-2, ref BacklightValue);

            //Not Support
            if (BacklightValue != 0)
            {
                trackBar.Visible = false;
                BacklightStrengthLabel.Visible = false;

                CannotSupportLabel.Visible = true;
                CannotSupportLabel.Text = MyResource.GetString("BackLightForm.Label.Error");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Shows the phone's backlight level on the slider.</summary>
        private void SetTrackBar(int backlightValue)
        {
            // Clamps into the slider's range, because assigning an out-of-range Value to a
            // TrackBar throws. With a range of 0–10, 15 becomes 10 and -3 becomes 0.
            trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, backlightValue));
        }

        private void SetBackLight(int level)
        {
            int value = 0;
            WatcherDllImport.SetBackLight(level, ref value);
            // The slider follows the value the call reports back, so it shows what the phone
            // applied rather than the level asked for.
            SetTrackBar(value);
        }

        private void btnBackLightON_Click(object sender, EventArgs e)
        {
            // "On" means the slider's maximum and "off" means its minimum.
            SetBackLight(trackBar.Maximum);
        }

        private void btnBackLightOFF_Click(object sender, EventArgs e)
        {
            SetBackLight(trackBar.Minimum);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised only by user moves, so the Value assignment inside SetTrackBar does
            // not trigger this handler again.
            SetBackLight(trackBar.Value);
        }
    }
}
