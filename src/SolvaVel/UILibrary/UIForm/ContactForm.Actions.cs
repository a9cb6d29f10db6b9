/*
 * Implements the contact window's actions: deleting, editing, calling and texting the contacts in
 * the list view, building its right-click menu, and sizing its columns. Each action first reads
 * the selected tree node. A node named "sim", in any case, routes to ContactSIMCache and
 * ContactSIMItem. Any other node routes to ContactCache and ContactItem. In both cases the row's
 * Tag, converted to an int, looks up the contact. Calls end in a DialForm, reusing one that is
 * already open, and messages end in ShowSendSMS.Reply. Number menu items carry the number in their
 * Tag, while right-click menu items are dispatched by their Name through ToolStripMenuItem_Click.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SolvaVel.UILibrary.CustomControl;
using selmevio.ndWin32;
using selmevio.ndiPhone;
using PriviZo.Windows.Controls; 
using WindowsComputer;
using WindowsMobile;
#endregion

namespace SolvaVel.UILibrary.UIForm
{
	public partial class ContactForm : GuiBaseForm
	{
		#region 函数
        /// <summary>
        /// 删除
        /// </summary>
        private void EventDelItem()
        {
            // Deletion needs at least one selected row; with none, only the select-one message is
            // shown and nothing changes.
            if (lvwList.SelectedItems.Count > 0)
            {
                // Deletion goes ahead only on Yes; No leaves both the list and the caches
                // untouched.
                if (MessageBox.Show(MyResource.GetString("Contact.Message.IsDeleteSelectContact"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Every selected row's Tag becomes an int key, so all selected contacts are
                    // removed in one call; e.g. rows tagged 3 and 7 give the collection {3, 7}.
                    IntCollection ints = new IntCollection();
                    int index;
                    foreach (ListViewItem item in lvwList.SelectedItems)
                    {
                        index = Convert.ToInt32(item.Tag);
                        ints.Add(index);
                    }
                    this.Cursor = Cursors.WaitCursor;

                    // The node name is lowercased, so "SIM" or "Sim" also selects the SIM cache;
                    // with no node selected the keys go to Contact.Delete.
                    if (ndTreeCategory.SelectedNode != null && ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
                    {
                        ContactSIMCache.Instance.Delete(ints);
                    }
                    else
                    {
                        Contact.Delete(ints);
                    }

                    // The list is repainted once after the whole batch, and the wait cursor set
                    // before the delete is put back afterwards.
                    lvwList.Refresh();
                    this.Cursor = Cursors.Default;

                    return;
                }
            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SelectOneItem"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void EventEditItem()
        {
            // Editing needs both a selected tree node and a selected row; when several rows are
            // selected, only the first one is edited.
            if (ndTreeCategory.SelectedNode != null && lvwList.SelectedItems.Count > 0)
            {
                string key = ndTreeCategory.SelectedNode.Name.ToLower();
                EditSIMContactForm simEdit;
                ContactEditForm frmEdit;
                switch (key)
                {
                    case "sim":
                        if (lvwList.SelectedItems.Count>0)
                        {
                            // The SIM editor receives the int key itself rather than a contact
                            // object and opens modally; the row is deselected only after the
                            // dialog closes.
                            simEdit = new EditSIMContactForm(Convert.ToInt32(lvwList.SelectedItems[0].Tag));
                            simEdit.ShowDialog();
                            lvwList.SelectedItems[0].Selected = false ;
                        }
                        break;
                    default:
                        if (lvwList.SelectedItems.Count > 0)
                        {
                            // Other nodes look the contact up in ContactCache by the row's Tag and
                            // pass that object to the modal editor.
                            frmEdit = new ContactEditForm(ContactCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)]);
                            frmEdit.ShowDialog();
                        }
                        break;
                }
                
            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SelectOneItem"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 呼叫
        /// </summary>
        private void EventCallTo()
        {
            // Same guard as editing: without both a node and a selection, only the select-one
            // message appears.
            if (ndTreeCategory.SelectedNode != null && lvwList.SelectedItems.Count > 0)
            {
                string key = ndTreeCategory.SelectedNode.Name.ToLower();
                switch (key)
                {
                    case "sim":
                        // One SIM row dials its single address at once through ShowTelNumberMenu,
                        // with no menu shown.
                        if (lvwList.SelectedItems.Count == 1)
                        {
                            ContactSIMItem contact = ContactSIMCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                            ContextMenuStrip contextMenu = new ContextMenuStrip();
                            AddMenuItem(ref contextMenu, contact);
                            ShowTelNumberMenu(contact, EventTel);
                        }
                        else
                        {
                            // Several SIM rows give one menu item per contact with a non-empty
                            // address, shown at the mouse; picking one dials that number through
                            // TelMenuItem_Click.
                            List<ContactSIMItem> arrContact = new List<ContactSIMItem>();
                            ContextMenuStrip contextMenu = new ContextMenuStrip();
                            foreach (ListViewItem item in lvwList.SelectedItems)
                            {
                                arrContact.Add(ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)]);
                                AddMenuNumber(ref contextMenu, ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)], EventTel);
                            }
                            contextMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                        }
                       
                        break;
                    default:
                        if (lvwList.SelectedItems.Count > 0)
                        {
                            if (lvwList.SelectedItems.Count == 1)
                            {
                                ContactItem contact = ContactCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                                ContextMenuStrip contextMenu = new ContextMenuStrip();
                                // True when at least two of home, business and mobile are filled,
                                // because the last clause is already covered by the earlier ones.
                                // E.g. mobile plus home gives a menu, while mobile alone dials at
                                // once.
                                if ((!string.IsNullOrEmpty(contact.HomeTelephoneNumber) && !string.IsNullOrEmpty(contact.BusinessTelephoneNumber)) || (!string.IsNullOrEmpty(contact.HomeTelephoneNumber) && !string.IsNullOrEmpty(contact.MobileTelephoneNumber)) || (!string.IsNullOrEmpty(contact.BusinessTelephoneNumber) && !string.IsNullOrEmpty(contact.MobileTelephoneNumber)) || (!string.IsNullOrEmpty(contact.MobileTelephoneNumber) && !string.IsNullOrEmpty(contact.BusinessTelephoneNumber) && !string.IsNullOrEmpty(contact.HomeTelephoneNumber)))
                                {

                                    // The menu lists every non-empty mobile, business, home and
                                    // assistant number of this contact.
                                    AddMenuItem(ref contextMenu, contact);
                                    contextMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                                }
                                else
                                {
                                    // With at most one of the three main numbers filled, the
                                    // preferred number from GetPhoneNumber is dialed directly, and
                                    // a contact with none gets the NumEmpty message.
                                    ShowTelNumberMenu(contact, EventTel);
                                }

                            }
                            else
                            {
                                // For several contacts, all their numbers are appended to one
                                // shared menu, grouped contact by contact in selection order.
                                List<ContactItem> arrContact = new List<ContactItem>();
                                ContextMenuStrip contextMenu = new ContextMenuStrip();
                                foreach (ListViewItem item in lvwList.SelectedItems)
                                {
                                    arrContact.Add(ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)]);
                                    AddMenuItem(ref contextMenu, ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)]);
                                }
                                contextMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                            }
                        }
                        break;
                }

            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SelectOneItem"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 增加菜单（多号码）
        /// </summary>
        /// <param name="contextMenu">菜单容器</param>
        /// <param name="contact">联系人</param>
        private void AddMenuItem(ref ContextMenuStrip contextMenu, ContactItem contact)
        {
            // Each non-empty number becomes its own item, in the fixed order mobile, business,
            // home, assistant. The Tag carries the raw number that TelMenuItem_Click dials, and
            // the text is FileAs, the number and a localized label; a contact with no numbers adds
            // nothing.
            if (!string.IsNullOrEmpty(contact.MobileTelephoneNumber))
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Tag = contact.MobileTelephoneNumber;
                MenuItem.Text = contact.FileAs + contact.MobileTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.MobileTelephoneNumber") + ")";
                MenuItem.Click += new EventHandler(TelMenuItem_Click);
                contextMenu.Items.Add(MenuItem);
            }
            if (!string.IsNullOrEmpty(contact.BusinessTelephoneNumber))
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Tag = contact.BusinessTelephoneNumber;
                MenuItem.Text = contact.FileAs + contact.BusinessTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.BusinessTelephoneNumber") + ")";
                MenuItem.Click += new EventHandler(TelMenuItem_Click);
                contextMenu.Items.Add(MenuItem);
            }
            if (!string.IsNullOrEmpty(contact.HomeTelephoneNumber))
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Tag = contact.HomeTelephoneNumber;
                MenuItem.Text = contact.FileAs + contact.HomeTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.HomeTelephoneNumber") + ")";
                MenuItem.Click += new EventHandler(TelMenuItem_Click);
                contextMenu.Items.Add(MenuItem);
            }
            if (!string.IsNullOrEmpty(contact.AssistantTelephoneNumber))
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Tag = contact.AssistantTelephoneNumber;
                MenuItem.Text = contact.FileAs + contact.AssistantTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.AssistantTelephoneNumber") + ")";
                MenuItem.Click += new EventHandler(TelMenuItem_Click);
                contextMenu.Items.Add(MenuItem);
            }
        }

        /// <summary>
        /// 增加菜单（多号码）
        /// </summary>
        /// <param name="contextMenu">菜单容器</param>
        /// <param name="contact">联系人</param>
        private void AddMenuItem(ref ContextMenuStrip contextMenu, ContactSIMItem contact)
        {
            // A SIM contact has one number, Address, so at most one item is added, labelled with
            // the contact's Name.
            if (!string.IsNullOrEmpty(contact.Address))
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Tag = contact.Address;
                MenuItem.Text = contact.Name + contact.Address + "(" + MyResource.GetString("AddrBookManage.ContextMenu.Tel") + ")";
                MenuItem.Click += new EventHandler(TelMenuItem_Click);
                contextMenu.Items.Add(MenuItem);
            }
        }

  
        /// <summary>
        /// 发送
        /// </summary>
        private void EventSendTo()
        {
            // Every selected contact is gathered and handed to the list overload of
            // ShowTelNumberMenu with EventSMS, so texting works the same way for one row or many.
            if (ndTreeCategory.SelectedNode != null && lvwList.SelectedItems.Count > 0)
            {
                string key = ndTreeCategory.SelectedNode.Name.ToLower();
                switch (key)
                {
                    case "sim":
                        List<ContactSIMItem> arrContactSIM = new List<ContactSIMItem>();
                        foreach (ListViewItem item in lvwList.SelectedItems)
                        {
                            arrContactSIM.Add(ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)]);
                        }
                        ShowTelNumberMenu(arrContactSIM, EventSMS);
                        break;
                    default:
                        if (lvwList.SelectedItems.Count > 0)
                        {
                            List<ContactItem> lst_contact = new List<ContactItem>();
                            foreach (ListViewItem item in lvwList.SelectedItems)
                            {
                                lst_contact.Add(ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)]);
                            }
                            ShowTelNumberMenu(lst_contact, EventSMS);
                        }
                        break;
                }
            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SelectOneItem"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Acts on the contact's preferred number. EventTel opens or reuses the dialer, EventSMS
        /// opens the message window, any other value does nothing, and an empty number shows the
        /// NumEmpty message.
        /// </summary>
        private void ShowTelNumberMenu(ContactItem contact, int eventFunc)
        {
            string sNumber = GetPhoneNumber(contact);
            if (!String.IsNullOrEmpty(sNumber))
            {
                if (eventFunc == EventTel)
                {
                    // This DialForm is created only so its type can be compared with the open
                    // forms; when a dialer is already open, that one is reused and this instance
                    // is never shown.
                    DialForm frm_dial = new DialForm();

                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.GetType() == frm_dial.GetType())
                        {
                           // Activating the open dialer and replacing its number keeps a single
                           // dialer window in use.
                           frm.Activate();
                           ((DialForm)frm).TelNumber = sNumber;
                           return;
                        }
                    }
                    // The number is assigned after Show, on the newly displayed form.
                    frm_dial.Show();
                    frm_dial.TelNumber = sNumber;

                }
                else if (eventFunc == EventSMS)
                {
                    selmevio.ndiPhone.ShowSendSMS.Reply(sNumber);
                }

            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.NumEmpty"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void ShowTelNumberMenu(ContactSIMItem contact, int eventFunc)
        {

            // SIM contacts have no number priority; Address is their only number.
            string sNumber = contact.Address;
            if (!String.IsNullOrEmpty(sNumber))
            {
                if (eventFunc == EventTel)
                {
                    DialForm frm_dial = new DialForm();

                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.GetType() == frm_dial.GetType())
                        {
                            frm.Activate();
                            ((DialForm)frm).TelNumber = sNumber;
                            return;
                        }
                    }
                    frm_dial.Show();
                    frm_dial.TelNumber = sNumber;
                }
                else if (eventFunc == EventSMS)
                    selmevio.ndiPhone.ShowSendSMS.Reply(contact.Address);
            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.NumEmpty"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// For each contact, every non-empty value returned by GetItem for each PIMTP_CONTACT value
        /// is collected, and the whole list goes to ShowSendSMS.Reply with "outlook". Only EventSMS
        /// acts, an empty contact list ends silently, and no duplicate check is made: a number
        /// shared by two contacts appears twice.
        /// </summary>
        private void ShowTelNumberMenu(List<ContactItem> lst_contact, int EventFunc)
        {
            List<string> arr_Num = new List<string>();
            if (lst_contact.Count > 0)
            {

                foreach (ContactItem contact in lst_contact)
                {

                    foreach (PIMTP_CONTACT p in Enum.GetValues(typeof(PIMTP_CONTACT)))
                    {
                        string stmp = contact.GetItem(p);
                        if (!String.IsNullOrEmpty(stmp))
                        {
                            arr_Num.Add(stmp);
                        }
                    }
                }
                if (EventFunc == EventSMS)
                {

                    selmevio.ndiPhone.ShowSendSMS.Reply(arr_Num, "outlook");
                }
            }

        }

        /// <summary>
        /// Non-empty SIM addresses are gathered. EventTel dials only the first, arr_Num[0], and
        /// EventSMS sends all of them with "sim". An empty contact list shows NumEmpty, while
        /// contacts that all lack an address end silently.
        /// </summary>
        private void ShowTelNumberMenu(List<ContactSIMItem> lst_contact, int EventFunc)
        {
            List<string> arr_Num = new List<string>();
            if (lst_contact.Count > 0)
            {

                foreach (ContactSIMItem contact in lst_contact)
                {
                    if(!string.IsNullOrEmpty(contact.Address))
                        arr_Num.Add(contact.Address);
                }
                if (arr_Num.Count > 0)
                {
                    if (EventFunc == EventTel)
                    {
                        DialForm frm_dial = new DialForm();

                        foreach (Form frm in Application.OpenForms)
                        {
                            if (frm.GetType() == frm_dial.GetType())
                            {
                                frm.Activate();
                                ((DialForm)frm).TelNumber = arr_Num[0];
                                return;
                            }
                        }
                        frm_dial.Show();
                        frm_dial.TelNumber = arr_Num[0];
                    }
                    else if (EventFunc == EventSMS)
                        selmevio.ndiPhone.ShowSendSMS.Reply(arr_Num, "sim");
                }
            }
            else
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.NumEmpty"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 取联系人的首选号码
        /// </summary>
        private string GetPhoneNumber(ContactItem contact)
        {
            // Returns the first non-empty value among mobile, business, home and then business
            // fax; e.g. an empty mobile and a business number "123" give "123". A null contact, or
            // one with none of these, gives string.Empty, which callers treat as having no number.
            if (contact != null)
            {
                if (!string.IsNullOrEmpty(contact.MobileTelephoneNumber))
                {
                    return contact.MobileTelephoneNumber;
                }
                if (!string.IsNullOrEmpty(contact.BusinessTelephoneNumber))
                {
                    return contact.BusinessTelephoneNumber;
                }
                if (!string.IsNullOrEmpty(contact.HomeTelephoneNumber))
                {
                    return contact.HomeTelephoneNumber;
                }
                if (!string.IsNullOrEmpty(contact.BusinessFaxNumber))
                {
                    return contact.BusinessFaxNumber;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshContact()
        {
            // Only the SIM node is handled. The list is emptied, and the wait form is shown with
            // the connect text and closed again. Any exception there is swallowed, and other nodes
            // do nothing.
            if (ndTreeCategory.SelectedNode != null && ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
            {
                lvwList.Items.Clear();
                try
                {
                    WaitForm frm = new WaitForm();
                    frm.ShowAndSetText(MyResource.GetString("Wait.Connect"));
                    frm.Close();
                }
                catch
                {

                }
            }
        }

        //菜单点击事件处理程序
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Items are told apart by their lowercased Name, so "lookByTel" from AddMenuItem
            // matches "lookbytel". Names without a case here, such as "look", "telname" and
            // "smsname", do nothing when clicked.
            switch (((ToolStripMenuItem)sender).Name.ToString().ToLower())
            {
                case "add":
                    this.EventAddItem();//添加
                    break;
                case "edit":
                    this.EventEditItem();//修改
                    break;
                case "del":
                    this.EventDelItem();//删除
                    break;
                case "refresh":
                    RefreshContact();//刷新
                    break;
                // The call and SMS headings in the selection menus are both named "name", so
                // either one, when enabled, opens EventSendTo.
                case "name":
                    this.EventSendTo();//发送短信
                    break;
                case "lookbybase":
                case "lookbytel":
                case "lookbyemail":
                case "lookbyim":
                case "lookbyurl":
                case "lookbyaddress":
                    // The lowercased name and the clicked item itself are passed to LookByType.
                    LookByType(((ToolStripMenuItem)sender).Name.ToString().ToLower(), (ToolStripMenuItem)sender);//排列类型
                    break;
            }

        }

        //增加菜单
        private void AddMenuItem(ref ContextMenuStrip menuList, Boolean enabled, string name, string tag, string text)
        {
            // Every item built here routes its click to ToolStripMenuItem_Click, which relies on
            // the Name set below.
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Name = name;
            menuItem.Tag = tag;
            menuItem.Text = text;
            menuItem.Enabled = enabled;
            menuItem.Click += new EventHandler(ToolStripMenuItem_Click);
            menuList.Items.Add(menuItem);
            // With no saved checkItemKey, "lookByTel" is checked by default; otherwise the item
            // whose name equals checkItemKey exactly, case included, is checked.
            if (menuItem.Name == "lookByTel")
            {
                if (string.IsNullOrEmpty(checkItemKey))
                {
                    menuItem.Checked = true;
                }
            }
            if (!string.IsNullOrEmpty(checkItemKey) && name == checkItemKey)
            {
               menuItem.Checked = true;
            }
        }

        //增加菜单分割线
        private void AddMenuTool(ref ContextMenuStrip menuList)
        {
            // Separators divide the right-click menu into its add, edit, view and number sections.
            ToolStripSeparator menuItem = new ToolStripSeparator();
            menuItem.AutoSize = true;
            menuList.Items.Add(menuItem);
        }


        //增加菜单（多号码）
        private void AddMenuNumber(ref ContextMenuStrip menuList, ContactItem contact, int EventFunc)
        {
            // For phone contacts, only the first non-empty number among mobile, business and home
            // becomes an item. Nothing is added on the SIM node.
            if (ndTreeCategory.SelectedNode != null && ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
            {
                return;
            }

            // The item is added only in the branch that fills it, so a contact without any of
            // these three numbers adds nothing. EventTel wires the dial handler, and any other
            // value wires the SMS handler.
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            if (!string.IsNullOrEmpty(contact.MobileTelephoneNumber))
            {
                menuItem.Tag = contact.MobileTelephoneNumber;
                menuItem.Text = contact.FileAs + contact.MobileTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.MobileTelephoneNumber") + ")";
                if (EventFunc == EventTel)
                {
                    menuItem.Click += new EventHandler(TelMenuItem_Click);
                }
                else
                {
                    menuItem.Click += new EventHandler(SMSMenuItem_Click);
                }
                menuList.Items.Add(menuItem);
            }
            else if (!string.IsNullOrEmpty(contact.BusinessTelephoneNumber))
            {
                menuItem.Tag = contact.BusinessTelephoneNumber;
                menuItem.Text = contact.FileAs + contact.BusinessTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.BusinessTelephoneNumber") + ")";
                if (EventFunc == EventTel)
                {
                    menuItem.Click += new EventHandler(TelMenuItem_Click);
                }
                else
                {
                    menuItem.Click += new EventHandler(SMSMenuItem_Click);
                }
                menuList.Items.Add(menuItem);
            }
            else if (!string.IsNullOrEmpty(contact.HomeTelephoneNumber))
            {
                menuItem.Tag = contact.HomeTelephoneNumber;
                menuItem.Text = contact.FileAs + contact.HomeTelephoneNumber + "(" + MyResource.GetString("Contact.Columns.HomeTelephoneNumber") + ")";
                if (EventFunc == EventTel)
                {
                    menuItem.Click += new EventHandler(TelMenuItem_Click);
                }
                else
                {
                    menuItem.Click += new EventHandler(SMSMenuItem_Click);
                }
                menuList.Items.Add(menuItem);
            }
        }

        //增加菜单（多号码）
        private void AddMenuNumber(ref ContextMenuStrip menuList, ContactSIMItem contact, int EventFunc)
        {
            // This works the opposite way from the ContactItem overload: items are added only
            // while the SIM node is selected, and only for a non-empty Address.
            if (ndTreeCategory.SelectedNode != null && ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                if (!string.IsNullOrEmpty(contact.Address))
                {
                    menuItem.Tag = contact.Address;
                    menuItem.Text = contact.Name + contact.Address + "(" + MyResource.GetString("AddrBookManage.ContextMenu.Tel") + ")";
                    if (EventFunc == EventTel)
                    {
                        menuItem.Click += new EventHandler(TelMenuItem_Click);
                    }
                    else
                    {
                        menuItem.Click += new EventHandler(SMSMenuItem_Click);
                    }
                    menuList.Items.Add(menuItem);
                }
            }
        }

        #region 打开电话程序事件
        //打开电话程序菜单点击
        private void TelMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag set by the menu builders holds the number to dial.
            ToolStripItem toolItem = (ToolStripItem)sender;
            string sTelePhone = toolItem.Tag.ToString();

            // Same reuse rule as ShowTelNumberMenu: an open DialForm is activated and given the
            // number; otherwise this new one is shown.
            DialForm frm_dial = new DialForm();

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == frm_dial.GetType())
                {
                    frm.Activate();
                    ((DialForm)frm).TelNumber = sTelePhone;
                    return;
                }
            }
            frm_dial.Show();
            frm_dial.TelNumber = sTelePhone;
        }


        //打开短信程序菜单点击
        private void SMSMenuItem_Click(object sender, EventArgs e)
        {
            // The message window opens for the single number held in the item's Tag.
            string sTelePhone = ((ToolStripItem)sender).Tag.ToString();
            selmevio.ndiPhone.ShowSendSMS.Reply(sTelePhone);
        }
        #endregion
        #endregion

        #region 响应函数
        /// <summary>
        /// ctrl+A组合键
        /// </summary>
        private void lvwList_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row, setting each item's selection one by one.
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem item in lvwList.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Delete键
        /// </summary>
        private void lvwList_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete acts on key release and still goes through the confirmation in EventDelItem.
            if (e.KeyCode == Keys.Delete)
            {
                this.EventDelItem();
            }
        }

        /// <summary>
        /// 右键
        /// </summary>
        private void lvwList_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu is built only for a right click on a node other than SIM.
            // No menu is shown when no tree node is selected.
            if (e.Button == MouseButtons.Right && ndTreeCategory.SelectedNode != null && ndTreeCategory.SelectedNode.Name.ToLower()!="sim")
            {
                // sTag stays empty, so every item built here has an empty Tag; the click handler
                // tells items apart by Name instead.
                string sTag = string.Empty;
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                string sAdd = MyResource.GetString("ToolStripMenuItem.Contact.Add");
                string sEdit = MyResource.GetString("ToolStripMenuItem.Contact.Edit");
                string sDel = MyResource.GetString("ToolStripMenuItem.Contact.Del");
                string sTel = MyResource.GetString("ToolStripMenuItem.Contact.Tel");
                string sSMS = MyResource.GetString("ToolStripMenuItem.Contact.SMS");
                string sRefresh = MyResource.GetString("ToolStripMenuItem.Contact.Refresh");
                string sLook = MyResource.GetString("ToolStripMenuItem.Contact.Look");
                string sLookByBase = MyResource.GetString("ToolStripMenuItem.Contact.LookByBase");
                string sLookByTel = MyResource.GetString("ToolStripMenuItem.Contact.LookByTel");
                string sLookByEmail = MyResource.GetString("ToolStripMenuItem.Contact.LookByEmail");
                string sLookByUrl = MyResource.GetString("ToolStripMenuItem.Contact.LookByUrl");
                string sLookByAddress = MyResource.GetString("ToolStripMenuItem.Contact.LookByAddress");
                // With no selection, only Add and the view choices are enabled; the "look", call
                // and SMS headings are disabled labels.
                if (lvwList.SelectedItems.Count == 0)
                {
                    AddMenuItem(ref contextMenu, true, "add", sTag, sAdd);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "edit", sTag, sEdit);
                    AddMenuItem(ref contextMenu, false, "del", sTag, sDel);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "look", sTag, sLook);
                    AddMenuItem(ref contextMenu, true, "lookByBase", sTag, sLookByBase);
                    AddMenuItem(ref contextMenu, true, "lookByTel", sTag, sLookByTel);
                    AddMenuItem(ref contextMenu, true, "lookByEmail", sTag, sLookByEmail);
                    AddMenuItem(ref contextMenu, true, "lookByUrl", sTag, sLookByUrl);
                    AddMenuItem(ref contextMenu, true, "lookByAddress", sTag, sLookByAddress);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "telname", sTag, sTel);
                    AddMenuItem(ref contextMenu, false, "smsname", sTag, sSMS);
                }
                else if (lvwList.SelectedItems.Count == 1)
                {
                    // One selection enables Edit and Delete. The contact's first non-empty number
                    // among mobile, business and home is listed twice: under the call heading,
                    // wired to dialing, and under the SMS heading, wired to messaging.
                    AddMenuItem(ref contextMenu, true, "add", sTag, sAdd);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, true, "edit", sTag, sEdit);
                    AddMenuItem(ref contextMenu, true, "del", sTag, sDel);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "look", sTag, sLook);
                    AddMenuItem(ref contextMenu, true, "lookByBase", sTag, sLookByBase);
                    AddMenuItem(ref contextMenu, true, "lookByTel", sTag, sLookByTel);
                    AddMenuItem(ref contextMenu, true, "lookByEmail", sTag, sLookByEmail);
                    AddMenuItem(ref contextMenu, true, "lookByUrl", sTag, sLookByUrl);
                    AddMenuItem(ref contextMenu, true, "lookByAddress", sTag, sLookByAddress);
                    AddMenuTool(ref contextMenu);
                    // This path never runs on the SIM node, so the Tag is looked up in
                    // ContactCache.
                    ContactItem cItem = ContactCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                    AddMenuItem(ref contextMenu, false, "name", sTag, sTel);
                    AddMenuNumber(ref contextMenu, cItem, EventTel);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "name", sTag, sSMS);
                    AddMenuNumber(ref contextMenu, cItem, EventSMS);
                }
                else
                {
                    // Several selections enable Delete but not Edit, and the SMS heading is
                    // enabled so it can open EventSendTo for all of them.
                    AddMenuItem(ref contextMenu, true, "add", sTag, sAdd);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "edit", sTag, sEdit);
                    AddMenuItem(ref contextMenu, true, "del", sTag, sDel);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "look", sTag, sLook);
                    AddMenuItem(ref contextMenu, true, "lookByBase", sTag, sLookByBase);
                    AddMenuItem(ref contextMenu, true, "lookByTel", sTag, sLookByTel);
                    AddMenuItem(ref contextMenu, true, "lookByEmail", sTag, sLookByEmail);
                    AddMenuItem(ref contextMenu, true, "lookByUrl", sTag, sLookByUrl);
                    AddMenuItem(ref contextMenu, true, "lookByAddress", sTag, sLookByAddress);
                    AddMenuTool(ref contextMenu);
                    AddMenuItem(ref contextMenu, false, "name", sTag, sTel);
                    AddMenuItem(ref contextMenu, true, "name", sTag, sSMS);
                }
                // The menu appears at the cursor's screen position.
                contextMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
                System.Console.WriteLine("write line");
            }
        }

        /// <summary>
        /// 双击
        /// </summary>
        private void lvwList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A left double-click opens the editor for the first selected row.
            if (e.Button == MouseButtons.Left)
            {
                this.EventEditItem();
            }
        }

        /// <summary>
        /// 重新定义窗体大小
        /// </summary>
        private void ContactForm_Resize(object sender, System.EventArgs e)
        {
            // Column widths are fractions of the list's client width, and each group applies only
            // when its marker column exists. E.g. at 800 pixels the phone view gives FileAs,
            // mobile and business 200 each and home 176.
            double listViewWidth = lvwList.ClientRectangle.Width;
            if (lvwList.Columns["MobileTelephoneNumber"] != null)
            {
                lvwList.Columns["FileAs"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["MobileTelephoneNumber"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["BusinessTelephoneNumber"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["HomeTelephoneNumber"].Width = Convert.ToInt32(listViewWidth * 0.22);
            }
            if (lvwList.Columns["CompanyName"] != null)
            {
                lvwList.Columns["FileAs"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["CompanyName"].Width = Convert.ToInt32(listViewWidth * 0.74);
            }
            if (lvwList.Columns["Email1"] != null)
            {
                lvwList.Columns["FileAs"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["Email1"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["Email2"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["Email3"].Width = Convert.ToInt32(listViewWidth * 0.24);
            }
            if (lvwList.Columns["Url"] != null)
            {
                lvwList.Columns["FileAs"].Width = Convert.ToInt32(listViewWidth * 0.25);
                lvwList.Columns["Url"].Width = Convert.ToInt32(listViewWidth * 0.74);
            }
            // The IM and address views give each of their three columns 30 percent, e.g. 240 of
            // 800 pixels.
            if (lvwList.Columns["IM1"] != null)
            {
                lvwList.Columns["IM1"].Width = Convert.ToInt32(listViewWidth * 0.3);
                lvwList.Columns["IM2"].Width = Convert.ToInt32(listViewWidth * 0.3);
                lvwList.Columns["IM3"].Width = Convert.ToInt32(listViewWidth * 0.3);
            }
            if (lvwList.Columns["HomeAddress"] != null)
            {
                lvwList.Columns["WorkAddress"].Width = Convert.ToInt32(listViewWidth * 0.3);
                lvwList.Columns["HomeAddress"].Width = Convert.ToInt32(listViewWidth * 0.3);
                lvwList.Columns["OtherAddress"].Width = Convert.ToInt32(listViewWidth * 0.3);
            }

            BitmapRegion.CreateControlRegion(this, ndGuiBackground);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // isCancelImport is set before Close, so it is already true while the form's closing
            // handlers run.
            isCancelImport = true;
            this.Close();
        }

        //导出到Excel
        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            // Each export menu item simply forwards to its export method, with no arguments.
            ExportToExcel();
        }
        //导出到XML
        private void mnuExportToXML_Click(object sender, EventArgs e)
        {
            ExportToXmlFile();
        }

        //导出到OutLook
        private void mnuExportToOutlook_Click(object sender, EventArgs e)
        {
            ExportToOutlook();
        }

        #endregion
    }
}
