using System;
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
            // An empty current-play path and a position of -1 mark that no file is loaded yet.
            m_current_play = string.Empty;
            lngPos = -1;
            InitializeComponent();
            // Controls stay disabled until a file is chosen, so trimming and saving cannot run
            // without audio.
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
            // The info label shows position and total length as minutes, seconds and milliseconds,
            // starting at zero.
            lblInfo.Text = "00:00:000/00:00:000";

            AddToControl(btnExit);
            AddToControl(btnSave);

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
