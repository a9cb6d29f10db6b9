/*
 * Lets the user set a wallpaper width and height in two numeric boxes. The constructor fills the
 * captions and the boxes, and OK writes both values back as whole numbers and closes with
 * DialogResult.OK.
 */
namespace SolvaVel.UILibrary.Wallpaper
{
    using selmevio.ndWin32;
    using System.Windows.Forms;

    public partial class WallSettingForm : GuiBaseForm
    {
        

        public WallSettingForm(ref WallData pWallData)
        {
            wd = pWallData;
            InitializeComponent();
            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.btnOK.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnOK.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnOK.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.Text = MyResource.GetString("WallSettingForm.Text");
            this.label.Text= MyResource.GetString("WallSettingForm.Label.Text");
            this.labelWidth.Text = MyResource.GetString("WallSettingForm.Label.Width"); 
            this.labelHeight.Text = MyResource.GetString("WallSettingForm.Label.Height");
            this.btnOK.LabelText = MyResource.GetString("Common.Button.OK");
            // NumericUpDown.Value accepts only values between the box's Minimum and Maximum, so
            // the incoming Width and Height must lie in that range.
            this.numUpDownWidth.Value = (decimal)wd.Width;
            this.numUpDownHeight.Value = (decimal)wd.Height;
        }

        /// <summary>The size chosen becomes the caller's WallData's.</summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            wd.Width = (int)this.numUpDownWidth.Value;
            wd.Height = (int)this.numUpDownHeight.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
   
    }
}
