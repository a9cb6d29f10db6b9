/*
 * Builds the add/edit dialog for an RSS channel within one site's ChannelCollection. One
 * constructor starts empty, one fills the name and link boxes, and one takes an existing Channel
 * and sets IsEdit.
 */
namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.iPhone;
    using selmevio.ndWin32;
    using System;
    using System.Windows.Forms;

    public partial class AddRssChannel : GuiBaseForm
    {
        public AddRssChannel(ChannelCollection channels)
        {
            this.channels = channels;
            InitializeComponent();

            this.AddToControl(this.ndBtnCancel);
            this.AddToControl(this.ndBtnOK);
        }

        public AddRssChannel(ChannelCollection channels,string channelName,string link)
        {
            this.channels = channels;
            InitializeComponent();
            this.txtChannelName.Text = channelName;
            this.txtRssLink.Text = link;

            this.AddToControl(this.ndBtnCancel);
            this.AddToControl(this.ndBtnOK);
        }

        /// <summary>
        /// myphone is not stored: only the collection, the channel and IsEdit are kept, and the
        /// text boxes are not filled here.
        /// </summary>
        public AddRssChannel(iPhoneInterface myphone, ChannelCollection channels, Channel channel)
        {
            this.channels = channels;
            this.channel = channel;
            this.IsEdit = true;
            InitializeComponent();

            this.AddToControl(this.ndBtnCancel);
            this.AddToControl(this.ndBtnOK);
        }


        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports DialogResult.Cancel, so RssForm, which redraws only on OK, leaves its
            // lists as they are.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


    }
}
