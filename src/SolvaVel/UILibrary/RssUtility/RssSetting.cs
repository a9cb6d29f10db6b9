namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.ndWin32;
    using System;

    public partial class RssSetting : GuiBaseForm
    {


        public RssSetting()
        {
            // The settings helper is created before the controls.
            this.rssSetting = new RssSettingUtility();
            InitializeComponent();

            base.ndGuiBackground = MyResourceDLL.GetImage("bgr");
        }

        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
     }
}
