namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.iPhone;
    using selmevio.ndWin32;
    using System;
    using System.Windows.Forms;

    public partial class RssForm : GuiBaseForm
    {
        

        /// <summary>
        /// Builds the RSS news window. The myphone argument is not stored here.
        /// </summary>
        public RssForm(iPhoneInterface myphone)
        {
            // The channel manager is created before the controls.
            this.bcManage = new BookedChannelManage();
            InitializeComponent();

            // Only these five buttons go through AddToControl. The select buttons get plain
            // images, and the site and channel buttons get image sets only.
            this.AddToControl(this.btnExit);
            this.AddToControl(this.btnSave);
            this.AddToControl(this.btnCheckUpdate);
            this.AddToControl(this.btnRssPush);
            this.AddToControl(this.btnSet);


            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.btnSelectAll.Image = MyResourceDLL.GetImage("SelectAll");
            this.btnSelectNone.Image = MyResourceDLL.GetImage("SelectNone");
            this.btnReSelect.Image = MyResourceDLL.GetImage("SelectInv");

            // Window-level buttons use the "button" image set, and the site and channel buttons
            // use "button1".
            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");


            btnSave.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnSave.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnSave.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnCheckUpdate.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnCheckUpdate.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnCheckUpdate.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnRssPush.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnRssPush.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnRssPush.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnSet.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnSet.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnSet.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnAddSite.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnAddSite.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnAddSite.MouseLeaveImage = MyResourceDLL.GetImage("button1");


            btnEditSite.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnEditSite.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnEditSite.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnRemoveSite.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnRemoveSite.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnRemoveSite.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnAddChannel.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnAddChannel.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnAddChannel.MouseLeaveImage = MyResourceDLL.GetImage("button1");


            btnEditChannel.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnEditChannel.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnEditChannel.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnRemoveChannel.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnRemoveChannel.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnRemoveChannel.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.Text = MyResource.GetString("RssNews.Text");
            // Each list needs at least one column. The column spans the list width minus 25
            // pixels; for example, a 300-pixel list gets a 275-pixel column.
            this.lvChannel.Columns[0].Width = this.lvChannel.Width-25;
            this.lvSource.Columns[0].Width=this.lvSource.Width-25;
            // Sources are loaded before IsChecked runs, so it sees the filled lists.
            this.loadSource(true);
            this.IsChecked();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
