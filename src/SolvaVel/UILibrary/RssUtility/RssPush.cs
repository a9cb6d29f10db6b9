/*
 * Lets the user pick which channels of one site to copy to the phone. BeforeFormShow lists every
 * channel already ticked. OK pushes the downloaded news folder of each channel that is still
 * ticked through StaticCheckClass.UpdateRss, then closes.
 */
namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.ndWin32;
    using System;

    public partial class RssPush : GuiBaseForm
    {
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

        /// <summary>Lists the site's channels, all checked.</summary>
        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            for (int i = 0; i < this.channels.Count; i++)
                this.clbChannels.Items.Add(this.channels[i], true);
        }

        /// <summary>Copies the news downloaded for the checked channels to the phone.</summary>
        private void ndBtnOK_Click(object sender, EventArgs e)
        {
            foreach (Channel channel in this.clbChannels.CheckedItems)
            {
                // The folder path is localNewsDic + Site + "\" + Title, and a channel with no such
                // folder is skipped.
                string folder = StaticCheckClass.localNewsDic + this.channels.Site + "\\" + channel.Title;
                if (System.IO.Directory.Exists(folder))
                    StaticCheckClass.UpdateRss(folder);
            }
            // The result is OK even when no folder existed and nothing was pushed.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


    }
}
