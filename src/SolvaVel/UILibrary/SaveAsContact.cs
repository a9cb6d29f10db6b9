/*
 * Dialog that saves one phone number into a new or existing contact and then updates the call log.
 * Construction fills the editable name combo from ContactCache and appends a blank entry with ID
 * -1. Picking a name loads that contact into contactItem and shows its existing numbers beside the
 * ten type labels; typing a name that matches no row falls back to the plain labels. On save, the
 * type index picks which phone field to set, and a -1 or null selection yields a new ContactItem
 * instead of contactItem. A ':' in the chosen type's text asks before an existing number is
 * replaced.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WindowsMobile;
using WindowsComputer;
using PriviZo.Windows.Controls;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary
{
    public class SaveAsContact : GuiBaseForm
    {
        /// <summary>
        /// Contact chosen in the name list, loaded from ContactCache by
        /// txtLastName_SelectedIndexChanged; btnSave_Click edits this object when a listed name is
        /// selected.
        /// </summary>
        private ContactItem contactItem;
        private IContainer components;
        private Label lblLastName;
        private Label lblTelephone;
        private Label lblTelType;
        private ComboBox comboTelType;
        private ndTextn txtTelephone;
        private ndPictureButton btnSave;
        private ndPictureButton btnCancel;
        private ComboBox txtName;

        /// <summary>
        /// InitializeComponent has to run first because InitContactData binds txtName, which exists
        /// only after it.
        /// </summary>
        public SaveAsContact()
        {
            InitializeComponent();
            InitContactData();
        }

        /// <summary>
        /// Runs the default constructor, then prefills the number and resets the type list to its
        /// ten plain labels with the first one selected.
        /// </summary>
        public SaveAsContact(string phoneNum)
            : this()
        {
            this.InitTelType();
            this.txtTelephone.Text = phoneNum;
            this.comboTelType.Text = this.comboTelType.Items[0].ToString();
        }

        /// <summary>
        /// Shows the given contact's numbers beside each type label, but does not select that
        /// contact in the name list or set contactItem.
        /// </summary>
        public SaveAsContact(ContactItem contact)
            : this()
        {
            this.InitTelType(contact);
            this.comboTelType.Text = this.comboTelType.Items[0].ToString();
        }

        /// <summary>
        /// Replaces the '#'-prefixed placeholder texts set in InitializeComponent with localized
        /// strings for the title, labels and button captions.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
            base.Text = MyResource.GetString("CallHistory.SaveToContact");
            this.lblLastName.Text = MyResource.GetString("Contact.Columns.FileAs");
            this.lblTelephone.Text = MyResource.GetString("Contact.Info.TelephoneNumber");
            this.lblTelType.Text = MyResource.GetString("Contact.Info.TelephoneType");
            this.btnSave.LabelText = MyResource.GetString("Common.Button.Save");
            this.btnCancel.LabelText = MyResource.GetString("Common.Button.Cancel");
        }

        /// <summary>
        /// Both buttons get the same pressed, hover and normal images.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            this.btnSave.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnSave.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnSave.MouseLeaveImage = MyResourceDLL.GetImage("button");
            this.btnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");
        }

        /// <summary>
        /// The ten labels must stay in this order, because btnSave_Click maps SelectedIndex 0 to 9
        /// onto the mobile, business, home, business 2, home 2, company, pager, car, assistant and
        /// radio fields in the same sequence.
        /// </summary>
        private void InitTelType()
        {
            this.comboTelType.Items.Clear();
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.MobileTelephoneNumber"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName2"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home2"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CompanyName"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.PagerNumber"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CarTelephoneNumber"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Assistant"));
            this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.RadioTelephoneNumber"));
            this.comboTelType.Text = this.comboTelType.Items[0].ToString();
        }

        /// <summary>
        /// Builds the same ten entries in the same order, appending ':' and the trimmed number when
        /// the contact already has one, e.g. the mobile label plus ':12345'. btnSave_Click reads
        /// that colon as 'this type already holds a number'. A null contact leaves the list
        /// unchanged.
        /// </summary>
        private void InitTelType(ContactItem contact)
        {
            if (contact != null)
            {
                this.comboTelType.Items.Clear();
                if (string.IsNullOrEmpty(contact.MobileTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.MobileTelephoneNumber"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.MobileTelephoneNumber") + ":" + contact.MobileTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.BusinessTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName") + ":" + contact.BusinessTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.HomeTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home") + ":" + contact.HomeTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.Business2TelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName2"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Columns.CompanyName2") + ":" + contact.Business2TelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.Home2TelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home2"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Home2") + ":" + contact.Home2TelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.CompanyTelephoneNumber))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CompanyName"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CompanyName") + ":" + contact.CompanyTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.PagerNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.PagerNumber"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.PagerNumber") + ":" + contact.PagerNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.CarTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CarTelephoneNumber"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.CarTelephoneNumber") + ":" + contact.CarTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.AssistantTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Assistant"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.Assistant") + ":" + contact.AssistantTelephoneNumber.Trim());
                }
                if (string.IsNullOrEmpty(contact.RadioTelephoneNumber.Trim()))
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.RadioTelephoneNumber"));
                }
                else
                {
                    this.comboTelType.Items.Add(MyResource.GetString("Contact.Info.RadioTelephoneNumber") + ":" + contact.RadioTelephoneNumber.Trim());
                }
                this.comboTelType.Text = this.comboTelType.Items[0].ToString();
            }
        }

        /// <summary>
        /// Binds txtName to a DataTable whose ID and FileAs columns hold strings, so SelectedValue
        /// comes back as text that callers pass through Convert.ToInt32. Contacts with an empty
        /// FileAs are skipped.
        /// </summary>
        private void InitContactData()
        {
            this.txtName.Items.Clear();
            DataTable table = new DataTable("ContactIDAndName");
            table.Columns.Add("ID");
            table.Columns.Add("FileAs");
            this.txtName.DataSource = table;
            this.txtName.DisplayMember = "FileAs";
            this.txtName.ValueMember = "ID";
            foreach (ContactItem item in ContactCache.Instance.Contacts.Values)
            {
                if (!string.IsNullOrEmpty(item.FileAs))
                {
                    DataRow row = table.NewRow();
                    // txtLastName_SelectedIndexChanged later uses this ID as the ContactCache key,
                    // so that lookup relies on the key matching OID.
                    row["ID"] = item.OID;
                    row["FileAs"] = item.FileAs;
                    table.Rows.Add(row);
                }
            }
            // When at least one contact was listed, a blank row with ID -1 is appended and
            // selected, so the dialog opens with an empty name. E.g. contacts (5,'A') and (8,'B')
            // give rows A, B and blank, and index 2 is selected. With no contacts, no blank row
            // exists.
            if (table.Rows.Count > 0)
            {
                DataRow row2 = table.NewRow();
                row2["FileAs"] = "";
                row2["ID"] = -1;
                table.Rows.Add(row2);
                this.txtName.SelectedIndex = table.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Hands this form and its ndGuiBackground image to BitmapRegion.CreateControlRegion on
        /// every resize.
        /// </summary>
        private void SaveAsContact_Resize(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion((Control)this, base.ndGuiBackground);
        }

        /// <summary>
        /// Writes txtTelephone into the phone field picked by comboTelType, then adds or edits the
        /// contact and passes it to CallLog.ChangeCallLogContact before closing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ContactItem item = null;
            // A null or -1 value means the blank row or a typed name that matches no row, so a new
            // ContactItem is built; otherwise the contactItem loaded on the last selection is
            // reused.
            if ((this.txtName.SelectedValue == null) || (Convert.ToInt32(this.txtName.SelectedValue) == -1))
            {
                item = new ContactItem();
            }
            else
            {
                item = this.contactItem;
            }
            // sex carries the chosen type index to ChangeCallLogContact and equals SelectedIndex
            // for 0 to 9; any other index sets no field and leaves sex at 0.
            int sex = 0;
            switch (this.comboTelType.SelectedIndex)
            {
                case 0:
                    item.MobileTelephoneNumber = this.txtTelephone.Text;
                    sex = 0;
                    break;

                case 1:
                    item.BusinessTelephoneNumber = this.txtTelephone.Text;
                    sex = 1;
                    break;

                case 2:
                    item.HomeTelephoneNumber = this.txtTelephone.Text;
                    sex = 2;
                    break;

                case 3:
                    item.Business2TelephoneNumber = this.txtTelephone.Text;
                    sex = 3;
                    break;

                case 4:
                    item.Home2TelephoneNumber = this.txtTelephone.Text;
                    sex = 4;
                    break;

                case 5:
                    item.CompanyTelephoneNumber = this.txtTelephone.Text;
                    sex = 5;
                    break;

                case 6:
                    item.PagerNumber = this.txtTelephone.Text;
                    sex = 6;
                    break;

                case 7:
                    item.CarTelephoneNumber = this.txtTelephone.Text;
                    sex = 7;
                    break;

                case 8:
                    item.AssistantTelephoneNumber = this.txtTelephone.Text;
                    sex = 8;
                    break;

                case 9:
                    item.RadioTelephoneNumber = this.txtTelephone.Text;
                    sex = 9;
                    break;
            }
            // An empty name shows a message and keeps the dialog open, although the phone field on
            // item has already been assigned by then.
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                MessageBox.Show(MyResource.GetString("AddrBookManage.Message.NoEmptyName"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK);
            }
            else
            {
                item.FileAs = this.txtName.Text.Trim();
                // A colon means the chosen type already holds a number for this contact. Any
                // answer but Yes returns with the dialog still open; Yes edits the contact.
                if (this.comboTelType.Text.Contains(":"))
                {
                    if (MessageBox.Show(MyResource.GetString("CallLog.Message.ReplaceContactTel"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    else if (item != null)
                    {
                        WindowsMobile.Contact.Edit(item);
                        CallLog.ChangeCallLogContact(item, sex);
                    }
                }
                else
                {
                    // This repeats the test that chose item, so a new object is added and a cached
                    // one is edited.
                    if ((this.txtName.SelectedValue == null) || (Convert.ToInt32(this.txtName.SelectedValue) == -1))
                    {
                        WindowsMobile.Contact.Add(item);
                    }
                    else
                    {
                        WindowsMobile.Contact.Edit(item);
                    }
                    CallLog.ChangeCallLogContact(item, sex);
                }
                // Reached only on the save paths; an empty name or a declined replace leaves the
                // form open.
                Close();
            }
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

       /// <summary>
       /// Parses the bound ID string. -1, the blank row, restores the plain type list; any other ID
       /// loads the contact from ContactCache into contactItem and shows its existing numbers. E.g.
       /// picking row (8,'B') sets contactItem to Contacts[8].
       /// </summary>
       private void txtLastName_SelectedIndexChanged(object sender, EventArgs e)
        {
            int key = Convert.ToInt32(this.txtName.SelectedValue.ToString());
            if (key != -1)
            {
                this.contactItem = ContactCache.Instance.Contacts[key];
                this.InitTelType(this.contactItem);
            }
            else
            {
                this.InitTelType();
            }
        }

        /// <summary>
        /// Typing a name that differs from the selected entry rebuilds the plain type list, which
        /// drops the ":number" hints shown for a selected contact.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // A negative SelectedIndex means the text matches no row; comparing against
            // GetItemText also catches edits made while a row is still selected.
            if ((this.txtName.SelectedIndex < 0) || (this.txtName.Text != this.txtName.GetItemText(this.txtName.SelectedItem)))
            {
                this.InitTelType();
            }
        }

        /// <summary>
        /// The components container owns btnSave and btnCancel, which were created with it, so
        /// disposing it also releases both buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets positions, sizes and placeholder texts for each control, including the title
        /// buttons inherited from GuiBaseForm, and wires the click, selection, text and resize
        /// handlers. comboTelType uses DropDownList so that only listed types can be chosen.
        /// txtName keeps the editable default style so that a new name can be typed. txtTelephone
        /// has ndMaxLength 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsContact));
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.lblTelType = new System.Windows.Forms.Label();
            this.comboTelType = new System.Windows.Forms.ComboBox();
            this.txtTelephone = new PriviZo.Windows.Controls.ndTextn();
            this.btnSave = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnCancel = new selmevio.ndWin32.ndPictureButton(this.components);
            this.txtName = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(317, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(288, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(257, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(18, 73);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(93, 16);
            this.lblLastName.TabIndex = 0;
            this.lblLastName.Text = "#姓名：";
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(14, 105);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(97, 16);
            this.lblTelephone.TabIndex = 4;
            this.lblTelephone.Text = "#电话号码：";
            this.lblTelephone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTelType
            // 
            this.lblTelType.Location = new System.Drawing.Point(12, 141);
            this.lblTelType.Name = "lblTelType";
            this.lblTelType.Size = new System.Drawing.Size(99, 16);
            this.lblTelType.TabIndex = 5;
            this.lblTelType.Text = "#号码类型：";
            this.lblTelType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboTelType
            // 
            this.comboTelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTelType.FormattingEnabled = true;
            this.comboTelType.Location = new System.Drawing.Point(116, 138);
            this.comboTelType.Name = "comboTelType";
            this.comboTelType.Size = new System.Drawing.Size(194, 20);
            this.comboTelType.TabIndex = 6;
            // 
            // txtTelephone
            // 
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.BorderStyle = PriviZo.Windows.Controls.ndTextBase.ndBorderStyle.FixedSingle;
            this.txtTelephone.ForeColor = System.Drawing.Color.Blue;
            this.txtTelephone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtTelephone.Location = new System.Drawing.Point(117, 100);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.ndAutoTab = PriviZo.Windows.Controls.ndTextn.AutoTabType.NumberOnly;
            this.txtTelephone.ndButtonImg1 = null;
            this.txtTelephone.ndButtonImg2 = null;
            this.txtTelephone.ndButtonImg3 = null;
            this.txtTelephone.ndDecimalCount = 0;
            this.txtTelephone.ndMaxLength = ((short)(15));
            this.txtTelephone.ndReadOnly = PriviZo.Windows.Controls.ndTextn.ReadOnlyType.NoReadOnly;
            this.txtTelephone.ndReadOnlyHideButton = true;
            this.txtTelephone.ndSelMark = true;
            this.txtTelephone.ndShowZore = false;
            this.txtTelephone.ndTextBind = 0;
            this.txtTelephone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTelephone.Size = new System.Drawing.Size(193, 22);
            this.txtTelephone.TabIndex = 9;
            this.txtTelephone.Tag = null;
            this.txtTelephone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Image = null;
            this.btnSave.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.LabelText = "#保存";
            this.btnSave.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.LabelTextColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(200, 196);
            this.btnSave.MouseDownImage = null;
            this.btnSave.MouseHoverImage = null;
            this.btnSave.MouseLeaveImage = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.ndAutoSize = true;
            this.btnSave.ndGuiPositionData = "0,0,0,0";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSave.TabIndex = 39;
            this.btnSave.TabStop = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Image = null;
            this.btnCancel.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.LabelText = "#取消";
            this.btnCancel.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.LabelTextColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(276, 196);
            this.btnCancel.MouseDownImage = null;
            this.btnCancel.MouseHoverImage = null;
            this.btnCancel.MouseLeaveImage = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ndAutoSize = true;
            this.btnCancel.ndGuiPositionData = "0,0,0,0";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 40;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.txtName.FormattingEnabled = true;
            this.txtName.Location = new System.Drawing.Point(117, 70);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(193, 20);
            this.txtName.TabIndex = 41;
            this.txtName.SelectedIndexChanged += new System.EventHandler(this.txtLastName_SelectedIndexChanged);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // SaveAsContact
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(366, 233);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.comboTelType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblTelType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsContact";
            this.ndGuiBackground = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "#保存为联系人";
            this.Resize += new System.EventHandler(this.SaveAsContact_Resize);
            this.Controls.SetChildIndex(this.lblTelType, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTelephone, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.comboTelType, 0);
            this.Controls.SetChildIndex(this.txtTelephone, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblLastName, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Pairs an int ID with a name through plain get and set properties.
        /// </summary>
        private struct ContactIDAndName
        {
            private int id;
            private string name;
            public int ID
            {
                get
                {
                    return this.id;
                }
                set
                {
                    this.id = value;
                }
            }
            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
            public ContactIDAndName(int id, string name)
            {
                this.id = id;
                this.name = name;
            }
        }
    }
}
