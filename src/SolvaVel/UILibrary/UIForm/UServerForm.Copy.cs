/*
 * Shows the state of the WM and S60 servers from the two flags passed in. Each flag picks the on
 * or off picture for its platform and sets its check box; Finish closes the form. The pictures and
 * boxes are set only at construction.
 */
namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndWin32;
    using System;
    using System.Windows.Forms;

    public partial class UServerForm : GuiBaseForm
    {
        public  UServerForm(bool bWM ,bool bS60)
        {
            // The flags are kept in fields before InitializeComponent and read again by the
            // picture and check box steps below.
            this.bWMServer = bWM;
            this.bS60Server = bS60;
            InitializeComponent();
            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.btnFinish.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnFinish.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnFinish.MouseLeaveImage = MyResourceDLL.GetImage("button");
            this.btnFinish.LabelText = MyResource.GetString("Common.Button.Finish");

            this.Text = MyResource.GetString("ServerUpdate.Text");
            this.label.Text = MyResource.GetString("ServerUpdate.label");
            this.labelPC.Text = MyResource.GetString("ServerUpdate.labelPC");
            this.checkBoxWM.Text = MyResource.GetString("ServerUpdate.CheckBoxWM"); 
            this.checkBoxS60.Text = MyResource.GetString("ServerUpdate.CheckBoxS60"); 
            this.linkLabelWM.Text = MyResource.GetString("ServerUpdate.linkLabelWM");
            this.linkLabelS60.Text = MyResource.GetString("ServerUpdate.linkLabelS60");

            if (bWMServer)
            {
                this.pictureBoxWM.Image = MyResourceDLL.GetImage("Mobile_WM"); 
            }
            else
            {
                this.pictureBoxWM.Image = MyResourceDLL.GetImage("dopadoff");  
            }
            if (bS60Server)
            {
                this.pictureBoxS60.Image = MyResourceDLL.GetImage("Mobile_S60");  
            }
            else
            {
                this.pictureBoxS60.Image = MyResourceDLL.GetImage("Mobile_S60_OFF");  
            }
            this.checkBoxWM.Checked = bWMServer;
            this.checkBoxS60.Checked = bS60Server;
            this.AddToControl(this.btnFinish);
        }

        private void btnFinish_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
