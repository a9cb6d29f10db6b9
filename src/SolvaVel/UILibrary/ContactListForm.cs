/*
 * Lists every contact in the contact cache in a two-column list, and when one is picked by
 * double-click or OK, stores a thumbnail of the image at the constructor's path as that contact's
 * picture, saves the contact and closes. The constructor fills the list before sizing its columns.
 * SetInterface finds columns by the keys "FileAs" and "MobileTelephoneNumber" that InitControls
 * gives them. Column widths follow the list's width on each resize.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using selmevio.ndWin32;
using WindowsComputer;
using WindowsMobile;

namespace SolvaVel.UILibrary
{
    public partial class ContactListForm : GuiBaseForm 
    {
        /// <summary>
        /// Image file to apply; it is set after the list is filled and is read only by
        /// SetContactPic.
        /// </summary>
        private string picPath = string.Empty;

        public ContactListForm(string picPath)
        {
            InitializeComponent();
            InitControls();
            // The columns' widths, which the resize inside InitializeComponent came too early to set.
            ContactListForm_Resize(this, EventArgs.Empty);
            this.picPath = picPath;
        }

        protected override void SetInterface()
        {
            base.SetInterface();
            // Each visible text is replaced by a localized string; the column lookups fail if
            // InitControls has not yet added those keys.
            this.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.MenuItem.SetHeadPicture");
            labelTip .Text = selmevio.ndWin32.Resource.GetInstance().GetString("ContactListForm.Label.Text");
            lvwContactList.Columns["FileAs"].Text = selmevio.ndWin32.Resource.GetInstance().GetString("Contact.Columns.FileAs");
            lvwContactList.Columns["MobileTelephoneNumber"].Text = selmevio.ndWin32.Resource.GetInstance().GetString("Contact.Columns.MobileTelephoneNumber");
            ndBtnOk.ndText  = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.OK");
            ndBtnCancel .ndText  = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.Cancel");

        }

        protected void InitControls()
        {
            //初始化列头
            lvwContactList.Clear();
            lvwContactList.Columns.Add("FileAs", "FileAs");
            lvwContactList.Columns.Add("MobileTelephoneNumber", "MobileTelephoneNumber");
            SortedList<int, ContactItem> items = WindowsComputer.ContactCache.Instance.Contacts;
            // The copy keeps the same int keys, so the loop below visits contacts in ascending key
            // order.
            SortedList<int, ContactItem> orderItems = new SortedList<int, ContactItem>();
            foreach (KeyValuePair<int, ContactItem> iter in items)
            {
                orderItems.Add(iter.Key, iter.Value);
            }
            ContactItem contact;
            ListViewItem item;
            // An exception while filling stops the loop and keeps the rows added so far.
            try
            {
                foreach (KeyValuePair<int, ContactItem> iterX in orderItems)
                {
                    contact = iterX.Value as ContactItem;
                    item = null;

                    // Rows are keyed by the OID as text, so a contact whose OID already has a row
                    // reuses it instead of adding a second row.
                    if (lvwContactList.Items.ContainsKey(contact.OID.ToString()))
                    {
                        item = lvwContactList.Items[contact.OID.ToString()];
                    }
                    else
                    {
                        // The Add text fills SubItems[0], the FileAs column; the loop then pads
                        // one empty sub-item per further column (two columns give one extra), so
                        // the indexed writes below stay in range.
                        item = lvwContactList.Items.Add(contact.OID.ToString(), contact.FileAs, 0);
                        item.Tag = contact.OID;
                        item.ImageIndex = 0;
                        for (int i = 1; i <= lvwContactList.Columns.Count - 1; i++)
                        {
                            item.SubItems.Add(string.Empty);
                        }
                    }

                    if (lvwContactList.Columns["FileAs"] != null)
                    {
                        item.SubItems[lvwContactList.Columns["FileAs"].Index].Text = contact.FileAs;
                    }
                    if (lvwContactList.Columns["MobileTelephoneNumber"] != null)
                    {
                        item.SubItems[lvwContactList.Columns["MobileTelephoneNumber"].Index].Text = contact .MobileTelephoneNumber ;
                    }
                }
            }
            catch
            {
            }
        }

        private void ContactListForm_Resize(object sender, EventArgs e)
        {
            // Scaling to the system font can resize the form inside InitializeComponent, before
            // InitControls has added the columns.
            if (lvwContactList.Columns["FileAs"] == null)
                return;
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);

            //宽度自适应
            double width = this.lvwContactList.ClientRectangle.Width;
            // The shares add to 92% of the client width; with a width of 226, FileAs gets 68 and
            // the phone column 140, leaving 18 pixels.
            lvwContactList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.30);
            lvwContactList.Columns["MobileTelephoneNumber"].Width = Convert.ToInt32(width * 0.62);
        }

        private void lvwContactList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SetContactPic();
        }

        private void SetContactPic()
        {
            // The row's Tag holds the contact's OID, used here as the key into the contact cache;
            // a row must be selected when this runs.
            ContactItem ci = WindowsComputer.ContactCache.Instance.Contacts[Convert.ToInt32(lvwContactList.SelectedItems[0].Tag)];
            Image orignalImg = Image.FromFile(System.IO.Path.GetFullPath(picPath));
            // The file is reduced to a thumbnail with the arguments 80 and 120, converted to bytes
            // for Picture, and Contact.Edit saves the changed contact.
            Image img = WindowsComputer.ImageClass.GetThumbnail(orignalImg, 80, 120, false);
            ci.Picture = WindowsComputer.ImageClass.LoadByteArreyByImage(img);
            Contact.Edit(ci);


            MessageBox.Show(MyResource.GetString("Photos.Message.SetSuccess"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void ndBtnOk_Click(object sender, EventArgs e)
        {
            // Zero or several selected rows show a tip and leave the form open; exactly one goes
            // on to set the picture.
            if (lvwContactList.SelectedItems.Count != 1)
            {
                MessageBox.Show(MyResource.GetString("Photos.Message.SetPicTip"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SetContactPic();
        }

        private void lvwContactList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
