/*
 * Manages RSS sites and their channels. The left list shows the sites loaded through
 * BookedChannelManage, and the right list shows the channels of the current site with a tick for
 * each one to download. currentSite is the shared state: loadSource and ShowSite keep both lists
 * and the edit buttons in step with it, and each add, edit or remove handler redraws through them
 * after its dialog returns OK. Ticks are written into the Channel objects at once but stored only
 * when Save calls saveSite.
 */
namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.iPhone;
    using selmevio.ndWin32;
    using System;
    using System.Windows.Forms;

    public partial class RssForm : GuiBaseForm
    {
        

        public RssForm(iPhoneInterface myphone)
        {
            this.bcManage = new BookedChannelManage();
            InitializeComponent();

            this.AddToControl(this.btnExit);
            this.AddToControl(this.btnSave);
            this.AddToControl(this.btnCheckUpdate);
            this.AddToControl(this.btnRssPush);
            this.AddToControl(this.btnSet);


            base.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.btnSelectAll.Image = MyResourceDLL.GetImage("SelectAll");
            this.btnSelectNone.Image = MyResourceDLL.GetImage("SelectNone");
            this.btnReSelect.Image = MyResourceDLL.GetImage("SelectInv");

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
            // Each list's single column is made 25 pixels narrower than the list itself; for
            // example, a 300-pixel list gets a 275-pixel column.
            this.lvChannel.Columns[0].Width = this.lvChannel.Width-25;
            this.lvSource.Columns[0].Width=this.lvSource.Width-25;
            this.loadSource(true);
            this.IsChecked();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lists the sites, the current one (else the first) chosen; with reload they are read again
        /// from the phone's files and the news server first.
        /// </summary>
        private void loadSource(bool reload)
        {
            if (reload)
                this.sites = this.bcManage.loadSite();
            // IndexOf gives -1 when currentSite is null or no longer in the list, and Max turns
            // that into 0. Just after the current site is removed, the new first site is therefore
            // shown.
            int chosen = Math.Max(0, ((System.Collections.IList)this.sites).IndexOf(this.currentSite));
            this.lvSource.Items.Clear();
            for (int i = 0; i < this.sites.Count; i++)
                this.lvSource.Items.Add(this.sites[i].Site).Tag = this.sites[i];
            // With no sites, chosen is 0 but Count is 0, so ShowSite gets null: the channel list
            // empties and the edit buttons are disabled.
            this.ShowSite(chosen < this.sites.Count ? this.sites[chosen] : null);
            if (chosen < this.lvSource.Items.Count)
                this.lvSource.Items[chosen].Selected = true;
        }

        /// <summary>Ticks each listed channel that is checked for download.</summary>
        private void IsChecked()
        {
            foreach (ListViewItem item in this.lvChannel.Items)
                item.Checked = ((Channel)item.Tag).IsChecked;
        }

        /// <summary>Lists a site's channels; only the user's own sites can be renamed or removed, or have channels added, edited or removed.</summary>
        private void ShowSite(ChannelCollection site)
        {
            this.currentSite = site;
            this.lvChannel.Items.Clear();
            // The site != null test in the loop condition lets a null site clear the list without
            // entering the loop.
            for (int i = 0; site != null && i < site.Count; i++)
                this.lvChannel.Items.Add(site[i].Title).Tag = site[i];
            this.IsChecked();
            // System sites and the no-site case both disable all five buttons; Add Site stays
            // enabled.
            btnEditSite.Enabled = btnRemoveSite.Enabled = btnAddChannel.Enabled = btnEditChannel.Enabled = btnRemoveChannel.Enabled = site != null && !site.IsSystem;
        }

        private void lvSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change also fires when nothing is left selected; that case is ignored,
            // so the last shown site stays current.
            if (this.lvSource.SelectedItems.Count > 0)
                this.ShowSite((ChannelCollection)this.lvSource.SelectedItems[0].Tag);
        }

        private void lvChannel_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ((Channel)e.Item.Tag).IsChecked = e.Item.Checked;
        }

        private Channel SelectedChannel
        {
            // Null when no channel row is selected; the edit and remove handlers test for that
            // first.
            get { return this.lvChannel.SelectedItems.Count > 0 ? (Channel)this.lvChannel.SelectedItems[0].Tag : null; }
        }

        private bool ConfirmDelete()
        {
            return MessageBox.Show(this, MyResource.GetString("Common.Message.DeleteConfirm"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void btnAddSite_Click(object sender, EventArgs e)
        {
            if (new AddRssSite(this.sites).ShowDialog(this) == DialogResult.OK)
            {
                // Makes the last entry of sites current, so the new site is shown when AddRssSite
                // appended it. The lists are then redrawn from memory without reading the files
                // again.
                this.currentSite = this.sites[this.sites.Count - 1];
                this.loadSource(false);
            }
        }

        private void btnEditSite_Click(object sender, EventArgs e)
        {
            if (this.currentSite != null && new AddRssSite(this.sites, this.currentSite).ShowDialog(this) == DialogResult.OK)
                this.loadSource(false);
        }

        private void btnRemoveSite_Click(object sender, EventArgs e)
        {
            if (this.currentSite != null && this.ConfirmDelete())
            {
                // sites goes by ref, so the manager may hand back another collection. currentSite
                // still names the removed site, so loadSource falls back to the first site.
                this.bcManage.RemoveSite(ref this.sites, this.currentSite);
                this.loadSource(false);
            }
        }

        private void btnAddChannel_Click(object sender, EventArgs e)
        {
            if (this.currentSite != null && new AddRssChannel(this.currentSite).ShowDialog(this) == DialogResult.OK)
                this.ShowSite(this.currentSite);
        }

        private void btnEditChannel_Click(object sender, EventArgs e)
        {
            // No phone is passed; the dialog gets the site and the selected channel and marks
            // itself as an edit.
            if (this.SelectedChannel != null && new AddRssChannel(null, this.currentSite, this.SelectedChannel).ShowDialog(this) == DialogResult.OK)
                this.ShowSite(this.currentSite);
        }

        private void btnRemoveChannel_Click(object sender, EventArgs e)
        {
            if (this.SelectedChannel != null && this.ConfirmDelete())
            {
                // currentSite also goes by ref, and ShowSite redraws whatever collection it names
                // afterwards.
                this.bcManage.RemoveChannel(ref this.currentSite, this.SelectedChannel);
                this.ShowSite(this.currentSite);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvChannel.Items)
                item.Checked = true;
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvChannel.Items)
                item.Checked = false;
        }

        private void btnReSelect_Click(object sender, EventArgs e)
        {
            // Each flip goes through ItemChecked to its Channel: a ticked A and an unticked B
            // become an unticked A and a ticked B.
            foreach (ListViewItem item in this.lvChannel.Items)
                item.Checked = !item.Checked;
        }

        /// <summary>Keeps every channel's check in the phone's settings file.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves all sites, not just the current one, so ticks changed on several sites are
            // kept in one go; a reload without Save reads the stored ticks again.
            this.bcManage.saveSite(this.sites);
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            StaticCheckClass.Download(MyResource);
        }

        private void btnRssPush_Click(object sender, EventArgs e)
        {
            // Pushes only the current site's channels; with no site, nothing opens.
            if (this.currentSite != null)
                new RssPush(this.currentSite).ShowDialog(this);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            new RssSetting().ShowDialog(this);
        }

    }
}
