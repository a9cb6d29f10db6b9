/*
 * Shows a dialog that resolves a name clash between an incoming contact and contacts that already
 * exist, and records the user's choice for the caller. The constructor stores the clashing list
 * and the incoming contact and builds a table from property names to contact field IDs. OnLoad
 * puts one row per clashing contact in the list view, fills the card from the incoming contact and
 * lists the first clashing contact's text fields in the read-only box. Selecting a row refills
 * that box through reflection and the ID table. On OK, the checked radio button decides whether
 * Add, Update or Jump is stored and which contacts go into SourceContact and DestinationContact;
 * the caller reads these after the dialog returns.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using selmevio.ndWin32;
using selmevio.ndWin32.MyPCSuite;
using WindowsMobile;
using SolvaVel.UILibrary.CustomControl;
using WindowsComputer;

namespace SolvaVel.UILibrary.UIForm 
{
    [ComVisible(false)]
    public partial class ContactConflict : GuiBaseForm
    {
        #region 字段
        /// <summary>
        /// Set by the OK handler to the incoming contact when Add or Update is chosen; Jump leaves
        /// it unchanged.
        /// </summary>
        private ContactItem sourceContact;
        /// <summary>
        /// Set only on Update, and how it is filled depends on direction (see btnOk_Click).
        /// </summary>
        private ContactItem destinationContact;
        /// <summary>
        /// Only the three-argument constructor assigns this; with the two-argument one it keeps the
        /// enum's default value.
        /// </summary>
        private DataFlowDirection direction;
        /// <summary>
        /// The choice for this one conflict, written by btnOk_Click.
        /// </summary>
        private UserConflictSolution onceUserSolution;

        /// <summary>
        /// Written only when chkConflict is ticked, so otherwise it keeps whatever value it already
        /// had, including one set through the property.
        /// </summary>
        private UserConflictSolution alwaysUserSolution;

        /// <summary>
        /// Maps ContactItem property names to PIMPR_CONTACT field IDs; GetDisplayText uses it to
        /// find each field's caption.
        /// </summary>
        Dictionary<string, PIMPR_CONTACT> dicOfContact = new Dictionary<string, PIMPR_CONTACT>();

        /// <summary>
        /// 消除冲突的联系人
        /// </summary>
        List<ContactItem> conflistContactList;
        /// <summary>
        /// The incoming contact shown on the card; it becomes SourceContact on Add or Update.
        /// </summary>
        ContactItem addContact;
        #endregion

        #region 属性
        /// <summary>
        /// Read by the caller after OK; never set by Cancel.
        /// </summary>
        public ContactItem SourceContact
        {
            get { return this.sourceContact; }
            set { this.sourceContact = value; }
        }

        public ContactItem DestinationContact
        {
            get { return this.destinationContact; }
            set { this.destinationContact = value; }
        }

        /// <summary>
        /// Holds Add, Update or Jump after OK, depending on the checked radio button.
        /// </summary>
        public UserConflictSolution OnceUserSolution
        {
            get { return onceUserSolution; }
            set { onceUserSolution = value; }
        }

        /// <summary>
        /// Lets the caller reuse the choice for later conflicts when the user ticked chkConflict.
        /// </summary>
        public UserConflictSolution AlwaysUserSolution
        {
            get { return alwaysUserSolution; }
            set { alwaysUserSolution = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// The order matters: InitializeComponent must run first, because AddToControl receives the
        /// buttons it creates and InitDic fills the table that the display methods read.
        /// </summary>
        public ContactConflict(List<ContactItem> ConflictContactList,ContactItem pContact)
		{
			InitializeComponent();
            base.AddToControl(this.btnCancel);
            base.AddToControl(this.btnOk);
            conflistContactList = ConflictContactList;
            addContact = pContact;
            // InitDic uses Dictionary.Add, which throws on a duplicate key, so it must run only
            // once per instance, as it does here.
            InitDic();
		}

        /// <summary>
        /// Chains to the other constructor, then records which way the data flows; btnOk_Click
        /// reads this on Update.
        /// </summary>
        public ContactConflict(List<ContactItem> ConflictContactList, ContactItem pContact,DataFlowDirection flowDirection)
            : this(ConflictContactList, pContact)
        {
            direction = flowDirection;
        }
        #endregion

        /// <summary>
        /// Each key must equal a ContactItem property name exactly, including its casing, because
        /// GetDisplayText looks keys up by PropertyInfo.Name.
        /// </summary>
        private void InitDic()
        {
            dicOfContact.Add("FileAs", PIMPR_CONTACT.PIMPR_FILEAS);
            dicOfContact.Add("Title", PIMPR_CONTACT.PIMPR_TITLE);
            dicOfContact.Add("FirstName", PIMPR_CONTACT.PIMPR_FIRST_NAME);
            dicOfContact.Add("MiddleName", PIMPR_CONTACT.PIMPR_MIDDLE_NAME);
            dicOfContact.Add("LastName", PIMPR_CONTACT.PIMPR_LAST_NAME);
            dicOfContact.Add("Suffix", PIMPR_CONTACT.PIMPR_SUFFIX);
            dicOfContact.Add("NickName", PIMPR_CONTACT.PIMPR_NICK_NAME);
            dicOfContact.Add("YomiFirstName", PIMPR_CONTACT.PIMPR_YOMI_FIRST_NAME);
            dicOfContact.Add("YomiLastName", PIMPR_CONTACT.PIMPR_YOMI_LAST_NAME);
            dicOfContact.Add("YomiCompany", PIMPR_CONTACT.PIMPR_YOMI_COMPANY);
            dicOfContact.Add("CompanyName", PIMPR_CONTACT.PIMPR_COMPANY_NAME);
            dicOfContact.Add("DepartMent", PIMPR_CONTACT.PIMPR_DEPARTMENT);
            dicOfContact.Add("JobTitle", PIMPR_CONTACT.PIMPR_JOB_TITLE);
            dicOfContact.Add("Manager", PIMPR_CONTACT.PIMPR_MANAGER);
            dicOfContact.Add("OfficeLocation", PIMPR_CONTACT.PIMPR_OFFICE_LOCATION);
            dicOfContact.Add("AssistantName", PIMPR_CONTACT.PIMPR_ASSISTANT_NAME);
            dicOfContact.Add("Email1Address", PIMPR_CONTACT.PIMPR_EMAIL1_ADDRESS);
            dicOfContact.Add("Email2Address", PIMPR_CONTACT.PIMPR_EMAIL2_ADDRESS);
            dicOfContact.Add("Email3Address", PIMPR_CONTACT.PIMPR_EMAIL3_ADDRESS);
            dicOfContact.Add("IM1Address", PIMPR_CONTACT.PIMPR_IM1_ADDRESS);
            dicOfContact.Add("IM2Address", PIMPR_CONTACT.PIMPR_IM2_ADDRESS);
            dicOfContact.Add("IM3Address", PIMPR_CONTACT.PIMPR_IM3_ADDRESS);
            dicOfContact.Add("MobileTelephoneNumber", PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER);
            dicOfContact.Add("BusinessTelephoneNumber", PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER);
            dicOfContact.Add("Business2TelephoneNumber", PIMPR_CONTACT.PIMPR_BUSINESS2_TELEPHONE_NUMBER);
            dicOfContact.Add("HomeTelephoneNumber", PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER);
            dicOfContact.Add("Home2TelephoneNumber", PIMPR_CONTACT.PIMPR_HOME2_TELEPHONE_NUMBER);
            dicOfContact.Add("BusinessFaxNumber", PIMPR_CONTACT.PIMPR_BUSINESS_FAX_NUMBER);
            dicOfContact.Add("HomeFaxNumber", PIMPR_CONTACT.PIMPR_HOME_FAX_NUMBER);
            dicOfContact.Add("PagerNumber", PIMPR_CONTACT.PIMPR_PAGER_NUMBER);
            dicOfContact.Add("CarTelephoneNumber", PIMPR_CONTACT.PIMPR_CAR_TELEPHONE_NUMBER);
            dicOfContact.Add("RadioTelephoneNumber", PIMPR_CONTACT.PIMPR_RADIO_TELEPHONE_NUMBER);
            dicOfContact.Add("CompanyTelephoneNumber", PIMPR_CONTACT.PIMPR_COMPANY_MAIN_TELEPHONE_NUMBER);
            dicOfContact.Add("AssistantTelephoneNumber", PIMPR_CONTACT.PIMPR_ASSISTANT_TELEPHONE_NUMBER);
            dicOfContact.Add("SMS", PIMPR_CONTACT.PIMPR_SMS_ADDRESS);
            dicOfContact.Add("MMS", PIMPR_CONTACT.PIMPR_MMS_ADDRESS);
            dicOfContact.Add("DisplayName", PIMPR_CONTACT.PIMPR_DISPLAY_NAME);
            dicOfContact.Add("Spouse", PIMPR_CONTACT.PIMPR_SPOUSE);
            dicOfContact.Add("Children", PIMPR_CONTACT.PIMPR_CHILDREN);
            dicOfContact.Add("WebPage", PIMPR_CONTACT.PIMPR_WEB_PAGE);
            dicOfContact.Add("Ringtone", PIMPR_CONTACT.PIMPR_RINGTONE);
            dicOfContact.Add("CustomerID", PIMPR_CONTACT.PIMPR_CUSTOMER_ID);
            dicOfContact.Add("GovernMentID", PIMPR_CONTACT.PIMPR_GOVERNMENT_ID);
            dicOfContact.Add("AccountName", PIMPR_CONTACT.PIMPR_ACCOUNT);
            dicOfContact.Add("BusinessAddress", PIMPR_CONTACT.PIMPR_WORK_ADDRESS);
            dicOfContact.Add("BusinessAddressStreet", PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STREET);
            dicOfContact.Add("BusinessAddressState", PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STATE);
            dicOfContact.Add("BusinessAddressCity", PIMPR_CONTACT.PIMPR_WORK_ADDRESS_CITY);
            dicOfContact.Add("BusinessAddressCode", PIMPR_CONTACT.PIMPR_WORK_ADDRESS_POSTAL_CODE);
            dicOfContact.Add("BusinessAddressCountry", PIMPR_CONTACT.PIMPR_WORK_ADDRESS_COUNTRY);
            dicOfContact.Add("HomeAddress", PIMPR_CONTACT.PIMPR_HOME_ADDRESS);
            dicOfContact.Add("HomeAddressStreet", PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STREET);
            dicOfContact.Add("HomeAddressCity", PIMPR_CONTACT.PIMPR_HOME_ADDRESS_CITY);
            dicOfContact.Add("HomeAddressState", PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STATE);
            dicOfContact.Add("HomeAddressCode", PIMPR_CONTACT.PIMPR_HOME_ADDRESS_POSTAL_CODE);
            dicOfContact.Add("HomeAddressCountry", PIMPR_CONTACT.PIMPR_HOME_ADDRESS_COUNTRY);
            dicOfContact.Add("OtherAddress", PIMPR_CONTACT.PIMPR_ALT_ADDRESS);
            dicOfContact.Add("OtherAddressStreet", PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STREET);
            dicOfContact.Add("OtherAddressCity", PIMPR_CONTACT.PIMPR_ALT_ADDRESS_CITY);
            dicOfContact.Add("OtherAddressState", PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STATE);
            dicOfContact.Add("OtherAddressCode", PIMPR_CONTACT.PIMPR_ALT_ADDRESS_POSTAL_CODE);
            dicOfContact.Add("OtherAddressCountry", PIMPR_CONTACT.PIMPR_ALT_ADDRESS_COUNTRY);
            dicOfContact.Add("YomiFileAs", PIMPR_CONTACT.PIMPR_YOMI_FILEAS);
            dicOfContact.Add("SIMPhone", PIMPR_CONTACT.PIMPR_SIM_PHONE_NUMBER);
            dicOfContact.Add("Birthday", PIMPR_CONTACT.PIMPR_BIRTHDAY);
            dicOfContact.Add("Anniversary", PIMPR_CONTACT.PIMPR_ANNIVERSARY);
            dicOfContact.Add("Categories", PIMPR_CONTACT.PIMPR_CATEGORIES);
            dicOfContact.Add("BodyText", PIMPR_CONTACT.PIMPR_BODY);
        }

        /// <summary>
        /// 模式修改事件控制
        /// </summary>
        /// <param name="isEnable"></param>
        private void ModeChangeWithControl(bool isEnable)
        {
            // When Add is checked, the list is disabled, since the Add path never reads the
            // selected row.
            lvwContactList.Enabled = isEnable;
            // When the list is enabled with rows but no selection, the first row is selected. This
            // raises SelectedIndexChanged, so the text box shows that contact and Update has a
            // target.
            if (lvwContactList.Items.Count > 0 && lvwContactList.SelectedItems.Count == 0)
            {
                lvwContactList.Items[0].Selected = true;
            }
        }

        protected override void SetInterface()
        {
            // Runs the base setup first, then replaces the designer's placeholder captions with
            // localized strings.
            base.SetInterface();
            this.Text = MyResource.GetString("Conflict.Text");
            this.colFileas.Text = MyResource.GetString("Contact.Columns.FileAs");
            this.colJobTitle.Text = MyResource.GetString("Contact.Info.JobTitle");
            this.colMobile.Text = MyResource.GetString("Contact.Info.MobileTelephoneNumber");
            this.colEmail.Text = MyResource.GetString("Contact.Info.Email1Address");
            this.colCompany.Text = MyResource.GetString("Contact.Info.CompanyName");
            this.btnOk.LabelText = MyResource.GetString("InputBox.Btn.OK");
            this.btnCancel.LabelText = MyResource.GetString("InputBox.Btn.Cancel");
            this.groupBox1.Text = MyResource.GetString("Contact.Label.Exist");
            this.lblSelectContact.Text = MyResource.GetString("Contact.Label.SelectContact");
            this.lblBrowseContact.Text = MyResource.GetString("Contact.Label.BrowseContact");
            this.lblContactRepace.Text =MyResource.GetString("Contact.Label.ContactRepace");
            this.rbAddContact.Text = MyResource.GetString("Contact.RadioButton.AddContact");
            this.rbUpdateContact.Text = MyResource.GetString("Contact.RadioButton.UpdateContact");
            this.rbBreak.Text = MyResource.GetString("Contact.RadioButton.Break");
            this.chkConflict.Text = MyResource.GetString("Contact.CheckBox.Conflict");
        }

        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            // The background is replaced before the resize handler runs below, because that
            // handler builds the region from ndGuiBackground.
            this.ndGuiBackground = MyResourceDLL.GetImage("background_white_small");
            btnOk.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnOk.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnOk.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btn_minimize.MouseDownImage = MyResourceDLL.GetImage("minimize_d");
            btn_minimize.MouseHoverImage = MyResourceDLL.GetImage("minimize_h");
            btn_minimize.MouseLeaveImage = MyResourceDLL.GetImage("minimize");
            btn_maximize.MouseDownImage = MyResourceDLL.GetImage("maximize_d");
            btn_maximize.MouseHoverImage = MyResourceDLL.GetImage("maximize_h");
            btn_maximize.MouseLeaveImage = MyResourceDLL.GetImage("maximize");

            btn_close.MouseDownImage = MyResourceDLL.GetImage("close_d");
            btn_close.MouseHoverImage = MyResourceDLL.GetImage("close_h");
            btn_close.MouseLeaveImage = MyResourceDLL.GetImage("close");
            // Rebuilds the region at once after the background image changes, rather than waiting
            // for the next resize.
            this.ContactConflict_Resize(this, new EventArgs());
        }
      
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Details view is required for the five column headers and the row subitems to appear.
            lvwContactList.View = View.Details;
            LoadConflictContactToList();
            DisplayContactCard(addContact);
            if(conflistContactList != null && conflistContactList.Count>0)
                DisplayContactInfo(conflistContactList[0]);


            // Widths are fractions of the list width that add up to 0.98. For a 605-pixel list
            // this gives 91, 91, 182, 79 and 151. Convert.ToInt32 rounds halves to even, so 181.5
            // becomes 182.
            colFileas.Width = Convert.ToInt32(lvwContactList.Width * 0.15);
            colJobTitle.Width = Convert.ToInt32(lvwContactList.Width * 0.15);
            colMobile.Width = Convert.ToInt32(lvwContactList.Width * 0.3);
            colCompany.Width = Convert.ToInt32(lvwContactList.Width * 0.13);
            colEmail.Width = Convert.ToInt32(lvwContactList.Width * 0.25);
            // Add is the default choice each time the form loads.
            rbAddContact.Checked = true;
        }

        /// <summary>
        /// 加载冲突联系人到列表控件的方法
        /// </summary>
        public void LoadConflictContactToList()
        {
            // A null or empty list adds no rows. Rows are appended without clearing, so each call
            // adds the same rows again.
            if (conflistContactList != null && conflistContactList.Count > 0)
            {
                foreach (ContactItem item in conflistContactList)
                {
                    // The first column shows FileAs. The subitems below follow the column order:
                    // job title, mobile, company, email.
                    ListViewItem l = new ListViewItem(item.FileAs);
                    // The Tag keeps the ContactItem itself, so the selection handler and
                    // btnOk_Click can get it back from the selected row.
                    l.Tag = item;
                    l.SubItems.Add(item.JobTitle);
                    l.SubItems.Add(item.MobileTelephoneNumber);
                    l.SubItems.Add(item.CompanyName);
                    l.SubItems.Add(item.Email1Address);
                    lvwContactList.Items.Add(l);
                }
            }
        }
        /// <summary>
        /// 显示导入的联系人名片
        /// </summary>
        /// <param name="cContact"></param>
        public void DisplayContactCard(ContactItem cContact)
        {
            // A null contact leaves the card as the designer set it.
            if (cContact != null)
            {
                ContactvCard.FullName = "姓名：" + cContact.FileAs;
                ContactvCard.Company = "手机：" + cContact.MobileTelephoneNumber;
                ContactvCard.EMail = "工作电话： " + cContact.BusinessTelephoneNumber;
                ContactvCard.BusinessTelephoneNumber = "电子邮件：" + cContact.Email1Address;
                ContactvCard.MobileTelephoneNumber = "家庭电话：" + cContact.HomeTelephoneNumber;
                ContactvCard.WebPage = "传真：" + cContact.BusinessFaxNumber;
            }
        }

        /// <summary>
        /// 让用户选择要显示的联系人详细信息
        /// </summary>
        /// <param name="cContact"></param>
        public void DisplayContactInfo(ContactItem cContact)
        {
            try
            {
                // The box is cleared first, so a failure below leaves it empty or partly filled,
                // never with the previous contact's text.
                txtContactInfo.Text = string.Empty;


                // Lists all public instance properties of the contact's runtime type. A null
                // contact throws here and the catch below swallows it.
                System.Reflection.PropertyInfo[] items = cContact.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                if (items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        // Only string properties are shown; properties of any other type are
                        // skipped.
                        if (items[i].PropertyType.Name == "String")
                        {
                            object itemValue = items[i].GetValue(cContact, null);
                            string itemDisplayText = GetDisplayText(items[i].Name);
                            // A field is listed only when both its caption and its value are
                            // non-empty. A field whose value is "A" and whose caption is "C" adds
                            // "C:A" followed by a blank line.
                            if (itemDisplayText.Length > 0 && itemValue != null && itemValue.ToString().Length > 0)
                            {
                                txtContactInfo.Text = txtContactInfo.Text+itemDisplayText + ":" + itemValue.ToString() + "\r\n\r\n";
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// The name is first turned into a field ID through dicOfContact, then the map table is
        /// searched for an entry with that ID. If no entry matches, the result is empty.
        /// </summary>
        private string GetDisplayText(string itemName)
        {
            if (!string.IsNullOrEmpty(itemName))
            {
                // The indexer throws KeyNotFoundException for a name missing from dicOfContact. In
                // DisplayContactInfo the catch then ends the listing, keeping the lines already
                // added.
                PIMPR_CONTACT itemType = dicOfContact[itemName];
                // The map table is fetched and scanned in a straight line on every call, which
                // happens once per string property shown.
                ContactManager.MapTable t = ContactManager.GetMapTable();
                for (int i = 0; i < t.Count; i++)
                    if (t[i].ID == (int)itemType)
                        return t[i].Text;
                return string.Empty;
            }
            else
                return string.Empty;
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            // Only one radio button can be checked at a time, so exactly one branch runs. If none
            // is checked, only the DialogResult at the end is set.
            if (rbAddContact.Checked)
            {
                // With no incoming contact the Add branch changes nothing, but the dialog still
                // ends with OK.
                if (addContact != null)
                {
                    SourceContact = addContact;
                    this.onceUserSolution = UserConflictSolution.Add;
                    if (this.chkConflict.Checked)
                    {
                        this.alwaysUserSolution = UserConflictSolution.Add; 
                    }
                }
            }
            else if (rbUpdateContact.Checked)
            {
                // Update needs a selected row. Without one, a message is shown and the method
                // returns early, so the dialog stays open and no DialogResult is set.
                if (lvwContactList.SelectedItems.Count > 0)
                {
                    this.SourceContact = addContact;
                    switch (this.direction)
                    {
                        case DataFlowDirection.ToPhone:
                            {
                                // Toward the phone, the target is the existing contact taken from
                                // the selected row.
                                this.DestinationContact = (ContactItem)lvwContactList.SelectedItems[0].Tag;
                            }
                            break;
                        case DataFlowDirection.ToOutlook:
                            {
                                // Toward Outlook, SourceContact and DestinationContact both point
                                // to the incoming contact. That object's Tag is overwritten with
                                // the selected row's ContactItem, so the existing contact travels
                                // inside it.
                                object sourceTag = lvwContactList.SelectedItems[0].Tag;
                                this.DestinationContact = addContact;
                                this.DestinationContact.Tag = sourceTag;
                            }
                            break;
                    }
                    this.onceUserSolution = UserConflictSolution.Update;
                    if (this.chkConflict.Checked)
                    {
                        this.alwaysUserSolution = UserConflictSolution.Update;
                    }
                    this.Hide();
                }
                else
                {
                    MessageBox.Show(MyResource.GetString("Contact.Prompt.NoSelectConflict"));
                    return;
                }
            }
            else if (rbBreak.Checked)
            {
                this.onceUserSolution = UserConflictSolution.Jump;
                if (this.chkConflict.Checked)
                {
                    this.alwaysUserSolution = UserConflictSolution.Jump;
                }
                this.Hide();
            }

            // Every path that gets here ends with OK and the form hidden. The caller then reads
            // the result properties.
            this.DialogResult = DialogResult.OK;
            this.Hide();
		}
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves SourceContact, DestinationContact and both solutions unchanged.
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

        private void rbAddContact_CheckedChanged(object sender, EventArgs e)
        {
            // Switching away from Add enables the list and selects a row if none is selected.
            // Switching to Add disables the list.
            if (rbAddContact.Checked)
            {
                ModeChangeWithControl(false);
            }
            else
            {
                ModeChangeWithControl(true);
            }
        }

        private void lvwContactList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting fires this event with no selected items. The box then keeps the last
            // contact shown.
            if (lvwContactList.SelectedItems.Count > 0)
            {
                DisplayContactInfo((ContactItem)lvwContactList.SelectedItems[0].Tag);
            }
        }

        private void ContactConflict_Resize(object sender, EventArgs e)
        {
            // Passes the form and its current background image to BitmapRegion on every resize.
            // SetSkinInterface also calls this after it changes the background.
            BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }

    }
}
