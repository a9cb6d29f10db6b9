/*
 * A dialog that either adds a new site name to a Sites collection or renames the site of an
 * existing ChannelCollection; which one depends on the constructor used. The two-argument
 * constructor sets IsEdit, and InitControls then fills the text box from channels.Site. On OK,
 * from the button or Enter in the text box, the trimmed name is rejected if it is empty or used by
 * another site. Otherwise it is passed to BookedChannelManage.AddSite or EditSite and the form
 * closes with DialogResult.OK; Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.RssUtility
{
    public partial class AddRssSite : selmevio.ndWin32.GuiBaseForm
    {
        private Sites sites;
        private ChannelCollection channels;
        /// <summary>
        /// True only when built with a ChannelCollection; selects rename mode in InitControls and
        /// ndBtnOK_Click.
        /// </summary>
        private bool IsEdit;
        public AddRssSite(Sites sites)
        {
            this.sites = sites;
            InitializeComponent();
            AddToControl(ndBtnCancel);
            AddToControl(ndBtnOK);
        }
        public AddRssSite(Sites sites, ChannelCollection channels)
        {
            this.sites = sites;
            // In edit mode channels must be non-null, because InitControls and ndBtnOK_Click read
            // channels.Site without a check.
            this.channels = channels;
            IsEdit = true;
            InitializeComponent();
            AddToControl(ndBtnCancel);
            AddToControl(ndBtnOK);
        }
        protected override void SetInterface()
        {
            base.SetInterface();
            Text = MyResource.GetString("RssNews.Button.AddChannel");
            label4.Text = MyResource.GetString("AddRssSite.Label.RssSiteName");
            ndBtnOK.LabelText = MyResource.GetString("RssSetting.Button.OK");
            ndBtnCancel.LabelText = MyResource.GetString("ExchName.Button.Cancel");
        }
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            ndGuiBackground = MyResourceDLL.GetImage("background_white_small");
            ndBtnOK.MouseDownImage = MyResourceDLL.GetImage("button_d");
            ndBtnOK.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            ndBtnOK.MouseLeaveImage = MyResourceDLL.GetImage("button");
            ndBtnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            ndBtnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            ndBtnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");
            btn_minimize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_d");
            btn_minimize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_h");
            btn_minimize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize");
            btn_maximize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_d");
            btn_maximize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_h");
            btn_maximize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize");
            btn_close.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_d");
            btn_close.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_h");
            btn_close.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close");
            // Calls the resize handler directly so the window shape is built from the background
            // just assigned, without waiting for a Resize event.
            AddRssSite_Resize(this, new System.EventArgs());

        }
        protected override void InitControls()
        {
            base.InitControls();
            if (IsEdit)
            {
                // Prefills the current name so an unchanged name can be saved as is.
                txtSiteName.Text = channels.Site;
            }
        }
        private void ndBtnOK_Click(object sender, EventArgs e)
        {
            // Trimming makes " News" and "News" compare equal in the duplicate scan, and turns a
            // whitespace-only entry into an empty one, which is rejected.
            string siteName = txtSiteName.Text.Trim();
            if (string.IsNullOrEmpty(siteName))
            {
                MessageBox.Show(MyResource.GetString("AddRssSite.Message.SiteIsNotEmpty"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            BookedChannelManage BC = new BookedChannelManage();
            if (!IsEdit)
            {
                // Linear scan with case-sensitive string equality, so "news" is accepted when
                // "News" already exists.
                for (int i = 0; i < sites.Count; i++)
                {
                    if (siteName == sites[i].Site)
                    {
                        MessageBox.Show(MyResource.GetString("AddRssSite.Message.SiteNameExist"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // Passed by ref, so AddSite may replace the Sites reference this form holds.
                BC.AddSite(ref sites, siteName);
            }
            else
            {
                for (int i = 0; i < sites.Count; i++)
                {
                    // A match on the name being edited is ignored: renaming "Tech" to "Tech" finds
                    // "Tech" in sites, but siteName equals channels.Site, so no error is shown.
                    if (siteName == sites[i].Site&&siteName != channels.Site)
                    {
                        MessageBox.Show(MyResource.GetString("AddRssSite.Message.SiteNameExist"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                BC.EditSite(ref channels, siteName);
            }
            // Setting DialogResult lets the caller of ShowDialog tell a saved change from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void txtSiteName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same validation and save as the OK button; the null arguments are
            // harmless because the handler never reads sender or e.
            if (e.KeyChar == '\r')
                ndBtnOK_Click(null, null);
        }

        private void AddRssSite_Resize(object sender, EventArgs e)
        {
            // Reshapes the window from the current background image every time the form is
            // resized.
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }
    }
}
