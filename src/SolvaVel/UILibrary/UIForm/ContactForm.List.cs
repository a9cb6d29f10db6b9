/*
 * Fills and maintains the contact list of ContactForm. When the tree node in ndTreeCategory
 * changes, lvwList is reloaded from ContactSIMCache or ContactCache. Change events from both
 * caches are moved onto the UI thread and update single rows. The first selected row is shown in
 * the detail pane. Contacts can be copied between the phone store and the SIM in batches of 10.
 * Rows are keyed by the contact's ID string and padded to one subitem per column, so later code
 * can address a cell by column key. The selected node's name ("Sim", "Phone" or a category)
 * decides most branches. The isLoadSim flag controls when the SIM change handler is attached
 * again.
 */
namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndWin32;
    using SolvaVel.UILibrary.CustomControl;
    using PriviZo.Windows.Controls;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using WindowsComputer;
    using WindowsMobile;

    public partial class ContactForm : GuiBaseForm
    {
        /// <summary>
        /// Rebuilds lvwList for one node key. "Sim" lists the SIM cache entries. "Phone" lists
        /// every phone contact. Any other key lists the phone contacts whose CategoriesList
        /// contains that key. It ends with LoadLabel, so the count in the header matches the
        /// rebuilt list.
        /// </summary>
        private void AddItem (string selectKey) {
            // The key is only used for the category match. The "Sim" and "Phone"
            // checks compare selectKey exactly as given.
            var key = selectKey;
            // Clearing first means the AddItem overloads create fresh rows. They update an
            // existing row only when the same key was already added earlier in this pass.
            lvwList.Items.Clear();
            SortedList<Int32, ContactSIMItem> list;
            SortedList<Int32, ContactSIMItem> list2;
            if (selectKey == "Sim") {
                // When there is no subscriber, the list stays empty. The button text and UI mode
                // below still switch to SIM mode.
                if (!DeviceInformation.Contains(DeviceInformation.Subscriber)) {
                    MessageBox.Show(MyResource.GetString("Contact.Message.NoSIM"), MyResource.GetString("Contact.Message.NotUse"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else {
                    this.Cursor = Cursors.WaitCursor;
                    // isLoadSim is set to true whenever a non-SIM key is loaded, so the handler is
                    // attached again on the next SIM load. Removing it before adding it keeps
                    // exactly one subscription from this form, even if it was already attached.
                    if (this.isLoadSim) {
                        ContactSIMCache.Instance.ItemChangeEvent -= new ContactSIMCache.ContactSIMHandler(this.Instance_SimItemChangeEvent);
                        ContactSIMCache.Instance.ItemChangeEvent += new ContactSIMCache.ContactSIMHandler(this.Instance_SimItemChangeEvent);
                        this.isLoadSim = false;
                    }
                    list = ContactSIMCache.Instance.Contacts;
                    // The loop runs over a copy rather than the cache's own list. A SortedList
                    // enumerator throws if its collection changes during enumeration, and the copy
                    // keeps the row-adding loop apart from the cache's list.
                    list2 = new SortedList<Int32, ContactSIMItem>();
                    foreach (KeyValuePair<Int32, ContactSIMItem> pair in list) {
                        list2.Add(pair.Key, pair.Value);
                    }
                    // Any exception abandons the remaining entries without a message. Rows already
                    // added stay in the list.
                    try {
                        foreach (KeyValuePair<Int32, ContactSIMItem> pair2 in list2) {
                            this.AddItem(pair2.Value);
                        }
                    }
                    catch {
                    }
                    this.Cursor = Cursors.Default;
                }
                // In SIM mode the button offers to save into phone contacts. EventCopy decides the
                // direction from the selected node, not from this text.
                this.tsBtnSaveSimOrContact.Text = MyResource.GetString("Contact.SaveContact");
                this.btnImport.Enabled = true;
                this.UpdateContactUI(false);
            }
            else {
                this.btnImport.Enabled = true;
                // Marks the SIM change handler so it is attached again at the next SIM load.
                this.isLoadSim = true;
                SortedList<Int32, ContactItem> contacts = ContactCache.Instance.Contacts;
                SortedList<Int32, ContactItem> list5 = new SortedList<int, ContactItem>();
                foreach (KeyValuePair<Int32, ContactItem> pair3 in contacts) {
                    list5.Add(pair3.Key, pair3.Value);
                }
                try {
                    foreach (KeyValuePair<Int32, ContactItem> pair4 in list5) {
                        ContactItem selectItem = pair4.Value;
                        string str1 = selectKey;
                        // "Phone" shows every contact without a category test. Both this
                        // comparison and the category match below are exact and case-sensitive.
                        if ((str1 != null) && (str1 == "Phone")) {
                            this.AddItem(selectItem);
                            continue;
                        }
                        if (selectItem.CategoriesList.Contains(key)) {
                            this.AddItem(selectItem);
                        }
                    }
                }
                catch {
                }
                this.tsBtnSaveSimOrContact.Text = MyResource.GetString("Contact.SaveSim");
                this.UpdateContactUI(true);
            }
            this.LoadLabel();
        }

        /// <summary>
        /// Adds or updates one SIM row, keyed by the entry's ID string. Entries for which ItemShow
        /// returns false are skipped. A new row is created only when the entry has a name or a
        /// number, so empty SIM slots never get a row. An existing row is left unchanged when both
        /// fields are empty. The two name/number tests are the same, so item2 is never null where
        /// it is written.
        /// </summary>
        private void AddItem (ContactSIMItem item) {
            if (!this.ItemShow(item)) {
                return;
            }
            ListViewItem item2 = null;
            if (this.lvwList.Items.ContainsKey(item.ID.ToString())) {
                item2 = this.lvwList.Items[item.ID.ToString()];
            }
            else if (!string.IsNullOrEmpty(item.Name) || !string.IsNullOrEmpty(item.Address)) {
                item2 = this.lvwList.Items.Add(item.ID.ToString(), item.Name, 0);
                // Tag holds the ID as an int. Readers convert it back with Convert.ToInt32.
                item2.Tag = item.ID;
                item2.ImageIndex = 0;
                // The item text is already subitem 0, so adding Columns.Count - 1 blanks gives one
                // subitem per column. For example, 5 columns give the text plus 4 blanks, which
                // makes Columns[key].Index valid for every column.
                for (int j = 1; j <= (this.lvwList.Columns.Count - 1); j++) {
                    item2.SubItems.Add(string.Empty);
                }
            }
            if (!string.IsNullOrEmpty(item.Name) || !string.IsNullOrEmpty(item.Address)) {
                item2.SubItems[this.lvwList.Columns["FileAs"].Index].Text = item.Name;
                item2.SubItems[this.lvwList.Columns["MobileTelephoneNumber"].Index].Text = item.Address;
            }
        }

        /// <summary>
        /// Phone-contact version of the row builder. The row is keyed by OID and is always created
        /// when absent. Only the columns that exist are filled, because Columns[key] returns null
        /// for a key that isn't there. Selection is then set from selectList.
        /// </summary>
        private void AddItem (ContactItem item) {
            if (!this.ItemShow(item)) {
                return;
            }
            ListViewItem item2 = null;
            if (this.lvwList.Items.ContainsKey(item.OID.ToString())) {
                item2 = this.lvwList.Items[item.OID.ToString()];
            }
            else {
                item2 = this.lvwList.Items.Add(item.OID.ToString(), item.FileAs, 0);
                item2.Tag = item.OID;
                item2.ImageIndex = 0;
                for (int j = 1; j <= (this.lvwList.Columns.Count - 1); j++) {
                    item2.SubItems.Add(string.Empty);
                }
            }
            // Each column key maps to one ContactItem field. Note that "WorkAddress" takes
            // BusinessAddress and "Url" takes WebPage.
            if (this.lvwList.Columns["FileAs"] != null) {
                item2.SubItems[this.lvwList.Columns["FileAs"].Index].Text = item.FileAs;
            }
            if (this.lvwList.Columns["CompanyName"] != null) {
                item2.SubItems[this.lvwList.Columns["CompanyName"].Index].Text = item.CompanyName;
            }
            if (this.lvwList.Columns["BusinessTelephoneNumber"] != null) {
                item2.SubItems[this.lvwList.Columns["BusinessTelephoneNumber"].Index].Text = item.BusinessTelephoneNumber;
            }
            if (this.lvwList.Columns["HomeTelephoneNumber"] != null) {
                item2.SubItems[this.lvwList.Columns["HomeTelephoneNumber"].Index].Text = item.HomeTelephoneNumber;
            }
            if (this.lvwList.Columns["MobileTelephoneNumber"] != null) {
                item2.SubItems[this.lvwList.Columns["MobileTelephoneNumber"].Index].Text = item.MobileTelephoneNumber;
            }
            if (this.lvwList.Columns["Email1"] != null) {
                item2.SubItems[this.lvwList.Columns["Email1"].Index].Text = item.Email1Address;
            }
            if (this.lvwList.Columns["Email2"] != null) {
                item2.SubItems[this.lvwList.Columns["Email2"].Index].Text = item.Email2Address;
            }
            if (this.lvwList.Columns["Email3"] != null) {
                item2.SubItems[this.lvwList.Columns["Email3"].Index].Text = item.Email3Address;
            }
            if (this.lvwList.Columns["Url"] != null) {
                item2.SubItems[this.lvwList.Columns["Url"].Index].Text = item.WebPage;
            }
            if (this.lvwList.Columns["IM1"] != null) {
                item2.SubItems[this.lvwList.Columns["IM1"].Index].Text = item.IM1Address;
            }
            if (this.lvwList.Columns["IM2"] != null) {
                item2.SubItems[this.lvwList.Columns["IM2"].Index].Text = item.IM2Address;
            }
            if (this.lvwList.Columns["IM3"] != null) {
                item2.SubItems[this.lvwList.Columns["IM3"].Index].Text = item.IM3Address;
            }
            if (this.lvwList.Columns["HomeAddress"] != null) {
                item2.SubItems[this.lvwList.Columns["HomeAddress"].Index].Text = item.HomeAddress;
            }
            if (this.lvwList.Columns["WorkAddress"] != null) {
                item2.SubItems[this.lvwList.Columns["WorkAddress"].Index].Text = item.BusinessAddress;
            }
            if (this.lvwList.Columns["OtherAddress"] != null) {
                item2.SubItems[this.lvwList.Columns["OtherAddress"].Index].Text = item.OtherAddress;
            }
            // A row is selected only when its OID text is in selectList, and is explicitly
            // deselected otherwise. This applies to updated existing rows as well as new ones.
            if (this.selectList.Contains(item2.Tag.ToString())) {
                item2.Selected = true;
                return;
            }
            item2.Selected = false;
        }

        /// <summary>
        /// Adds each cached category as a child of the "Categories" tree node. The raw name is the
        /// node key, and the display text has CRLF replaced by a space. Multi-line names therefore
        /// show on one line, while key lookups still use the original string. Nothing is added if
        /// the Categories node is absent. An exception is written to the console and skips the
        /// remaining categories.
        /// </summary>
        private void AddCategory () {
            try {
                foreach (string str in ContactCache.Instance.Categories) {
                    if (this.ndTreeCategory.Nodes["Categories"] != null) {
                        string text1 = str.Replace("\r\n", " ");
                        this.ndTreeCategory.Nodes["Categories"].ChildNodes.Add(str, text1, 0, false);
                    }
                }
            }
            catch (Exception exception) {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// The header shows the selected node's text plus the row count passed through the
        /// "Contact.Label.Count" format. For example, node "Family" with 3 rows gives "Family (" +
        /// the formatted 3 + ")". With no node selected, the generic label text is used.
        /// </summary>
        private void LoadLabel () {
            if (this.ndTreeCategory.SelectedNode != null) {
                this.Label.Text = this.ndTreeCategory.SelectedNode.Text + " ("
                                  + string.Format(MyResource.GetString("Contact.Label.Count")
                                                , this.lvwList.Items.Count.ToString()) + ")";
                return;
            }
            this.Label.Text = MyResource.GetString("Contact.Label.Text");
        }

        /// <summary>
        /// Fills the detail pane from the first selected row. With no selection, every field is
        /// cleared and the add-image button is shown. In the SIM view only the name and number come
        /// from ContactSIMCache. Other views read the full ContactItem from ContactCache, including
        /// its photo. If the row's tag is not in the relevant cache, the fields keep their previous
        /// contents.
        /// </summary>
        private void LoadItem () {
            if (this.lvwList.SelectedIndices.Count == 0) {
                this.labelHomeAddress.Text = string.Empty;
                this.labelFileAs.Text = string.Empty;
                this.labelCompany.Text = string.Empty;
                this.labelMobileTelephoneNumber.Text = string.Empty;
                this.labelHomeTelephoneNumber.Text = string.Empty;
                this.labelBusinessTelephoneNumber.Text = string.Empty;
                this.labelHomeAddress.Text = string.Empty;
                this.labelAssistantTelephoneNumber.Text = string.Empty;
                this.textBoxContactBody.Text = string.Empty;
                this.btnAddImage.Visible = true;
                this.picBoxPhoto.Image = null;
            }
            else if (this.ndTreeCategory.SelectedNode != null) {
                // The node name is lowercased here, so this SIM test ignores case, unlike the
                // exact "Sim" comparisons in AddItem(string).
                string str = this.ndTreeCategory.SelectedNode.Name.ToLower();
                string str2 = str;
                if ((str2 != null) && (str2 == "sim")) {
                    ContactSIMItem item;
                    // Convert.ToInt32 accepts both tag forms: the int tags set by AddItem and the
                    // string tags set by the SIM change handler.
                    if (((this.lvwList.SelectedItems[0].Tag != null) && ContactSIMCache.Instance.Contacts.ContainsKey(Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)))
                        && ContactSIMCache.Instance.Contacts.TryGetValue(Convert.ToInt32(this.lvwList.SelectedItems[0].Tag), out item)) {
                        this.labelFileAs.Text = item.Name;
                        this.labelMobileTelephoneNumber.Text = item.Address;

                        this.labelHomeAddress.Text = string.Empty;
                        this.labelCompany.Text = string.Empty;
                        this.labelHomeTelephoneNumber.Text = string.Empty;
                        this.labelBusinessTelephoneNumber.Text = string.Empty;
                        this.labelHomeAddress.Text = string.Empty;
                        this.labelAssistantTelephoneNumber.Text = string.Empty;
                        this.textBoxContactBody.Text = string.Empty;
                        // btnAddImage visibility is not changed in this branch, so it keeps the
                        // state left by the previous selection.
                        this.picBoxPhoto.Image = null;
                    }
                }
                else {
                    // Any exception while reading the contact is ignored, and the pane may be left
                    // partly filled.
                    try {
                        ContactItem item2;

                        if (((this.lvwList.SelectedItems[0].Tag != null) && ContactCache.Instance.Contacts.ContainsKey(Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)))
                            && ContactCache.Instance.Contacts.TryGetValue(Convert.ToInt32(this.lvwList.SelectedItems[0].Tag), out item2)
                            && (item2 != null)) {
                            this.labelFileAs.Text = item2.FileAs;
                            this.labelCompany.Text = item2.CompanyName;
                            this.labelHomeAddress.Text = item2.HomeAddress;
                            this.labelMobileTelephoneNumber.Text = item2.MobileTelephoneNumber;
                            this.labelHomeTelephoneNumber.Text = item2.HomeTelephoneNumber;
                            this.labelBusinessTelephoneNumber.Text = item2.BusinessTelephoneNumber;
                            this.labelAssistantTelephoneNumber.Text = item2.AssistantTelephoneNumber;
                            this.textBoxContactBody.Text = item2.BodyText;
                            // When the loader returns an image, the add-image button is hidden and
                            // the photo is shown. Otherwise the button is shown and the photo is
                            // cleared.
                            Image image = WindowsComputer.ImageClass.LoadImageByByteArrey(item2.Picture);
                            if (image != null) {
                                this.btnAddImage.Visible = false;
                                this.picBoxPhoto.Image = image;
                            }
                            else {
                                this.btnAddImage.Visible = true;
                                this.picBoxPhoto.Image = null;
                            }
                        }
                    }
                    catch {
                    }
                }
            }
        }

        /// <summary>
        /// Change handler for phone contacts. If called off the UI thread, it queues itself with
        /// BeginInvoke, which returns without waiting. All list changes therefore happen in the
        /// else branch on the UI thread.
        /// </summary>
        private void Instance_ItemChangeEvent (object sender, ContactEventArgs e) {
            if (base.InvokeRequired) {
                base.BeginInvoke(new ItemChangeEventDelegate(this.Instance_ItemChangeEvent), new object[] {
                                                                                                              sender, e
                                                                                                          });
            }
            else {
                switch (e.ChangeMode) {
                case ContactChangeMode.Delete:
                    // Delete removes the row by its OID key, whichever node is shown.
                    if (this.lvwList.Items.ContainsKey(e.OID.ToString())) {
                        this.lvwList.Items.RemoveByKey(e.OID.ToString());
                    }
                    break;

                case ContactChangeMode.Add:
                case ContactChangeMode.Edit:
                    {
                        // Add and Edit read SelectedNode.Name directly, so they require a selected
                        // node. The comparisons below use the name's exact case.
                        var key = this.ndTreeCategory.SelectedNode.Name;
                        if (key == "Phone") {
                            this.AddItem(e.ContactInfo);
                        }
                        else if (key != "Sim") {
                            // On a category node, an edited contact that no longer carries the
                            // category is removed. An added contact outside the category is
                            // ignored. On the "Sim" node, phone events change no rows.
                            if (e.ContactInfo.CategoriesList.Contains(key)) {
                                this.AddItem(e.ContactInfo);
                            }
                            else if (e.ChangeMode == ContactChangeMode.Edit) {
                                if (this.lvwList.Items.ContainsKey(e.OID.ToString())) {
                                    this.lvwList.Items.RemoveByKey(e.OID.ToString());
                                }
                            }
                        }
                        break;
                    }
                }
                this.LoadLabel();
                // Only an Edit of the contact shown in the pane reloads the details. For example,
                // editing OID 12 while row 12 is first selected refreshes the labels. The &&
                // short-circuit means e.ContactInfo is read only for Edit.
                if (((e.ChangeMode == ContactChangeMode.Edit) && (this.lvwList.SelectedItems.Count > 0)) && (Convert.ToInt32(this.lvwList.SelectedItems[0].Tag) == e.ContactInfo.OID)) {
                    this.LoadItem();
                }
            }
        }

        /// <summary>
        /// Change handler for SIM entries, marshalled to the UI thread the same way. For an
        /// existing row, Add updates the name and number only while the SIM node is shown, and
        /// Delete blanks the row and removes it. For a missing row, Add builds a new row, but only
        /// in the SIM view.
        /// </summary>
        private void Instance_SimItemChangeEvent (object sender, ContactSIMEventArgs e) {
            if (base.InvokeRequired) {
                base.BeginInvoke(new SimItemChangeEventDelegate(this.Instance_SimItemChangeEvent), new object[] {
                                                                                                                   sender, e
                                                                                                               });
            }
            else {
                ListViewItem item = null;
                if (this.lvwList.Items.ContainsKey(e.OID.ToString())) {
                    item = this.lvwList.Items[e.OID.ToString()];
                }
                string str = this.ndTreeCategory.SelectedNode.Name;
                if (item != null) {
                    switch (e.ChangeMode) {
                    case ContactSIMChangeMode.Add:
                        if ((str.ToLower() == "sim")) {
                            item.SubItems[this.lvwList.Columns["FileAs"].Index].Text = e.ContactInfo.Name;
                            item.SubItems[this.lvwList.Columns["MobileTelephoneNumber"].Index].Text = e.ContactInfo.Address;
                        }
                        break;

                    case ContactSIMChangeMode.Delete:
                        item.SubItems[this.lvwList.Columns["FileAs"].Index].Text = string.Empty;
                        item.SubItems[this.lvwList.Columns["MobileTelephoneNumber"].Index].Text = string.Empty;
                        if (this.lvwList.Items.ContainsKey(e.OID.ToString())) {
                            this.lvwList.Items.RemoveByKey(e.OID.ToString());
                        }
                        break;
                    }
                }
                else {
                    if ((e.ChangeMode == ContactSIMChangeMode.Add) && (str.ToLower() == "sim")) {
                        // Tag is stored here as a string, unlike the int tags from
                        // AddItem(ContactSIMItem); readers use Convert.ToInt32. Unlike
                        // AddItem(ContactSIMItem), this path does not consult ItemShow.
                        var item2 = new ListViewItem {
                            Tag = e.OID.ToString(),
                            Name = e.OID.ToString(),
                            ImageIndex = 0,
                        };
                        // A new ListViewItem already has one subitem for its text. Adding
                        // Columns.Count - 1 blanks gives one subitem per column before the cells
                        // are indexed by column key.
                        for (int i = 1; i <= (this.lvwList.Columns.Count - 1); i++) {
                            item2.SubItems.Add(string.Empty);
                        }
                        item2.SubItems[this.lvwList.Columns["FileAs"].Index].Text = e.ContactInfo.Name;
                        item2.SubItems[this.lvwList.Columns["MobileTelephoneNumber"].Index].Text = e.ContactInfo.Address;
                        this.lvwList.Items.Add(item2);
                    }
                }
                this.LoadLabel();
            }
        }

        /// <summary>
        /// Applies category additions and deletions from the cache to the tree under "Categories".
        /// New nodes use the raw name as key and single-line display text. Afterwards, if no node
        /// is selected, or the selected node is not a child of Categories, Contact/Phone is
        /// selected. This also re-selects Phone whenever a non-category node such as Phone was
        /// selected.
        /// </summary>
        private void Instance_CategorieChangeEvent (object sender, CategorieEventArgs e) {
            if (base.InvokeRequired) {
                base.BeginInvoke(new CategorieChangeEventDelegate(this.Instance_CategorieChangeEvent), new object[] {
                                                                                                                       sender, e
                                                                                                                   });
            }
            else {
                foreach (string str in e.CreateArray) {
                    if (this.ndTreeCategory.Nodes["Categories"] != null) {
                        string text1 = str.Replace("\r\n", " ");
                        this.ndTreeCategory.Nodes["Categories"].ChildNodes.Add(str, text1, 0, false);
                    }
                }
                foreach (string str2 in e.DeleteArray) {
                    if (this.ndTreeCategory.Nodes["Categories"] != null) {
                        // Removal finds the child by key, so the deleted names must match the raw
                        // keys used when the nodes were added.
                        this.ndTreeCategory.Nodes["Categories"].ChildNodes.Remove(this.ndTreeCategory.Nodes["Categories"].ChildNodes[str2]);
                    }
                }
                if ((this.ndTreeCategory.SelectedNode == null)
                    || !this.ndTreeCategory.Nodes["Categories"].ChildNodes.Contains(this.ndTreeCategory.SelectedNode)) {
                    this.ndTreeCategory.Nodes["Contact"].ChildNodes["Phone"].Select();
                }
            }
        }

        /// <summary>
        /// The SIM view forces "lookbytel". Other nodes restore checkItemKey, falling back to
        /// "lookbytel" when it is null or empty. LoadItem then refreshes the pane for the current
        /// selection.
        /// </summary>
        private void ndTreeCategory_SelectedIndexChanged (object sender, ndTreeView_SelectedIndexChanged_EventArgs e) {
            if (e.Node.Name.ToLower() == "sim") {
                this.LookByType("lookbytel");
            }
            else {
                this.LookByType(!string.IsNullOrEmpty(this.checkItemKey) ? this.checkItemKey : "lookbytel");
            }
            this.LoadItem();
        }

        /// <summary>
        /// UpdateBtnUI(true) is called only when rows are selected; with none selected it is not
        /// called, and the buttons keep their prior state. Edit is enabled for zero or one selected
        /// row and disabled for two or more, in both the SIM and phone views.
        /// </summary>
        private void lvwList_SelectedIndexChanged (object sender, EventArgs e) {
            if (this.lvwList.SelectedItems.Count > 0) {
                this.UpdateBtnUI(true);
            }
            this.LoadItem();
            if (this.ndTreeCategory.SelectedNode.Name.ToLower() != "sim") {
                if (this.lvwList.SelectedItems.Count > 1) {
                    this.tlsBtnEdit.Enabled = false;
                }
                else {
                    this.tlsBtnEdit.Enabled = true;
                }
            }
            else {
                if (this.lvwList.SelectedItems.Count > 1) {
                    this.tlsBtnEdit.Enabled = false;
                }
                else {
                    this.tlsBtnEdit.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A change in the search text rebuilds the list through the parameterless AddItem.
        /// </summary>
        private void ndSearch_TextChangedByTimer (object sender, EventArgs e) {
            this.AddItem();
        }

        private void tlsBtnAdd_Click (object sender, EventArgs e) {
            this.EventAddItem();
        }

        private void tlsBtnDelete_Click (object sender, EventArgs e) {
            this.EventDelItem();
        }

        private void tlsBtnEdit_Click (object sender, EventArgs e) {
            this.EventEditItem();
        }

        private void tlsBtnCall_Click (object sender, EventArgs e) {
            this.EventCallTo();
        }

        private void tlsBtnSms_Click (object sender, EventArgs e) {
            this.EventSendTo();
        }

        private void tlsBtnRefresh_Click (object sender, EventArgs e) {
            this.EventRefresh();
        }

        private void tsBtnSaveSimOrContact_Click (object sender, EventArgs e) {
            this.EventCopy();
        }

        /// <summary>
        /// Copies the selected rows between the two stores, with the direction set by the node. The
        /// SIM view copies into phone contacts; any other view copies into the SIM. Both directions
        /// write in batches of 10, show progress, and check isCancelImport before each row. With no
        /// node or no selected rows, only the select-one message is shown.
        /// </summary>
        private void EventCopy () {
            if ((this.ndTreeCategory.SelectedNode != null) && (this.lvwList.SelectedItems.Count > 0)) {
                int count = this.lvwList.SelectedItems.Count;
                string str = this.ndTreeCategory.SelectedNode.Name.ToLower();
                if (str != null) {
                    if (str == "sim") {
                        this.ShowProgressBar(true);
                        // The maximum is one step per full batch plus one. With 23 rows the
                        // maximum is 3: batches write at 10 and 20, then a final batch of 3, so
                        // the bar reaches 3. With 20 rows the maximum is also 3, but the bar stops
                        // at 2 because there is no final batch.
                        this.progressBar.Maximum = (count / 10) + 1;
                        int b = 0;
                        List<ContactItem> insertList = new List<ContactItem>();
                        this.Cursor = Cursors.WaitCursor;
                        foreach (ListViewItem item in this.lvwList.SelectedItems) {
                            if (!this.isCancelImport) {
                                // The dictionary indexer throws KeyNotFoundException if the tag is
                                // not in the SIM cache.
                                ContactSIMItem item2 = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                var item3 = new ContactItem {
                                    FileAs = item2.Name,
                                    MobileTelephoneNumber = item2.Address,
                                };
                                insertList.Add(item3);
                                // The prompt shows b as processed and count - b as remaining. b
                                // advances only per batch, so the prompt lags by up to 9 rows
                                // inside a batch.
                                this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt")
                                                                          , b, (count - b));
                                // DoEvents lets the form handle pending messages, so it repaints
                                // and the loop can see isCancelImport if it changes meanwhile.
                                Application.DoEvents();
                                if (insertList.Count >= 10) {
                                    Contact.Add(insertList);
                                    insertList.Clear();
                                    b += 10;
                                    PriviZo.Windows.Controls.ndProgressBar progressBar1 = this.progressBar;
                                    progressBar1.Value += 1L;
                                    Application.DoEvents();
                                }
                            }
                        }
                        // The last partial batch is written only when not cancelled. On cancel,
                        // rows gathered since the last full batch are dropped, while earlier
                        // batches stay added.
                        if (!this.isCancelImport && (insertList.Count > 0)) {
                            Contact.Add(insertList);
                            b += insertList.Count;
                            PriviZo.Windows.Controls.ndProgressBar superProgressBar2 = this.progressBar;
                            superProgressBar2.Value += 1L;
                            Application.DoEvents();
                        }
                        this.ShowProgressBar(false);
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.ImportSimContactSuccess"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else {
                        if (!DeviceInformation.Contains(DeviceInformation.Subscriber)) {
                            MessageBox.Show(MyResource.GetString("Contact.Message.NoSIM"), MyResource.GetString("Contact.Message.NotUse"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        int num4 = 0;
                        var ids = new List<int>();
                        // Free SIM slots are entries whose name and address are both empty. Their
                        // IDs are collected in cache key order and handed out one per copied
                        // contact.
                        foreach (KeyValuePair<int, ContactSIMItem> pair in ContactSIMCache.Instance.Contacts) {
                            ContactSIMItem item4 = pair.Value;
                            if (string.IsNullOrEmpty(item4.Name) && string.IsNullOrEmpty(item4.Address)) {
                                ids.Add(item4.ID);
                                num4++;
                            }
                        }
                        // The whole copy is refused when there are fewer free slots than selected
                        // rows, for example 3 free slots and 4 selected rows.
                        if (ids.Count < this.lvwList.SelectedItems.Count) {
                            MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactIsFull"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else {
                            int num5 = 0;
                            this.ShowProgressBar(true);
                            this.progressBar.Maximum = (count / 10) + 1;
                            int num6 = 0;
                            var insertList2 = new List<ContactSIMItem>();
                            this.Cursor = Cursors.WaitCursor;
                            // Any exception resets the progress bar and cursor and reports the add
                            // error. Batches already passed to Edit stay written.
                            try {
                                foreach (ListViewItem item5 in this.lvwList.SelectedItems) {
                                    if (!this.isCancelImport) {
                                        // Slots are used in order. For example, with free slots
                                        // [4, 7, 9] and 2 selected contacts, the first goes to
                                        // slot 4 and the second to slot 7. A null contact is
                                        // skipped without using a slot.
                                        ContactItem item6 = ContactCache.Instance.Contacts[Convert.ToInt32(item5.Tag)];
                                        if (item6 != null) {
                                            var item7 = new ContactSIMItem {
                                                ID = ids[num5],
                                                Name = item6.FileAs
                                            };
                                            // A SIM entry holds one number. It takes the first
                                            // non-empty value among mobile, home, business and
                                            // business fax.
                                            if (!string.IsNullOrEmpty(item6.MobileTelephoneNumber)) {
                                                item7.Address = item6.MobileTelephoneNumber;
                                            }
                                            else if (!string.IsNullOrEmpty(item6.HomeTelephoneNumber)) {
                                                item7.Address = item6.HomeTelephoneNumber;
                                            }
                                            else if (!string.IsNullOrEmpty(item6.BusinessTelephoneNumber)) {
                                                item7.Address = item6.BusinessTelephoneNumber;
                                            }
                                            else if (!string.IsNullOrEmpty(item6.BusinessFaxNumber)) {
                                                item7.Address = item6.BusinessFaxNumber;
                                            }
                                            else {
                                                // A contact with none of those numbers aborts the
                                                // rest of the copy. Batches already passed to Edit
                                                // remain written; entries collected in insertList2
                                                // since then are dropped.
                                                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactAddError"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                this.ShowProgressBar(false);
                                                this.Cursor = Cursors.Default;
                                                return;
                                            }
                                            insertList2.Add(item7);
                                            num5++;
                                        }
                                        this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt")
                                                                                  , num6, (count - num6));
                                        Application.DoEvents();
                                        if (insertList2.Count >= 10) {
                                            // Edit is used rather than Add because the target IDs
                                            // are existing empty slots that are being filled.
                                            ContactSIMCache.Instance.Edit(insertList2);
                                            insertList2.Clear();
                                            num6 += 10;
                                            PriviZo.Windows.Controls.ndProgressBar progressBar3 = this.progressBar;
                                            progressBar3.Value += 1L;
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                if (!this.isCancelImport && (insertList2.Count > 0)) {
                                    ContactSIMCache.Instance.Edit(insertList2);
                                    num6 += insertList2.Count;
                                    PriviZo.Windows.Controls.ndProgressBar superProgressBar4 = this.progressBar;
                                    superProgressBar4.Value += 1L;
                                    Application.DoEvents();
                                }
                                this.ShowProgressBar(false);
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.ImprotContactSimSuccess"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch {
                                this.ShowProgressBar(false);
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactAddError"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            else {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SelectOneItem"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Acts only in the SIM view. It reloads the SIM cache, then rebuilds the list with the
        /// exact key "Sim" that AddItem(string) expects.
        /// </summary>
        private void EventRefresh () {
            if ((this.ndTreeCategory.SelectedNode != null) && (this.ndTreeCategory.SelectedNode.Name.ToLower() == "sim")) {
                this.Cursor = Cursors.WaitCursor;
                ContactSIMCache.Instance.Refresh();
                this.AddItem("Sim");
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In the SIM view, opens the SIM editor modally on the first empty slot. An ID of 0 is
        /// treated as no free slot and reported as a full SIM. Other views open the contact editor
        /// non-modally: a blank editor for "Phone", otherwise a new ContactItem with the node name
        /// as its type.
        /// </summary>
        private void EventAddItem () {
            if (this.ndTreeCategory.SelectedNode != null) {
                string str = this.ndTreeCategory.SelectedNode.Name.ToLower();
                if (str != null) {
                    if (str == "sim") {
                        if (!DeviceInformation.Contains(DeviceInformation.Subscriber)) {
                            MessageBox.Show(MyResource.GetString("Contact.Message.NoSIM"), MyResource.GetString("Contact.Message.NotUse"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        int id = 0;
                        foreach (KeyValuePair<int, ContactSIMItem> pair in ContactSIMCache.Instance.Contacts) {
                            ContactSIMItem item2 = pair.Value;
                            if (string.IsNullOrEmpty(item2.Name) && string.IsNullOrEmpty(item2.Address)) {
                                id = Convert.ToInt32(item2.ID);
                                break;
                            }
                        }
                        if (id > 0) {
                            new EditSIMContactForm(id).ShowDialog();
                        }
                        else {
                            MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactFull"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else {
                        Form form = null;
                        string type = string.Empty;
                        if (this.ndTreeCategory.SelectedNode != null) {
                            type = this.ndTreeCategory.SelectedNode.Name;
                        }
                        // The node name is compared here with its original case, even though str
                        // above was lowercased.
                        if (!string.IsNullOrEmpty(type) && (type == "Phone")) {
                            form = new ContactEditForm();
                        }
                        else {
                            form = new ContactEditForm(new ContactItem(), type);
                        }
                        form.Show();
                    }
                }
            }
        }
    }
}
