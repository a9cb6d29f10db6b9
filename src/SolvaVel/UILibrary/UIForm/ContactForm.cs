/*
 * Shows the connected device's contacts in a list with a detail panel, and lets the user browse
 * either the phone store, read from ContactCache, or the SIM store, read from ContactSIMCache. The
 * category tree's selected node decides which cache the handlers read. Each list row's Tag holds
 * the contact's index in that cache. Text-change handlers compare the detail fields with the
 * cached contact and swap the toolbar between browse buttons and Save/Cancel. Search text filters
 * contacts by raw text, full pinyin or pinyin initials. Cache and device events subscribed while
 * the controls are set up are removed again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using SolvaVel.UILibrary.CustomControl;
using SolvaVel.UILibrary.Helper;
using PriviZo.Windows.Controls;
using WindowsComputer;
using WindowsMobile;

namespace SolvaVel.UILibrary.UIForm
{
	public partial class ContactForm : GuiBaseForm
	{
		#region Variable

		private UserConflictSolution userSolution;
		private int EventTel;
		/// <summary>
		/// Set to true as the first step of ContactForm_FormClosing.
		/// </summary>
		private bool isCancelImport;

		private IContainer components;
		private ndLayoutContainer ndLayoutContainer1;
		private Panel panel1;
		private Panel panel2;
		private ToolStrip toolStrip1;
		private ToolStripButton tlsBtnSms;
		private ToolStripButton tlsBtnCall;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tlsBtnEdit;
		private ToolStripButton tlsBtnDelete;
		private ToolStripButton tlsBtnAdd;
		private ToolStripSeparator toolStripSeparator4;
		/// <summary>
		/// Each item's Tag is converted with Convert.ToInt32 and used as an index into
		/// ContactCache.Instance.Contacts or ContactSIMCache.Instance.Contacts, depending on the
		/// selected tree node.
		/// </summary>
		private ndListView lvwList;
		private Panel panel4;
		private Label labelHomeAddressTitle;
		private Label labelAssistantTelephoneNumberTitle;
		private Label labelContactBodyTitle;
		private Label labelBusinessTelephoneNumberTitle;
		private Label labelCompanyTitle;
		private Label labelFileAsTitle;
		private Label labelMobileTelephoneNumberTitle;
		private Label labelHomeTelephoneNumberTitle;
		/// <summary>
		/// Its SearchText drives the ItemShow filters, and an empty SearchText lets every contact
		/// through.
		/// </summary>
		private ndSearch ndSearch;
		/// <summary>
		/// Shows the selected node's caption followed by the list row count in parentheses, as set
		/// in SetUIString.
		/// </summary>
		internal Label Label;
		internal ImageList ImageList1;
		internal ImageList ImageList2;
		internal ImageList imageList3;
		private ndPictureButton btnExit;
		private ndPictureButton btnSIM;
		private Label lblProgressPrompt;
		private PriviZo.Windows.Controls.ndProgressBar progressBar;
		private SplitButton btnImport;
		private SplitButton btnExport;
		private ContextMenuStrip ImportMenuStrip;
		private ToolStripMenuItem mnuImportFormOutlook;
		private ToolStripMenuItem mnuSupportFiles;
		private ToolStripSeparator toolStripSeparator2;
		private ContextMenuStrip ExportMenuStrip;
		private ToolStripMenuItem mnuExportToExcel;
		private ToolStripMenuItem mnuExportToXML;
		private ToolStripMenuItem mnuExportToOutlook;
		private ToolStripMenuItem mnuExportvCard;
		private IndexLabel indexLabel;
		private ToolStripButton tlsBtnRefresh;
		private ToolStripButton tsBtnSaveSimOrContact;
		private ToolStripMenuItem mnuExportToCSV;
		private ToolStripSeparator toolStripSeparator3;
		private TableLayoutPanel tableLayoutPanel1;
		private TextBox textBoxContactBody;
		private ndTextc labelFileAs;
		private ndTextc labelCompany;
		private ndTextc labelHomeAddress;
		private ToolStripButton tlsBtnCancel;
		/// <summary>
		/// Holds the root node keyed "Contact", with children keyed "Phone" and "Sim", and the root
		/// keyed "Categories"; the text handlers read the selected node's Name to pick a cache.
		/// </summary>
		private ndTreeView ndTreeCategory;
		/// <summary>
		/// Save and Cancel are shown only in edit mode, always opposite to the browse buttons, as
		/// UpdateBtnUI sets them.
		/// </summary>
		private ToolStripButton tlsBtnSave;
		private ndTextn labelMobileTelephoneNumber;
		private ndTextn labelHomeTelephoneNumber;
		private ndTextn labelBusinessTelephoneNumber;
		private ndTextn labelAssistantTelephoneNumber;
		private selmevio.ndWin32.ndButton btnAddImage;
		private PictureBox picBoxPhoto;
		private selmevio.ndWin32.ndButton btnImgEdit;
		private selmevio.ndWin32.ndButton btnImgRemove;
		private selmevio.ndWin32.ndButton btnSelectInv;
		private selmevio.ndWin32.ndButton btnSelectNone;
		private selmevio.ndWin32.ndButton btnSelectAll;

		/// <summary>
		/// Stays true until the SIM contacts are loaded, and is true again once another view is
		/// chosen: false means the SIM view is shown.
		/// </summary>
		private bool isLoadSim = true;

		private int EventSMS = 1;
		private List<string> selectList = new List<string>();

		private string checkItemKey = "";
		#endregion

		#region Method

        #region Constructor
        /// <summary>
        /// SetUIString looks up tree nodes and list columns by key, so it must run after
        /// InitControls has added them.
        /// </summary>
        public ContactForm()
        {
            InitializeComponent();
            this.InitControls();
            SetUIString();
        }

        ~ContactForm()
        {
        }

        #endregion

        #region Private Method

        protected void InitControls()
        {
            base.InitControls();
            // The wait form stays up for the whole setup and is closed at the end of InitControls.
            WaitForm waitForm = new WaitForm();
            waitForm.ShowAndSetText(MyResource.GetString("Wait.Connect"));

            // Column keys are what SetUIString uses to set the headers; until then each header
            // shows its key.
            lvwList.Columns.Add("FileAs", "FileAs");
            lvwList.Columns.Add("MobileTelephoneNumber", "MobileTelephoneNumber");
            lvwList.Columns.Add("HomeTelephoneNumber", "HomeTelephoneNumber");
            lvwList.Columns.Add("BusinessTelephoneNumber", "BusinessTelephoneNumber");
            ndTreeCategory.ImageList = ImageList1;
            // These captions are replaced by resource text in SetUIString. The keys "Contact",
            // "Phone" and "Sim" are what the rest of the form looks up.
            ndTreeCategory.Nodes.Add("Contact", "#联系人", true);
            ndTreeCategory.Nodes["Contact"].ChildNodes.Add("Phone", "#手机联系人", 0, false);
            ndTreeCategory.Nodes["Contact"].ChildNodes.Add("Sim", "#Sim卡联系人", 0, false);

            // 背景图设置
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            // The Categories root has to exist before AddCategory runs.
            ndTreeCategory.Nodes.Add("Categories", "#联系人类别", true);
            AddCategory();
            // Selecting the Phone node makes the phone store the view the form opens on.
            ndTreeCategory.Nodes["Contact"].ChildNodes["Phone"].Select();
            // Each subscription here has a matching removal in ContactForm_FormClosing, so adding
            // one here means adding its removal there too.
            ContactCache.Instance.ItemChangeEvent += new ContactCache.ContactHandler(Instance_ItemChangeEvent);
            ContactCache.Instance.CategorieChangeEvent += new ContactCache.CategorieHandler(Instance_CategorieChangeEvent);
            Device.Instance.Disconnect += new InactiveHandler(Instance_Disconnect);
            // ndTextc fields go to ContactData_TextChanged and ndTextn number fields to
            // ContactDataTel_TextChanged, because each handler casts the sender to its own control
            // type and ignores other senders.
            labelFileAs.TextChanged += new ndTextBase.TextChangedEventHandler(ContactData_TextChanged);
            labelCompany.TextChanged += new ndTextBase.TextChangedEventHandler(ContactData_TextChanged);
            labelHomeAddress.TextChanged += new ndTextBase.TextChangedEventHandler(ContactData_TextChanged);
            labelMobileTelephoneNumber.TextChanged += new ndTextBase.TextChangedEventHandler(ContactDataTel_TextChanged);
            labelHomeTelephoneNumber.TextChanged += new ndTextBase.TextChangedEventHandler(ContactDataTel_TextChanged);
            labelBusinessTelephoneNumber.TextChanged += new ndTextBase.TextChangedEventHandler(ContactDataTel_TextChanged);
            labelAssistantTelephoneNumber.TextChanged += new ndTextBase.TextChangedEventHandler(ContactDataTel_TextChanged);
            textBoxContactBody.TextChanged += new EventHandler(ContactDataBody_TextChanged);
            waitForm.Close();
        }

        /// <summary>
        /// 联系人信息修改时，更新界面按钮
        /// </summary>
		private void ContactData_TextChanged(object sender, EventArgs e)
		{
			// With a row selected, an edit is compared with the cached contact. With none
			// selected, the form holds a new contact, so any non-empty field counts as a change.
			if (this.lvwList.SelectedItems.Count > 0)
			{
				ndTextc txt = sender as ndTextc;
				if (txt != null)
				{
					// The node is cast to Control and its Name lowercased, so "Sim" matches. SIM
					// contacts have only Name and Address, and only FileAs and the mobile number
					// are compared with them.
					if (((Control)this.ndTreeCategory.SelectedNode).Name.ToLower() == "sim")
					{
						// The row's Tag indexes the SIM cache here, not the phone cache.
						ContactSIMItem cItem = ContactSIMCache.Instance.Contacts[Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)];
						switch (txt.Name)
						{
                            case "labelFileAs":
                                if (labelFileAs.Text.Trim() != cItem.Name.Trim())
                                    UpdateBtnUI(false);
                                break;
                            case "labelMobileTelephoneNumber":
                                if (labelMobileTelephoneNumber.Text.Trim() != cItem.Address.Trim())
                                    UpdateBtnUI(false);
                                break;
                            default:
                                break;
						}
						// Returning keeps the phone-cache lookup below from running for a SIM row.
						return;
					}

					// In any view other than SIM, the Tag indexes the phone cache.
					ContactItem item = ContactCache.Instance.Contacts[Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)];
					switch (txt.Name)
					{
						case "labelFileAs":
							// Both sides are trimmed, so cached "Li" against typed "Li " counts as
							// no change. Only a difference switches to edit mode: typing the
							// original text back does not switch back here.
							if ((this.labelFileAs.Text.Trim() != item.FileAs.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelCompany":
							if ((this.labelCompany.Text.Trim() != item.CompanyName))
								this.UpdateBtnUI(false);
							break;
						case "labelHomeAddress":
							if ((this.labelHomeAddress.Text.Trim() != item.HomeAddress.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelMobileTelephoneNumber":
							if ((this.labelMobileTelephoneNumber.Text.Trim() != item.MobileTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelHomeTelephoneNumber":
							if ((this.labelHomeTelephoneNumber.Text.Trim() != item.HomeTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelBusinessTelephoneNumber":
							if ((this.labelBusinessTelephoneNumber.Text.Trim() != item.BusinessTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelAssistantTelephoneNumber":
							if ((this.labelAssistantTelephoneNumber.Text.Trim() != item.AssistantTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						default:
							break;
					}

				}
			}
			else
			{
				// Edit mode if any of the eight fields has non-whitespace text. Clearing the last
				// filled field brings the browse buttons back through UpdateBtnUI(true).
				if ((this.labelFileAs.Text.Trim() != string.Empty)
					|| (this.labelCompany.Text.Trim() != string.Empty)
					|| (this.labelHomeAddress.Text.Trim() != string.Empty)
					|| (this.labelMobileTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelHomeTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelBusinessTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelAssistantTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.textBoxContactBody.Text.Trim() != string.Empty))
					this.UpdateBtnUI(false);
				else
					this.UpdateBtnUI(true);
			}
		}
		
		/// <summary>
		/// Follows the same rules as ContactData_TextChanged, but only ndTextn senders get past the
		/// cast. In practice the cases reached are the four telephone fields.
		/// </summary>
		private void ContactDataTel_TextChanged(object sender, EventArgs e)
		{

			if (this.lvwList.SelectedItems.Count > 0)
			{
				ndTextn txt = sender as ndTextn;
				if (txt != null)
				{
					// In the SIM view, only the mobile number field reaches a comparison, and it
					// is checked against the SIM contact's Address.
					if (((Control)this.ndTreeCategory.SelectedNode).Name.ToLower() == "sim")
					{
						ContactSIMItem cItem = ContactSIMCache.Instance.Contacts[Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)];
						switch (txt.Name)
						{
                            case "labelFileAs":
                                if (labelFileAs.Text.Trim() != cItem.Name.Trim())
                                    UpdateBtnUI(false);
                                break;
                            case "labelMobileTelephoneNumber":
                                if (labelMobileTelephoneNumber.Text.Trim() != cItem.Address.Trim())
                                    UpdateBtnUI(false);
                                break;
                            default:
                                break;
						}
						return;
					}

					// The phone cache entry at the row's index supplies the stored numbers for the
					// comparisons below.
					ContactItem item = ContactCache.Instance.Contacts[Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)];
					switch (txt.Name)
					{
						case "labelFileAs":
							if ((this.labelFileAs.Text.Trim() != item.FileAs.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelCompany":
							if ((this.labelCompany.Text.Trim() != item.CompanyName))
								this.UpdateBtnUI(false);
							break;
						case "labelHomeAddress":
							if ((this.labelHomeAddress.Text.Trim() != item.HomeAddress.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelMobileTelephoneNumber":
							if ((this.labelMobileTelephoneNumber.Text.Trim() != item.MobileTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelHomeTelephoneNumber":
							if ((this.labelHomeTelephoneNumber.Text.Trim() != item.HomeTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelBusinessTelephoneNumber":
							if ((this.labelBusinessTelephoneNumber.Text.Trim() != item.BusinessTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						case "labelAssistantTelephoneNumber":
							if ((this.labelAssistantTelephoneNumber.Text.Trim() != item.AssistantTelephoneNumber.Trim()))
								this.UpdateBtnUI(false);
							break;
						default:
							break;
					}

				}
			}
			else
			{
				if ((this.labelFileAs.Text.Trim() != string.Empty)
					|| (this.labelCompany.Text.Trim() != string.Empty)
					|| (this.labelHomeAddress.Text.Trim() != string.Empty)
					|| (this.labelMobileTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelHomeTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelBusinessTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelAssistantTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.textBoxContactBody.Text.Trim() != string.Empty))
					this.UpdateBtnUI(false);
				else
					this.UpdateBtnUI(true);
			}
		}

		/// <summary>
		/// Handles only the body TextBox. Unlike the other two handlers, it makes no SIM check and
		/// reads the phone cache directly.
		/// </summary>
		private void ContactDataBody_TextChanged(object sender, EventArgs e)
		{
			if (this.lvwList.SelectedItems.Count > 0)
			{
				TextBox txt = sender as TextBox;
				if (txt != null)
				{
					ContactItem item = ContactCache.Instance.Contacts[Convert.ToInt32(this.lvwList.SelectedItems[0].Tag)];
					switch (txt.Name)
					{
						case "textBoxContactBody":
							// Trimmed body text is compared with the cached BodyText, and only a
							// difference moves to edit mode.
							if ((this.textBoxContactBody.Text.Trim() != item.BodyText.Trim()))
								this.UpdateBtnUI(false);
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// With no row selected, the same all-fields emptiness check as the other handlers
				// decides the mode.
				if ((this.labelFileAs.Text.Trim() != string.Empty)
					|| (this.labelCompany.Text.Trim() != string.Empty)
					|| (this.labelHomeAddress.Text.Trim() != string.Empty)
					|| (this.labelMobileTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelHomeTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelBusinessTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.labelAssistantTelephoneNumber.Text.Trim() != string.Empty)
					|| (this.textBoxContactBody.Text.Trim() != string.Empty))
					this.UpdateBtnUI(false);
				else
					this.UpdateBtnUI(true);
			}
		}

		/// <summary>
		/// true gives browse mode: add, delete, SMS, call, edit, refresh, the save-SIM-or-contact
		/// button and both separators are shown, and Save/Cancel are hidden. false reverses every
		/// one of these, so the two sets are never visible together.
		/// </summary>
		private void UpdateBtnUI(bool isVisble)
		{
			this.toolStripSeparator1.Visible = this.toolStripSeparator4.Visible = this.tlsBtnAdd.Visible = this.tlsBtnDelete.Visible = this.tlsBtnSms.Visible = this.tlsBtnCall.Visible = this.tlsBtnEdit.Visible =this.tlsBtnRefresh.Visible = this.tsBtnSaveSimOrContact.Visible = isVisble;
			this.tlsBtnSave.Visible = this.tlsBtnCancel.Visible = !isVisble;
		}


		/// <summary>
		/// Enables or disables the detail fields and photo controls. It leaves FileAs and the
		/// mobile number untouched, the two fields that the SIM comparisons use.
		/// </summary>
		private void UpdateContactUI(bool isEnable)
		{
			this.labelCompany.Enabled = this.labelCompanyTitle.Enabled =
			this.labelHomeAddress.Enabled = this.labelHomeAddressTitle.Enabled =
			this.labelHomeTelephoneNumber.Enabled = this.labelHomeTelephoneNumberTitle.Enabled =
			this.labelBusinessTelephoneNumber.Enabled = this.labelBusinessTelephoneNumberTitle.Enabled =
			this.labelAssistantTelephoneNumber.Enabled = this.labelAssistantTelephoneNumberTitle.Enabled =
			this.textBoxContactBody.Enabled = this.labelContactBodyTitle.Enabled =
			this.btnAddImage.Enabled = this.btnImgEdit.Enabled = this.btnImgRemove.Enabled =
			this.picBoxPhoto.Enabled = isEnable;
		}


        /// <summary>
        /// The device event may be raised off the UI thread. In that case the handler posts itself
        /// to the UI thread with BeginInvoke and returns, so Close runs only on the UI thread.
        /// </summary>
        private void Instance_Disconnect()
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new ConnectDelegate(Instance_Disconnect));
                return;
            }
            this.Close();
        }
       

        #endregion

        #region 界面显示有关的
        /// <summary>
        /// 设置界面字符串的方法
        /// </summary>
        protected void SetUIString()
        {
            // Strings come from two sources, MyResource and Resource.GetInstance(), each looked up
            // by key.
            this.Text = MyResource.GetString("Contact.Text");
			this.ndLayoutContainer1.ndInfoTitle = Resource.GetInstance().GetString("Contact.Label.Progress");
            btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            lvwList.Columns["FileAs"].Text = MyResource.GetString("Contact.Columns.FileAs");
            lvwList.Columns["BusinessTelephoneNumber"].Text = MyResource.GetString("Contact.Columns.BusinessTelephoneNumber");
            lvwList.Columns["HomeTelephoneNumber"].Text = MyResource.GetString("Contact.Columns.HomeTelephoneNumber");
            lvwList.Columns["MobileTelephoneNumber"].Text = MyResource.GetString("Contact.Columns.MobileTelephoneNumber");
            ndTreeCategory.Nodes["Contact"].Text = Resource.GetInstance().GetString("Contact.Tree.Contact");
            ndTreeCategory.Nodes["Contact"].ChildNodes["Phone"].Text = Resource.GetInstance().GetString("Contact.Label.PhoneContact");
            ndTreeCategory.Nodes["Contact"].ChildNodes["Sim"].Text = Resource.GetInstance().GetString("Contact.Label.SIMContact");
            // Only the Categories node is checked for null; the Contact, Phone and Sim nodes are
            // indexed directly.
            if (ndTreeCategory.Nodes["Categories"] != null)
                ndTreeCategory.Nodes["Categories"].Text = Resource.GetInstance().GetString("Contact.Label.ContactGroup");
            tlsBtnEdit.Text = MyResource.GetString("Contact.LinkLabel.Edit");
            tlsBtnCall.Text = MyResource.GetString("Contact.LinkLabel.TelTo");
            tlsBtnSms.Text = MyResource.GetString("Contact.LinkLabel.SMSto");
            tlsBtnAdd.Text = MyResource.GetString("Common.Button.Add");
            tlsBtnDelete.Text = MyResource.GetString("Common.Button.Delete");
            tlsBtnRefresh.Text = MyResource.GetString("Common.Button.Refresh");
            this.tlsBtnSave.Text = MyResource.GetString("Common.Button.Save");
            this.tlsBtnCancel.Text = MyResource.GetString("Common.Button.Cancel");
            this.btnAddImage.ndText = MyResource.GetString("Contact.AddPic");
            labelFileAsTitle.Text = MyResource.GetString("Contact.Label.FileAsTitle");
            labelHomeAddressTitle.Text = MyResource.GetString("Contact.Label.HomeAddressTitle");
            labelCompanyTitle.Text = MyResource.GetString("Contact.Label.CompanyTitle");
            labelMobileTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.MobileTelephoneNumberTitle");
            labelHomeTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.HomeTelephoneNumberTitle");
            labelBusinessTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.BusinessTelephoneNumberTitle");
            labelAssistantTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.AssistantTelephoneNumberTitle");
            labelContactBodyTitle.Text = MyResource.GetString("Contact.Label.ContactBodyTitle");
            mnuSupportFiles.Text = MyResource.GetString("Contact.AllFile");
            btnExport.Text = MyResource.GetString("Contact.Button.Export");
            btnImport.Text = MyResource.GetString("Contact.Button.Import");
            btnImgEdit.ndToolTip = MyResource.GetString("Common.Button.Edit");
            btnImgRemove.ndToolTip = MyResource.GetString("Common.Button.Delete");

            // Fills the Contact.Label.Count format with the row count and puts it in parentheses
            // after the node caption. If no node is selected, the plain Contact.Label.Text string
            // is used instead.
            if (ndTreeCategory.SelectedNode != null)
                Label.Text = ndTreeCategory.SelectedNode.Text + " (" + string.Format(MyResource.GetString("Contact.Label.Count"), lvwList.Items.Count.ToString()) + ")";
            else
                Label.Text = MyResource.GetString("Contact.Label.Text");
            // Each split button gets the same image for default and normal states, plus separate
            // hot and pressed images.
            this.btnImport.DefaultImage = MyResourceDLL.GetImage("button");
            this.btnImport.NormalImage = MyResourceDLL.GetImage("button");
            this.btnImport.HotImage = MyResourceDLL.GetImage("button_h");
            this.btnImport.PressedImage = MyResourceDLL.GetImage("button_d");
            this.btnExport.DefaultImage = MyResourceDLL.GetImage("button");
            this.btnExport.NormalImage = MyResourceDLL.GetImage("button");
            this.btnExport.HotImage = MyResourceDLL.GetImage("button_h");
            this.btnExport.PressedImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");
            btnImgEdit.ndImageMouseDown = MyResourceDLL.GetImage("Edit");
            btnImgEdit.ndImageMouseHover = MyResourceDLL.GetImage("Edit");
            btnImgEdit.ndImageMouseLeave = MyResourceDLL.GetImage("Edit");
            btnImgRemove.ndImageMouseDown = MyResourceDLL.GetImage("RemoveImg");
            btnImgRemove.ndImageMouseHover = MyResourceDLL.GetImage("RemoveImg");
            btnImgRemove.ndImageMouseLeave = MyResourceDLL.GetImage("RemoveImg");
            this.btnSelectAll.ndText = MyResource.GetString("UIForm.ListItem.All");
            this.btnSelectInv.ndText = MyResource.GetString("Common.Button.ReSelect");
            this.btnSelectNone.ndText = MyResource.GetString("InterOp.ContactSyncGuide.SelectNon");
        }

		/// <summary>
		/// 联系人窗口关闭
		/// </summary>
		private void ContactForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The flag is raised before the event handlers are removed.
			isCancelImport = true;
			// Removing with a new delegate works because delegate equality compares target and
			// method, so this detaches the handler attached in InitControls.
			ContactCache.Instance.ItemChangeEvent -= new ContactCache.ContactHandler(Instance_ItemChangeEvent);
			ContactCache.Instance.CategorieChangeEvent -= new ContactCache.CategorieHandler(Instance_CategorieChangeEvent);
			// The SIM cache handler is attached by the first visit to the SIM view and stays after
			// another view is chosen (isLoadSim is true again then), so it is always removed.
			ContactSIMCache.Instance.ItemChangeEvent -= new ContactSIMCache.ContactSIMHandler(Instance_SimItemChangeEvent);
			// After this, a device disconnect no longer calls back into this form.
			Device.Instance.Disconnect -= new InactiveHandler(Instance_Disconnect);
		}

		/// <summary>
		/// 查询列表
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private bool ItemShow(ContactItem item)
		{
			// An empty search shows every contact without building any text.
			if (ndSearch.SearchText.Length == 0)
				return true;
			string strInfo = string.Empty;
			// Removing ", " from FileAs turns "Zhang, San" into "ZhangSan", so the search
			// "zhangsan" matches. Each field is followed by a comma, joining them into one string
			// for ItemShow(string).
			strInfo += item.FileAs.Replace(", ", string.Empty) + ",";
			strInfo += item.CompanyName + ",";
			strInfo += item.MobileTelephoneNumber + ",";
			strInfo += item.BusinessTelephoneNumber + ",";
			strInfo += item.HomeTelephoneNumber + ",";
			return ItemShow(strInfo);
		}
		/// <summary>
		/// A SIM contact is searched on its name and its Address only.
		/// </summary>
		private bool ItemShow(ContactSIMItem item)
		{
			if (ndSearch.SearchText.Length == 0)
				return true;
			string strInfo = string.Empty;
			strInfo += item.Name + ",";
			strInfo += item.Address + ",";
			return ItemShow(strInfo);
		}

		/// <summary>
		/// Search text and item text are both lowercased, so matching ignores case. GetPinYin
		/// returns the full pinyin and puts the per-character initials in spell.
		/// </summary>
		private bool ItemShow(string strItem)
		{
			string strSearch = ndSearch.SearchText.ToLower();
			strItem = strItem.ToLower();
			string spell = "";
			string headSpell = GetPinYin(strItem, out spell);

			// A one-character search matches only the first character of the item text or of its
			// initials. For example, "z" matches "zhangsan," but "a" does not.
			if (strSearch.Length == 1)
			{
				if (strSearch[0] == spell[0] || strSearch[0] == strItem[0])
					return true;
			}
			else
			{
				// A longer search matches a substring of the raw text, the full pinyin or the
				// initials. For example, "zs" matches any item whose initials string contains
				// "zs".
				if (strItem.IndexOf(strSearch) != -1) //原字段
					return true;
				if (headSpell.IndexOf(strSearch) != -1)//拼音
					return true;
				if (spell.IndexOf(strSearch) != -1) //首拼
					return true;
			}
			return false;
		}
		/// <summary>
		/// Skips whitespace characters and converts each remaining character with
		/// SpellClass.MakeSpellCode. An empty result for a character is dropped, and both the
		/// pinyin and the first-letter string come back lowercased. Null or empty input gives two
		/// empty strings.
		/// </summary>
		private string GetPinYin(string ChineseCharacter, out string firstLetter)
		{
			string strPinyin = string.Empty;
			firstLetter = string.Empty;
			if (!string.IsNullOrEmpty(ChineseCharacter))
			{
				char cCharacter;
				string tmpSpell;
				foreach (char CC in ChineseCharacter)
				{
					cCharacter = CC;
					if (cCharacter.ToString().Trim() == string.Empty)
						continue;
					tmpSpell = SpellClass.MakeSpellCode(cCharacter.ToString(), SpellOptions.PinYin);
					if (!string.IsNullOrEmpty(tmpSpell))
					{
						strPinyin += tmpSpell;
						// Only the first letter of each character's spelling goes into the
						// initials string.
						firstLetter += tmpSpell.Substring(0, 1);
					}
				}
				firstLetter = firstLetter.ToLower();
			}
			return strPinyin.ToLower();
		}

        /// <summary>
        /// Fills the list for the tree's current selection by passing the selected node's Name to
        /// the AddItem(string) overload.
        /// </summary>
        private void AddItem()
        {
            // With no node selected the list is emptied and nothing is loaded.
            if (ndTreeCategory.SelectedNode == null)//如果分组列表中没有选中，则添加ListView中也要为空
            {
                lvwList.Items.Clear();
                return;
            }

            string selectNodeName = ndTreeCategory.SelectedNode.Name;

            AddItem(selectNodeName);
        }
		#endregion
		#endregion
    }
}
