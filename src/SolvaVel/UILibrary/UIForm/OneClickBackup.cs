/*
 * Shows a fixed backup picture panel with a Close button. The constructor sets three layout
 * points, the background and the button skins, and Close closes the form.
 */
namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndWin32;
    using System;
    using System.Drawing;

    public partial class OneClickBackup : GuiBaseForm
    {
        public OneClickBackup()
        {
            //互动备份PB所留的间隔和开始坐标
            this.smPBLocation=new Point(26,140);
            // The points are 270 pixels apart across (26 to 296) and 107 pixels apart down (140 to
            // 247), with the third point under the first.
            this.ContactPBLocation=new Point(296,140);
            this.calllogPBLocation=new Point(26,247);
            
            InitializeComponent();
            
            this.Text = Resource.GetInstance().GetString("Backup");
            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            this.panel.BackgroundImage = MyResourceDLL.GetImage("backup3");

            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            this.AddToControl(this.btnExit);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
