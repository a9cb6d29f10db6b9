namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.ndWin32;
    using System;

    public partial class RssPush : GuiBaseForm
    {
        /// <summary>
        /// Keeps the caller's channel collection for use by this form.
        /// </summary>
        public RssPush(ChannelCollection channels)
        {
            this.channels = channels;
            InitializeComponent();

            base.ndGuiBackground = MyResourceDLL.GetImage("bgr");
        }

        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
