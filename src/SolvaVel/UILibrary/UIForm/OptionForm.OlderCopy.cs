/*
 * Options dialog whose check boxes start from the MyResource settings for auto run, active run,
 * hidden start-up, always-on-top and showing new SMS. The constructor also sets the background,
 * button images and localized captions.
 */
using System;
using System.Text;
using selmevio.ndWin32;
using System.Windows.Forms;
using solvaVel;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class OptionForm : GuiBaseForm
    {
        public OptionForm()
        {
            InitializeComponent();
            AddToControl(btnCancel);
            AddToControl(btnOK);

            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            //Save
            btnOK.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnOK.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnOK.MouseLeaveImage = MyResourceDLL.GetImage("button");


            btnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.Text = MyResource.GetString("OptionForm.Text");
            btnOK.LabelText = MyResource.GetString("Common.Button.OK");
            btnCancel.LabelText = MyResource.GetString("Common.Button.Cancel");

            // The check boxes are only loaded from the settings here.
            checkBoxAutoRun.Checked = MyResource.AutoRun;
            checkBoxActiveRun.Checked = MyResource.ActiveRun;
            checkBoxHide.Checked = MyResource.StartUpHide;
            checkBoxToTop.Checked = MyResource.WindowTop;
            checkBoxDisplaynewSMS.Checked = MyResource.DisplaynewSMS;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without copying the check boxes back into MyResource.
            this.Close();
        }
    }
}
