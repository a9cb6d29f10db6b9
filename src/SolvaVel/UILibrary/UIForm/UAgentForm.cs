/*
 * An agent update dialog with a start-install button and a finish button, skinned and localized in
 * the constructor. The next handler sets Result to true and closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class UAgentForm : GuiBaseForm
    {
        public UAgentForm()
        {
            m_Page = 1;
            InitializeComponent();

            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            btnFinish.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnFinish.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnFinish.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnStartInstall.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnStartInstall.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnStartInstall.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.Text = MyResource.GetString("AgentUpdate.Text");

            labelStart.Text = MyResource.GetString("AgentUpdate.Label.Start");
            labelProgress.Text = MyResource.GetString("AgentUpdate.Label.Progress");

            btnFinish.LabelText = MyResource.GetString("Common.Button.Finish");
            btnStartInstall.LabelText = MyResource.GetString("AgentUpdate.Button.StartInstall");

            AddToControl(btnStartInstall);
            AddToControl(btnFinish);

        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Result is set before Close, so it already holds true when the form's closing code
            // runs.
            Result = true;
            this.Close();
        }
    }
}
