/*
 * A dialog that adds or edits a Windows Mobile contact's name, mobile number and company. The
 * constructors choose the mode: add, add with a mobile number filled in, or edit the manager's
 * entry at an index. BeforeFormShow copies an edited contact into the text boxes. Save writes the
 * trimmed fields back through the ContactManager and closes the dialog.
 */
using System;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;



namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// 增加联系人
    /// </summary>
    public partial class AddContact : GuiBaseForm
    {
        /// <summary>
        /// Add mode: no contact is looked up, so the fields start blank.
        /// </summary>
        public AddContact(ref ContactManager oContactManager)
        {
            this.mobilePhoneNumber = "";
            Init();
            this.changeMode = ChangeMode.ADD;
            this.contactManager = oContactManager;
        }

        public AddContact(ref ContactManager oContactManager, string MobilePhoneNumber)
            : this(ref oContactManager)
        {
            // This runs after the chained constructor's Init, so the text box already exists when
            // the number is written into it.
            this.mobilePhoneNumber = MobilePhoneNumber;
            txtMobileTelephoneNumber.Text = this.mobilePhoneNumber;
        }

        public AddContact(ref ContactManager oContactManager, int index)
        {
            this.mobilePhoneNumber = "";
            Init();
            // The cast assumes the manager's entry at index is a WindowsMobileContact; any other
            // type throws InvalidCastException.
            this.cContact = (WindowsMobileContact)oContactManager[index];
            this.contactManager = oContactManager;
            this.changeMode = ChangeMode.EDIT;
        }


        private bool Save()
        {
            // The parameterless overload always keeps the photo.
            return Save(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whether the photo survives depends on the form's bSavePhoto flag.
            Save(bSavePhoto);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void txtCompanyName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Builds the dialog and fills it from the contact being edited, if any.</summary>
        private void Init()
        {
            // InitializeComponent creates the controls, so every constructor must call Init before
            // it touches a text box.
            InitializeComponent();
            this.Text = MyResource.GetString("Contact.Text");
            this.lblName.Text = MyResource.GetString("Contact.Columns.FileAs");
            this.lblMobile.Text = MyResource.GetString("Contact.Columns.MobileTelephoneNumber");
            this.lblCompany.Text = MyResource.GetString("Contact.Columns.CompanyName");
            this.btnSave.LabelText = MyResource.GetString("Common.Button.Save");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Cancel");
        }

        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            // Only edit mode has a contact to copy from; in add mode the fields keep their
            // defaults.
            if (this.cContact != null)
            {
                this.txtFileAs.Text = this.cContact.Item.FileAs;
                this.txtMobileTelephoneNumber.Text = this.cContact.Item.MobileTelephoneNumber;
                this.txtCompanyName.Text = this.cContact.Item.CompanyName;
            }
        }

        /// <summary>Saves the dialog's fields into the contact on the phone; the photo is kept when savePhoto.</summary>
        private bool Save(bool savePhoto)
        {
            // Edit mode changes the existing contact object in place, while add mode builds a new
            // one.
            WindowsMobileContact contact = this.changeMode == ChangeMode.EDIT ? this.cContact : new WindowsMobileContact();
            contact.Item.FileAs = this.txtFileAs.Text.Trim();
            contact.Item.MobileTelephoneNumber = this.txtMobileTelephoneNumber.Text.Trim();
            contact.Item.CompanyName = this.txtCompanyName.Text.Trim();
            if (!savePhoto)
                contact.Item.Picture = null;
            this.contactManager.Save(contact);
            Close();
            // Reports true on every path; a failure inside contactManager.Save is not turned into
            // false here.
            return true;
        }

    }
}
